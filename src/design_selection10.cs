/*
 * Drives the face-decorating step for the kite chosen earlier. After the frame slides in, the
 * sprite matching GameManager.Instance.making_kite_select is shown and the three face buttons come
 * on. Each face tap records the face number for that kite in GameManager, shows that overlay and
 * hides the other two through the kite's own array. It then reveals a pulsing next button, and
 * next_level plays the spiral effect and loads LoadingScene with SceneNumber 10.
 */
using UnityEngine;
using System.Collections;
public class design_selection10 : MonoBehaviour {
	/// <summary>
	/// Face overlays of kites 1, 2 and 3 in turn. kit_face_select treats element i as face i+1, so
	/// each array needs at least three elements.
	/// </summary>
	public GameObject[] array;
	public GameObject[] array1;
	public GameObject[] array2;
	private int prev_face;
	private int current;
	IEnumerator Start () {
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.TOP_CENTER);
		yield return new WaitForSeconds (2.5f);
		GameObject.Find("design_sound").GetComponent<AudioSource>().Play();
		// With no islocal, faram moves to ref_faram's world position in 0.5 seconds, matching the
		// wait that follows.
		iTween.MoveTo(GameObject.Find("faram"),iTween.Hash("position",GameObject.Find("ref_faram").transform.position,"easetype",iTween.EaseType.linear,"time",0.5f));
		yield return new WaitForSeconds(0.5f);
		// A making_kite_select outside 1 to 3 shows no kite, though the face buttons still come on
		// two seconds later.
		if (GameManager.Instance.making_kite_select == 1) {
			GameObject.Find ("kite1").GetComponent<SpriteRenderer> ().enabled = true;
		} else if (GameManager.Instance.making_kite_select == 2) {
			GameObject.Find ("kite2").GetComponent<SpriteRenderer> ().enabled = true;
		} else if (GameManager.Instance.making_kite_select == 3) {
			GameObject.Find ("kite3").GetComponent<SpriteRenderer> ().enabled = true;
		}
		yield return new WaitForSeconds(2f);
		for (int i=1;i<=3;i++){
			GameObject.Find ("face"+i).GetComponent<tk2dButton> ().enabled = true;
		}
	}
	void Update (){
		if (Input.GetKeyDown (KeyCode.Escape)) {
			LoadingScene.SceneNumber=0;
			Application.LoadLevel("LoadingScene");
		}
	}
	/// <summary>
	/// n is the face number, 1 to 3. For the current kite the other two overlays are hidden; for
	/// example n = 2 hides elements 0 and 2. Any other n or kite number stores nothing, yet the
	/// next button still appears.
	/// </summary>
	void kit_face_select(int n){
		GameObject.Find ("kites_hit").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Clik").GetComponent<AudioSource> ().Play ();
		if (GameManager.Instance.making_kite_select == 1) {
			if (n == 1) {
				GameManager.Instance.kite1_withface = 1;
				GameObject.Find ("k1face1").GetComponent<SpriteRenderer> ().enabled = true;
				for (int i = 1; i <= 2; i++) {
					array [i].GetComponent<SpriteRenderer> ().enabled = false;
				}
			} else if (n == 2) {
				GameManager.Instance.kite1_withface = 2;
				GameObject.Find ("k1face2").GetComponent<SpriteRenderer> ().enabled = true;
				array [0].GetComponent<SpriteRenderer> ().enabled = false;
				array [2].GetComponent<SpriteRenderer> ().enabled = false;
			} else if (n == 3) {
				GameManager.Instance.kite1_withface = 3;
				GameObject.Find ("k1face3").GetComponent<SpriteRenderer> ().enabled = true;
				for (int i = 0; i <= 1; i++) {
					array [i].GetComponent<SpriteRenderer> ().enabled = false;
				}
			}
		} else  if (GameManager.Instance.making_kite_select == 2) {
			if (n == 1) {
				GameManager.Instance.kite2_withface = 1;
				GameObject.Find ("k2face1").GetComponent<SpriteRenderer> ().enabled = true;
				for (int i = 1; i <= 2; i++) {
					array1 [i].GetComponent<SpriteRenderer> ().enabled = false;
				}
			} else if (n == 2) {
				GameManager.Instance.kite2_withface = 2;
				GameObject.Find ("k2face2").GetComponent<SpriteRenderer> ().enabled = true;
				array1 [0].GetComponent<SpriteRenderer> ().enabled = false;
				array1 [2].GetComponent<SpriteRenderer> ().enabled = false;
			} else if (n == 3) {
				GameManager.Instance.kite2_withface = 3;
				GameObject.Find ("k2face3").GetComponent<SpriteRenderer> ().enabled = true;
				for (int i = 0; i <= 1; i++) {
					array1 [i].GetComponent<SpriteRenderer> ().enabled = false;
				}
			}
		}else  if (GameManager.Instance.making_kite_select == 3) {
			if (n == 1) {
				GameManager.Instance.kite3_withface = 1;
				GameObject.Find ("k3face1").GetComponent<SpriteRenderer> ().enabled = true;
				for (int i = 1; i <= 2; i++) {
					array2 [i].GetComponent<SpriteRenderer> ().enabled = false;
				}
			} else if (n == 2) {
				GameManager.Instance.kite3_withface = 2;
				GameObject.Find ("k3face2").GetComponent<SpriteRenderer> ().enabled = true;
				array2 [0].GetComponent<SpriteRenderer> ().enabled = false;
				array2 [2].GetComponent<SpriteRenderer> ().enabled = false;
			} else if (n == 3) {
				GameManager.Instance.kite3_withface = 3;
				GameObject.Find ("k3face3").GetComponent<SpriteRenderer> ().enabled = true;
				for (int i = 0; i <= 1; i++) {
					array2 [i].GetComponent<SpriteRenderer> ().enabled = false;
				}
			}
		}
		// Runs on every face tap, so the face can be changed again until next_level switches the
		// face buttons off.
		GameObject.Find ("next").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find ("next").GetComponent<SpriteRenderer>().enabled=true;
		iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",0.8f,"y",0.8f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"speed",3f));
	}
	/// <summary>
	/// Face buttons are turned off first, so the recorded face cannot change during the 2.5-second
	/// wait before LoadingScene opens with SceneNumber 10.
	/// </summary>
	IEnumerator next_level(){
		for (int i=1;i<=3;i++){
			GameObject.Find ("face"+i).GetComponent<tk2dButton> ().enabled = false;
		}
		GameObject.Find ("next").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("next").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("next_hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Clik").GetComponent<AudioSource>().Play();
		for(int i=1;i<=2;i++){
			GameObject.Find("spiral"+i).GetComponent<ParticleSystem>().Play();
		}
		GameObject.Find("spiral_sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (2.5f);
		LoadingScene.SceneNumber = 10;
		Application.LoadLevel ("LoadingScene");
	}
}
