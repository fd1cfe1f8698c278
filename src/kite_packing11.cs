/*
 * Runs the packing-machine scene: after the switch is pressed, the chosen kite's face rides a
 * conveyor into a package, the package slides into a box, and a next button leads on. on_machine
 * starts a conveyor move whose iTween OnComplete starts pack_kite by name, and pack_kite's own
 * move starts puIn_box the same way. The three coroutines therefore run as a chain tied to the
 * ends of the tweens, not to each other's waits. Each step reads
 * GameManager.Instance.making_kite_select and the matching kiteN_withface value to choose which
 * objects to move, looking every object up by name with GameObject.Find.
 */
using UnityEngine;
using System.Collections;

public class kite_packing11 : MonoBehaviour
{
	/// <summary>
	/// Shows the top banner, then waits 2.5 s before the switch button and its indicator become
	/// active, so the machine can't be started while the scene is still coming in.
	/// </summary>
	IEnumerator Start(){
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_CENTER);
		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("on_btn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("btn_indicator").GetComponent<SpriteRenderer>().enabled = true;
	}

	void Update()
	{
		// Escape leaves for the menu, scene 0, by way of LoadingScene.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			
			LoadingScene.SceneNumber = 0;
			Application.LoadLevel("LoadingScene");
		}
	}

	/// <summary>
	/// Turns the machine on. The switch is disabled and its indicator hidden at once, so a second
	/// press can't start the chain again while it runs.
	/// </summary>
	IEnumerator on_machine(){
		GameObject.Find ("btn_hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Clik").GetComponent<AudioSource>().Play();
		GameObject.Find ("packing machine (1)").GetComponent<AudioSource>().Play();
		GameObject.Find ("on_btn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("btn_indicator").GetComponent<SpriteRenderer>().enabled = false;
		iTween.RotateTo(GameObject.Find("on_btn"), iTween.Hash("z",-119.59f,"easetype",iTween.EaseType.linear,"time",0.5f));
		yield return new WaitForSeconds (0.5f);
		// Parenting the chosen face under Image makes it ride Image's conveyor tween below.
		// Example: select 2 with withface 3 moves kite2_f3. A selection or face value outside 1 to
		// 3 parents nothing, and the face stays where it is.
		if(GameManager.Instance.making_kite_select == 1){
			if(GameManager.Instance.kite1_withface == 1){
				GameObject.Find ("kite1_f1").transform.parent = GameObject.Find ("Image").transform;
			}else if(GameManager.Instance.kite1_withface == 2){
				GameObject.Find ("kite1_f2").transform.parent = GameObject.Find ("Image").transform;
			}else if(GameManager.Instance.kite1_withface == 3){
				GameObject.Find ("kite1_f3").transform.parent = GameObject.Find ("Image").transform;
			}
		}else if(GameManager.Instance.making_kite_select == 2){
			if(GameManager.Instance.kite2_withface == 1){
				GameObject.Find ("kite2_f1").transform.parent = GameObject.Find ("Image").transform;
			}else if(GameManager.Instance.kite2_withface == 2){
				GameObject.Find ("kite2_f2").transform.parent = GameObject.Find ("Image").transform;
			}else if(GameManager.Instance.kite2_withface == 3){
				GameObject.Find ("kite2_f3").transform.parent = GameObject.Find ("Image").transform;
			}
		}else if(GameManager.Instance.making_kite_select == 3){
			if(GameManager.Instance.kite3_withface == 1){
				GameObject.Find ("kite3_f1").transform.parent = GameObject.Find ("Image").transform;
			}else if(GameManager.Instance.kite3_withface == 2){
				GameObject.Find ("kite3_f2").transform.parent = GameObject.Find ("Image").transform;
			}else if(GameManager.Instance.kite3_withface == 3){
				GameObject.Find ("kite3_f3").transform.parent = GameObject.Find ("Image").transform;
			}
		}

		GameObject.Find ("conveyor machine (1)").GetComponent<AudioSource>().Play();
		// Resume only matters when tweens already exist on the bolts. The looping RotateBy then
		// keeps all 18 turning until the Pause further down.
		for(int i=1;i<=18;i++){
			iTween.Resume(GameObject.Find("Bolt"+i));
		}
		for(int i=1;i<=18;i++){
			iTween.RotateBy(GameObject.Find("Bolt"+i),iTween.Hash("z",-10f,"speed",700f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}
		// Image travels to local x 7.09 over 2 s. On arrival, iTween calls pack_kite on this
		// object by name, so that method must keep its exact spelling.
		iTween.MoveTo(GameObject.Find("Image"),iTween.Hash("x",7.09f,"easetype",iTween.EaseType.linear,"time",2f,"islocal",true,"OnComplete","pack_kite","OnCompleteTarget",gameObject));
		// The 2 s wait matches the move, so the bolts and the conveyor sound stop about when
		// pack_kite begins, roughly 2.5 s after the press.
		yield return new WaitForSeconds (2f);
		for(int i=1;i<=18;i++){
			iTween.Pause(GameObject.Find("Bolt"+i));
		}
		GameObject.Find ("conveyor machine (1)").GetComponent<AudioSource>().Stop();
	}

	/// <summary>
	/// Stamps the package. The package object goes under Image, then the face goes under the
	/// package, so from here on the face moves with the package. The packing sound started in
	/// on_machine is stopped at the end.
	/// </summary>
	IEnumerator pack_kite(){
		if(GameManager.Instance.making_kite_select == 1){
			GameObject.Find ("kite1_paking").transform.parent = GameObject.Find ("Image").transform;
			if(GameManager.Instance.kite1_withface == 1){
				GameObject.Find ("kite1_f1").transform.parent = GameObject.Find ("kite1_paking").transform;
			}else if(GameManager.Instance.kite1_withface == 2){
				GameObject.Find ("kite1_f2").transform.parent = GameObject.Find ("kite1_paking").transform;
			}else if(GameManager.Instance.kite1_withface == 3){
				GameObject.Find ("kite1_f3").transform.parent = GameObject.Find ("kite1_paking").transform;
			}
		}else if(GameManager.Instance.making_kite_select == 2){
			GameObject.Find ("kite2_paking").transform.parent = GameObject.Find ("Image").transform;
			if(GameManager.Instance.kite2_withface == 1){
				GameObject.Find ("kite2_f1").transform.parent = GameObject.Find ("kite2_paking").transform;
			}else if(GameManager.Instance.kite2_withface == 2){
				GameObject.Find ("kite2_f2").transform.parent = GameObject.Find ("kite2_paking").transform;
			}else if(GameManager.Instance.kite2_withface == 3){
				GameObject.Find ("kite2_f3").transform.parent = GameObject.Find ("kite2_paking").transform;
			}
		}else if(GameManager.Instance.making_kite_select == 3){
			GameObject.Find ("kite3_paking").transform.parent = GameObject.Find ("Image").transform;
			if(GameManager.Instance.kite3_withface == 1){
				GameObject.Find ("kite3_f1").transform.parent = GameObject.Find ("kite3_paking").transform;
			}else if(GameManager.Instance.kite3_withface == 2){
				GameObject.Find ("kite3_f2").transform.parent = GameObject.Find ("kite3_paking").transform;
			}else if(GameManager.Instance.kite3_withface == 3){
				GameObject.Find ("kite3_f3").transform.parent = GameObject.Find ("kite3_paking").transform;
			}
		}
		GameObject.Find ("meter_hit").GetComponent<ParticleSystem>().Play();
		// The animator runs for 1 s and is then disabled, which freezes it wherever it has got to.
		GameObject.Find ("Nidal").GetComponent<Animator>().enabled = true;

		yield return new WaitForSeconds (1f);
		GameObject.Find ("Nidal").GetComponent<Animator>().enabled = false;
		GameObject.Find ("conveyor machine (1)").GetComponent<AudioSource>().Play();
		// These Resume calls come about 1 s after on_machine paused the bolts, so they restart the
		// same looping spins rather than create new ones.
		for(int i=1;i<=18;i++){
			iTween.Resume(GameObject.Find("Bolt"+i));
		}
		// Second conveyor leg, to local x 12.33 over 2 s, which starts puIn_box by name on
		// arrival.
		iTween.MoveTo(GameObject.Find("Image"),iTween.Hash("x",12.33f,"easetype",iTween.EaseType.linear,"time",2f,"islocal",true,"OnComplete","puIn_box","OnCompleteTarget",gameObject));
		Debug.Log ("fun");
		yield return new WaitForSeconds (2f);
		for(int i=1;i<=18;i++){
			iTween.Pause(GameObject.Find("Bolt"+i));
		}
		GameObject.Find ("conveyor machine (1)").GetComponent<AudioSource>().Stop();
		GameObject.Find ("packing machine (1)").GetComponent<AudioSource>().Stop();
	}

	/// <summary>
	/// Moves the package from Image to Main and enables its BoxCollider, so it now follows Main's
	/// slide and can take input. Main and Panel (1) then slide in over 0.5 s, and the indicator and
	/// the box_front collider appear. Two seconds later the next button is shown with a pulsing
	/// scale.
	/// </summary>
	IEnumerator puIn_box(){
		if(GameManager.Instance.making_kite_select == 1){
			GameObject.Find ("kite1_paking").transform.parent = GameObject.Find ("Main").transform;
			GameObject.Find ("kite1_paking").GetComponent<BoxCollider>().enabled = true;
		}else if(GameManager.Instance.making_kite_select == 2){
			GameObject.Find ("kite2_paking").transform.parent = GameObject.Find ("Main").transform;
			GameObject.Find ("kite2_paking").GetComponent<BoxCollider>().enabled = true;
		}else if(GameManager.Instance.making_kite_select == 3){
			GameObject.Find ("kite3_paking").transform.parent = GameObject.Find ("Main").transform;
			GameObject.Find ("kite3_paking").GetComponent<BoxCollider>().enabled = true;
		}
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo(GameObject.Find("Main"),iTween.Hash("x",-9.51f,"easetype",iTween.EaseType.linear,"time",0.5f,"islocal",true));
		iTween.MoveTo(GameObject.Find("Panel (1)"),iTween.Hash("x",-5.16f,"easetype",iTween.EaseType.linear,"time",0.5f,"islocal",true));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("indicator").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("box_front").GetComponent<BoxCollider>().enabled = true;

		yield return new WaitForSeconds (2f);
		GameObject.Find ("next").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("next").GetComponent<SpriteRenderer>().enabled = true;
		// pingPong keeps the scale pulse running until the scene is left.
		iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",0.8f,"y",0.8f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"speed",3f));
	}
	/// <summary>
	/// Hides and disables next so it can't fire twice, then plays the seven spiral effects and the
	/// sound. After 2.5 s it loads scene 11 through LoadingScene.
	/// </summary>
	IEnumerator next_level(){
		GameObject.Find ("next").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("next").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find ("next_hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Clik").GetComponent<AudioSource>().Play();
		for(int i=1;i<=7;i++){
			GameObject.Find ("spiral" +i).GetComponent<ParticleSystem>().Play();
		}
		GameObject.Find ("spiral_sound").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds (2.5f);
		LoadingScene.SceneNumber = 11;
		Application.LoadLevel ("LoadingScene");
	}
}
