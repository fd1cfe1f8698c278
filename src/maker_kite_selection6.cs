/*
 * Kite picker carousel: three kites slide on and off along x, and the static counter tracks which
 * one is centered, from 1 to 3. change_kite_next and change_kite_back move the current kite off
 * and bring the next one to x 0. They disable next and back during the 1.5 s animation so counter
 * can't move twice. A kite_selectionN method stores N in GameManager.Instance.making_kite_select,
 * which kite_packing11 reads, and then loads scene 6 through LoadingScene.
 */
using UnityEngine;
using System.Collections;

public class maker_kite_selection6 : MonoBehaviour
{
	/// <summary>
	/// counter is static, so it keeps its value across scene loads; Start calls loadnext to set it
	/// back to 1, so the carousel opens on kite 1 as the objects are laid out.
	/// </summary>
	static int counter = 1;
	IEnumerator Start(){
		// counter is reset before any waiting, so it matches kite1 being centered even before the
		// buttons are enabled.
		loadnext();
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_CENTER);
		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("next_btn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("kite1").GetComponent<tk2dButton>().enabled = true;
	}

	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			
			LoadingScene.SceneNumber = 0;
			Application.LoadLevel("LoadingScene");
		}
	}

	/// <summary>
	/// counter changes at the start, before the slides. From 1, kite1 leaves to x 9, kite2 arrives
	/// 0.5 s later, and next and back are enabled after 1.5 s. From 2, next is hidden, kite2
	/// leaves, kite3 arrives, and only back is enabled again. At 3 there is no branch, so a press
	/// only plays the effect and the sound.
	/// </summary>
	IEnumerator change_kite_next(){
		GameObject.Find ("next_hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Clik").GetComponent<AudioSource>().Play();
		if(counter==1){
			counter = 2;
			GameObject.Find ("next_btn").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find ("back_btn").GetComponent<SpriteRenderer>().enabled = true;
			// The incoming kite starts 0.5 s after the outgoing one, so the two overlap for half
			// of their 1 s slides.
			iTween.MoveTo(GameObject.Find("kite1"),iTween.Hash("x",9f,"y",0.84f,"easetype",iTween.EaseType.linear,"time",1f,"islocal",true));
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo(GameObject.Find("kite2"),iTween.Hash("x",0f,"y",0.84f,"easetype",iTween.EaseType.linear,"time",1f,"islocal",true));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("back_btn").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find ("next_btn").GetComponent<tk2dButton>().enabled = true;
		} else if(counter == 2){
			counter = 3;
			GameObject.Find ("next_btn").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("next_btn").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find ("back_btn").GetComponent<tk2dButton>().enabled = false;
			iTween.MoveTo(GameObject.Find("kite2"),iTween.Hash("x",9f,"y",0.84f,"easetype",iTween.EaseType.linear,"time",1f,"islocal",true));
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo(GameObject.Find("kite3"),iTween.Hash("x",0f,"y",0.84f,"easetype",iTween.EaseType.linear,"time",1f,"islocal",true));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("back_btn").GetComponent<tk2dButton>().enabled = true;
		}
	}

	/// <summary>
	/// Mirrors change_kite_next: the centered kite goes to x -9 and the previous one returns to 0.
	/// Going from 2 to 1 hides the back sprite and enables next again. Going from 3 to 2 shows the
	/// next sprite again. At 1 nothing moves.
	/// </summary>
	IEnumerator change_kite_back(){
		GameObject.Find ("back_hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Clik").GetComponent<AudioSource>().Play();
		if(counter==2){
			counter = 1;
			GameObject.Find ("next_btn").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find ("back_btn").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find ("next_btn").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("back_btn").GetComponent<SpriteRenderer>().enabled = false;
			iTween.MoveTo(GameObject.Find("kite2"),iTween.Hash("x",-9f,"y",0.84f,"easetype",iTween.EaseType.linear,"time",1f,"islocal",true));
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo(GameObject.Find("kite1"),iTween.Hash("x",0f,"y",0.84f,"easetype",iTween.EaseType.linear,"time",1f,"islocal",true));
			yield return new WaitForSeconds (1f);
			// The kite1 button is turned on again after returning to it. kite2 and kite3 are never
			// enabled in this class.
			GameObject.Find ("kite1").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find ("back_btn").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("next_btn").GetComponent<tk2dButton>().enabled = true;
		} else if(counter == 3){
			counter = 2;
			GameObject.Find ("next_btn").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("back_btn").GetComponent<tk2dButton>().enabled = false;
			iTween.MoveTo(GameObject.Find("kite3"),iTween.Hash("x",-9f,"y",0.84f,"easetype",iTween.EaseType.linear,"time",1f,"islocal",true));
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo(GameObject.Find("kite2"),iTween.Hash("x",0f,"y",0.84f,"easetype",iTween.EaseType.linear,"time",1f,"islocal",true));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("back_btn").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find ("next_btn").GetComponent<tk2dButton>().enabled = true;
		}
	}

	/// <summary>
	/// A 0.0001 s RotateTo snaps the kite to z 0 almost at once. Its button and Animator are
	/// disabled so it stops swinging and can't be picked twice before the scene changes.
	/// </summary>
	void kite_selection1(){
		iTween.RotateTo(GameObject.Find("kite1"),iTween.Hash("z",0f,"time",0.0001f,"easetype",iTween.EaseType.linear));
		GameObject.Find("kite1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("kite1").GetComponent<Animator>().enabled = false;
		GameObject.Find ("kite_hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Clik").GetComponent<AudioSource>().Play();
		// The value 1 stored here is what kite_packing11 matches to choose the kite1_ objects.
		GameManager.Instance.making_kite_select = 1;
		LoadingScene.SceneNumber=6;
		Application.LoadLevel("LoadingScene");
	}
	/// <summary>
	/// Same as kite_selection1, for kite2, storing 2.
	/// </summary>
	void kite_selection2(){
		iTween.RotateTo(GameObject.Find("kite2"),iTween.Hash("z",0f,"time",0.0001f,"easetype",iTween.EaseType.linear));
		GameObject.Find("kite2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("kite2").GetComponent<Animator>().enabled = false;
		GameObject.Find ("kite_hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Clik").GetComponent<AudioSource>().Play();
		GameManager.Instance.making_kite_select = 2;
		LoadingScene.SceneNumber=6;
		Application.LoadLevel("LoadingScene");

	}
	/// <summary>
	/// Same as kite_selection1, for kite3, storing 3.
	/// </summary>
	void kite_selection3(){
		iTween.RotateTo(GameObject.Find("kite3"),iTween.Hash("z",0f,"time",0.0001f,"easetype",iTween.EaseType.linear));
		GameObject.Find("kite3").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("kite3").GetComponent<Animator>().enabled = false;
		GameObject.Find ("kite_hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Clik").GetComponent<AudioSource>().Play();
		GameManager.Instance.making_kite_select = 3;
		LoadingScene.SceneNumber=6;
		Application.LoadLevel("LoadingScene");

	}
	/// <summary>
	/// Hides next, plays two spiral effects and the spiral sound, and after 2.5 s loads scene 6.
	/// </summary>
	IEnumerator next_level(){
		GameObject.Find ("next").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("next").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find ("next_hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Clik").GetComponent<AudioSource>().Play();
		for(int i=1;i<=2;i++){
			GameObject.Find ("spiral" +i).GetComponent<ParticleSystem>().Play();
		}
		GameObject.Find ("spiral_sound").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds (2.5f);
		LoadingScene.SceneNumber = 6;
		Application.LoadLevel ("LoadingScene");
	}
	/// <summary>
	/// Puts the carousel back on kite 1; Start calls it before anything else.
	/// </summary>
	void loadnext(){

		counter = 1;
		Debug.Log ("Scene Done");

	}
}
