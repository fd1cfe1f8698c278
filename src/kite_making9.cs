/*
 * Runs the kite making intro: after 2.5 seconds a callout word snaps to the origin with a sound,
 * then snaps back up two seconds later. Start then moves the paper for the kite in
 * making_kite_select into place, brings in the cutting machine and enables the colliders used for
 * cutting. Escape returns to scene 0 through LoadingScene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class kite_making9: MonoBehaviour {

	/// <summary>
	/// Start sets only the selected kite's field to 1; the other two stay at 0 here.
	/// </summary>
	public int kite1_cutterhit;
	public int kite2_cutterhit;
	public int kite3_cutterhit;

	// Use this for initialization
	IEnumerator Start () {
	
		yield return new WaitForSeconds (2.5f);

		// A 0.001 second tween acts as an instant move; the move below returns the callout to y
		// 3.97.
		iTween.MoveTo (GameObject.Find ("callout_word"), iTween.Hash ("x", 0f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 0.001f));

		GameObject.Find ("callout_sound").GetComponent<AudioSource> ().Play ();

		yield return new WaitForSeconds (2);

		iTween.MoveTo (GameObject.Find ("callout_word"), iTween.Hash ("x", 0f, "y", 3.97f, "easetype", iTween.EaseType.linear, "time", 0.001f));

		// Each branch waits 0.6 seconds after each 0.5 second tween, so every move finishes before
		// the next one starts and before the colliders turn on. A value outside 1 to 3 runs no
		// branch.
		if (GameManager.Instance.making_kite_select == 1) {
			kite1_cutterhit = 1;

			iTween.MoveTo (GameObject.Find ("orange_sheet"), iTween.Hash ("position", GameObject.Find ("ref_white_sheet").transform.position, "easetype", iTween.EaseType.linear, "time", 0.5f));
			iTween.MoveTo (GameObject.Find ("orange_piece"), iTween.Hash ("position", GameObject.Find ("ref_orange_piece").transform.position, "easetype", iTween.EaseType.linear, "time", 0.5f));

			yield return new WaitForSeconds (0.6f);

			iTween.MoveTo (GameObject.Find ("cuttingMachine"), iTween.Hash ("x", -3.95f,"y",-0.052f, "easetype", iTween.EaseType.linear, "time", 0.5f));

			yield return new WaitForSeconds (0.6f);

			GameObject.Find ("cutter_indicator").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("cuttingMachine").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("Main").GetComponent<BoxCollider> ().enabled = true;

			// Kite 1 dots are named dot1 to dot46 with no space, kite 2 uses k2dot (1) to k2dot
			// (50), and kite 3 enables no dots. A name that Find does not locate throws on
			// GetComponent.
			for (int a = 1; a <= 46; a++) {
				GameObject.Find ("dot" + a).GetComponent<BoxCollider> ().enabled = true;
			}


		}
		else if (GameManager.Instance.making_kite_select == 2) {
			kite2_cutterhit = 1;

			iTween.MoveTo (GameObject.Find ("red_sheet"), iTween.Hash ("position", GameObject.Find ("ref_red_sheet").transform.position, "easetype", iTween.EaseType.linear, "time", 0.5f));
			iTween.MoveTo (GameObject.Find ("red_paper"), iTween.Hash ("position", GameObject.Find ("ref_red_paper").transform.position, "easetype", iTween.EaseType.linear, "time", 0.5f));
			
			yield return new WaitForSeconds (0.6f);
			
			iTween.MoveTo (GameObject.Find ("cuttingMachine"), iTween.Hash ("x", -3.95f,"y",-0.052f, "easetype", iTween.EaseType.linear, "time", 0.5f));
			
			yield return new WaitForSeconds (0.6f);
			
			GameObject.Find ("cutter_indicator").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("cuttingMachine").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("Main").GetComponent<BoxCollider> ().enabled = true;
			
			for (int a = 1; a <= 50; a++) {
				GameObject.Find ("k2dot (" + a + ")").GetComponent<BoxCollider> ().enabled = true;
			}
		}
		else if (GameManager.Instance.making_kite_select == 3) {
			kite3_cutterhit = 1;

			// Kite 3 moves only k3pink_paper, along y to 0, with no reference object.
			iTween.MoveTo (GameObject.Find ("k3pink_paper"), iTween.Hash ("y", 0f, "easetype", iTween.EaseType.linear, "time", 0.5f));

			yield return new WaitForSeconds (0.6f);
			
			iTween.MoveTo (GameObject.Find ("cuttingMachine"), iTween.Hash ("x", -3.95f,"y",-0.052f, "easetype", iTween.EaseType.linear, "time", 0.5f));
			
			yield return new WaitForSeconds (0.6f);
			
			GameObject.Find ("cutter_indicator").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("cuttingMachine").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("Main").GetComponent<BoxCollider> ().enabled = true;
		}
	}

	void Update()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			LoadingScene.SceneNumber = 0;
			Application.LoadLevel ("LoadingScene");
		}
	}
}
