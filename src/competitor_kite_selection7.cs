/*
 * Runs a three-kite carousel for picking the competitor's kite. A static counter tracks which of
 * kite1, ckite2 and ckite3 is centred. Next and back taps slide the centred kite out and its
 * neighbour in, with buttons switched off during the slide. Tapping the centred kite records 1, 2
 * or 3 in GameManager.Instance.competitor_kite_select and loads LoadingScene with SceneNumber 7.
 */
using UnityEngine;
using System.Collections;
public class competitor_kite_selection7 : MonoBehaviour {
	/// <summary>
	/// Static, so it outlives a scene load; Start calls loadnext, which puts it back to 1.
	/// </summary>
	static int counter=1;
	/// <summary>
	/// For the first 2.5 seconds no button responds. Then only next_btn and kite1 come on, which
	/// matches counter 1 as set by loadnext.
	/// </summary>
	IEnumerator Start () {
		loadnext ();
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.TOP_CENTER);
		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("next_btn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("kite1").GetComponent<tk2dButton> ().enabled = true;
	}
	/// <summary>
	/// Escape sends the game through LoadingScene with SceneNumber 0. Every scene script here has
	/// this same handler.
	/// </summary>
	void Update(){
		if (Input.GetKeyDown (KeyCode.Escape)) {
			LoadingScene.SceneNumber=0;
			Application.LoadLevel("LoadingScene");
		}
	}
	/// <summary>
	/// Moves one step forward, 1 to 2 or 2 to 3; at 3 it only plays the hit effect and click. The
	/// counter changes before the first yield, so a tap arriving mid-slide already sees the new
	/// position.
	/// </summary>
	IEnumerator change_kite_next(){
		GameObject.Find ("next_hit").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Clik").GetComponent<AudioSource> ().Play ();
		if (counter == 1) {
			counter=2;
			GameObject.Find ("next_btn").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("back_btn").GetComponent<SpriteRenderer> ().enabled = true;
			// The outgoing kite slides to local x 9 over 1 second. The incoming one starts 0.5
			// seconds later and lands at 1.5 seconds, the moment the buttons come back on.
			iTween.MoveTo (GameObject.Find ("kite1"), iTween.Hash ("x", 9f, "y", 0.84f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
			yield return new WaitForSeconds(0.5f);
			iTween.MoveTo (GameObject.Find ("ckite2"), iTween.Hash ("x", 0f, "y", 0.84f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
			yield return new WaitForSeconds(1f);
			GameObject.Find ("back_btn").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("next_btn").GetComponent<tk2dButton> ().enabled = true;
		} else if (counter == 2) {
			counter=3;
			// At the last kite next_btn is hidden as well as disabled. Hiding only its
			// SpriteRenderer leaves the object active, so GameObject.Find still reaches it on the
			// way back.
			GameObject.Find ("next_btn").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("next_btn").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("back_btn").GetComponent<tk2dButton> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("ckite2"), iTween.Hash ("x", 9f, "y", 0.84f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
			yield return new WaitForSeconds(0.5f);
			iTween.MoveTo (GameObject.Find ("ckite3"), iTween.Hash ("x", 0f, "y", 0.84f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
			yield return new WaitForSeconds(1f);
			// Only back is re-enabled, since there is no fourth kite to move to.
			GameObject.Find ("back_btn").GetComponent<tk2dButton> ().enabled = true;
		} 
	}
	/// <summary>
	/// Mirror of change_kite_next: the centred kite leaves towards local x -9 and the previous one
	/// returns to x 0, again with a 0.5-second overlap. At counter 1 nothing moves.
	/// </summary>
	IEnumerator change_kite_back(){
		GameObject.Find ("back_hit").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Clik").GetComponent<AudioSource> ().Play ();
		if(counter == 2) {
			counter=1;
			GameObject.Find ("next_btn").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("back_btn").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("next_btn").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("back_btn").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("ckite2"), iTween.Hash ("x", -9f, "y", 0.84f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
			yield return new WaitForSeconds(0.5f);
			iTween.MoveTo (GameObject.Find ("kite1"), iTween.Hash ("x", 0f, "y", 0.84f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
			yield return new WaitForSeconds(1f);
			GameObject.Find ("kite1").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("back_btn").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("next_btn").GetComponent<tk2dButton> ().enabled = true;
		} else if (counter == 3) {
			counter=2;
			GameObject.Find ("next_btn").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("back_btn").GetComponent<tk2dButton> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("ckite3"), iTween.Hash ("x", -9f, "y", 0.84f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
			yield return new WaitForSeconds(0.5f);
			iTween.MoveTo (GameObject.Find ("ckite2"), iTween.Hash ("x", 0f, "y", 0.84f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
			yield return new WaitForSeconds(1f);
			GameObject.Find ("back_btn").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("next_btn").GetComponent<tk2dButton> ().enabled = true;
		}
	}
	/// <summary>
	/// A tween time of 0.0001 snaps the kite upright at once. The button and Animator are turned
	/// off so the kite cannot be picked again or keep animating while the scene changes.
	/// </summary>
	void kite_selection1(){
		iTween.RotateTo (GameObject.Find ("kite1"), iTween.Hash ("z", 0f, "time", 0.0001f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("kite1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("kite1").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("kite_hit").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Clik").GetComponent<AudioSource> ().Play ();
		GameManager.Instance.competitor_kite_select = 1;
		LoadingScene.SceneNumber = 7;
		Application.LoadLevel ("LoadingScene");
	}
	/// <summary>
	/// Same as kite_selection1 for ckite2, storing 2.
	/// </summary>
	void kite_selection2(){
		iTween.RotateTo (GameObject.Find ("ckite2"), iTween.Hash ("z", 0f, "time", 0.0001f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("ckite2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("ckite2").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("kite_hit").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Clik").GetComponent<AudioSource> ().Play ();
		GameManager.Instance.competitor_kite_select = 2;
		LoadingScene.SceneNumber = 7;
		Application.LoadLevel ("LoadingScene");
	}
	/// <summary>
	/// Same for ckite3, storing 3.
	/// </summary>
	void kite_selection3(){
		iTween.RotateTo (GameObject.Find ("ckite3"), iTween.Hash ("z", 0f, "time", 0.0001f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("ckite3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("ckite3").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("kite_hit").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Clik").GetComponent<AudioSource> ().Play ();
		GameManager.Instance.competitor_kite_select = 3;
		LoadingScene.SceneNumber = 7;
		Application.LoadLevel ("LoadingScene");
	}
	/// <summary>
	/// next is disabled and hidden first, so a second tap cannot restart the sequence. The
	/// 2.5-second wait lets both spirals and the sound play before SceneNumber 7 is loaded.
	/// </summary>
	IEnumerator next_level(){
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("next").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("next_hitl").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Clik").GetComponent<AudioSource> ().Play ();
		for (int i=1;i<=2;i++) {
			GameObject.Find ("spiral"+i).GetComponent<ParticleSystem> ().Play ();
		}
		GameObject.Find("spiral_sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(2.5f);
		LoadingScene.SceneNumber=7;
		Application.LoadLevel("LoadingScene");
	}
	void loadnext(){
		counter = 1;
		Debug.Log ("Scene Done");
	}
}
