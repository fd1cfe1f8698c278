/*
 * Holds the dance scene for six seconds, then shows a pulsing next button. Tapping it (next_level)
 * plays three spiral effects and, after 2.5 seconds, loads LoadingScene with SceneNumber 14.
 */
using UnityEngine;
using System.Collections;

public class dhol_dance14 : MonoBehaviour {

	IEnumerator Start () {
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.TOP_CENTER);
		yield return new WaitForSeconds (6f);
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("next").GetComponent<SpriteRenderer>().enabled=true;
		// A pingpong ScaleTo makes next pulse between its own scale and 0.8 until the scene
		// changes.
		iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",0.8f,"y",0.8f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"speed",3f));
	}
	void Update(){
		if (Input.GetKeyDown (KeyCode.Escape)) {
			LoadingScene.SceneNumber=0;
			Application.LoadLevel("LoadingScene");
		}
	}
	/// <summary>
	/// next is disabled and hidden before the wait, so a repeated tap cannot start the sequence
	/// again.
	/// </summary>
	IEnumerator next_level(){
		GameObject.Find ("next").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("next").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("next_hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Clik").GetComponent<AudioSource>().Play();
		for(int i=1;i<=3;i++){
			GameObject.Find("spiral"+i).GetComponent<ParticleSystem>().Play();
		}
		GameObject.Find("spiral_sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (2.5f);
		LoadingScene.SceneNumber = 14;
		Application.LoadLevel ("LoadingScene");
	}
}
