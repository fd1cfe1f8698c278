/*
 * Runs a conveyor scene in two parts. Start shows a banner, sets the shared paper_counter to 1,
 * flashes the callout word with its sound, then enables the on button and its animated hint.
 * on_btn_function spins twelve bolts while the paper chosen by paper_counter rides the belt for 3
 * s, then pauses the bolts, enables that paper's collider, moves the Lines group on to the next
 * paper and enables the liquid drum with its hint. Escape returns to the loading scene.
 */
using UnityEngine;
using System.Collections;

public class paper_liquid5 : MonoBehaviour 
{
	public GameObject[] paper = new GameObject[3];

	IEnumerator Start () 
	{
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.TOP_LEFT);
		// Reset on each scene start; this script only reads it afterwards, to choose which paper
		// the next press moves.
		GameManager.Instance.paper_counter = 1;
		yield return new WaitForSeconds(2.5f);
		iTween.MoveTo(GameObject.Find ("callout_word"), iTween.Hash ("x", 0f, "y", 0.0f, "easetype", iTween.EaseType.linear, "time", 0.001f));
		GameObject.Find ("callout_sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds(2.0f);
		iTween.MoveTo(GameObject.Find ("callout_word"), iTween.Hash ("x", 0f, "y", 3.97f, "easetype", iTween.EaseType.linear, "time", 0.001f));
		GameObject.Find ("on_btn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("indicator1").GetComponent<Animator> ().enabled = true;
	}//start end

	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.Escape)){
			LoadingScene.SceneNumber = 0;
			Application.LoadLevel ("LoadingScene");
		}
	}//end of update


	IEnumerator on_btn_function()
	{
		GameObject.Find ("Clik").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("conveyor machine (1)").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("on_hit").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("on_btn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().enabled = false;
		// Resume restarts bolt tweens paused by an earlier press before new loops at speed 700 are
		// added, Bolt1 to Bolt12.
		for(int i=1;i<=12;i++)
		{
			iTween.Resume(GameObject.Find ("Bolt"+i));
		}
		for(int i=1;i<=12;i++)
		{
			iTween.RotateBy(GameObject.Find ("Bolt"+i),iTween.Hash("z", -10 ,"speed",700,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}
		// 1, 2 and 3 pick ypaper, bpaper and rpaper, all sent to x 2.52, y -1.166; any other value
		// moves no paper while the rest still runs.
		if (GameManager.Instance.paper_counter == 1) 
		{
			iTween.MoveTo(GameObject.Find("ypaper"),iTween.Hash("x",2.52f,"y",-1.166f,"time",3f,"easetype",iTween.EaseType.linear));
		}
		else if (GameManager.Instance.paper_counter == 2) 
		{
			iTween.MoveTo(GameObject.Find("bpaper"),iTween.Hash("x",2.52f,"y",-1.166f,"time",3f,"easetype",iTween.EaseType.linear));
		}
		else if (GameManager.Instance.paper_counter == 3) 
		{
			iTween.MoveTo(GameObject.Find("rpaper"),iTween.Hash("x",2.52f,"y",-1.166f,"time",3f,"easetype",iTween.EaseType.linear));
		}

		// The 3 s wait equals the 3 s belt tween, so the paper has arrived when the bolts pause.
		yield return new WaitForSeconds(3.0f);
		GameObject.Find ("conveyor machine (1)").GetComponent<AudioSource> ().Stop ();
		for(int i=1;i<=12;i++)//stop the bolts
		{
			iTween.Pause(GameObject.Find ("Bolt"+i));
		}
		GameObject.Find ("yline1").GetComponent<SpriteRenderer> ().enabled =false;
		GameObject.Find ("yline2").GetComponent<SpriteRenderer> ().enabled =false;

		if (GameManager.Instance.paper_counter == 1) 
		{
			GameObject.Find ("ypaper").GetComponent<BoxCollider>().enabled =true;
			GameObject.Find ("yline1").GetComponent<SpriteRenderer> ().enabled =false;
			GameObject.Find ("yline2").GetComponent<SpriteRenderer> ().enabled =false;
			// Setting parent keeps world position, so Lines stays put but then follows bpaper; the
			// chain runs ypaper to bpaper to rpaper and ends under Main.
			GameObject.Find ("Lines").transform.parent =GameObject.Find ("bpaper").transform;
		}
		else if (GameManager.Instance.paper_counter == 2) 
		{
			GameObject.Find ("bpaper").GetComponent<BoxCollider>().enabled =true;
			GameObject.Find ("bline1").GetComponent<SpriteRenderer> ().enabled =false;
			GameObject.Find ("bline2").GetComponent<SpriteRenderer> ().enabled =false;
			GameObject.Find ("Lines").transform.parent =GameObject.Find ("rpaper").transform;
		}
		else if (GameManager.Instance.paper_counter == 3) 
		{
			GameObject.Find ("rpaper").GetComponent<BoxCollider>().enabled =true;
			GameObject.Find ("rline1").GetComponent<SpriteRenderer> ().enabled =false;
			GameObject.Find ("rline2").GetComponent<SpriteRenderer> ().enabled =false;
			GameObject.Find ("Lines").transform.parent =GameObject.Find ("Main").transform;
		}

		// The drum and indicator2 become the next target whichever paper moved.
		GameObject.Find ("liquid_drum").GetComponent<BoxCollider>().enabled =true;
		GameObject.Find ("indicator2").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("indicator2").GetComponent<Animator> ().enabled = true;
	}

}//end of class
