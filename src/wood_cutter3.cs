/*
 * Opens the cutting machine scene with an ad banner and a 2 s callout, then enables the on button
 * with an animated indicator beside it. Pressing through on_btn starts the machine, meaning its
 * sounds, ON sprite, cutter animation and four endlessly spinning gears, and enables the wood1
 * collider with a new indicator for the next step. Escape returns to LoadingScene with SceneNumber
 * 0.
 */
using UnityEngine;
using System.Collections;

public class wood_cutter3 : MonoBehaviour {
		// Use this for initialization
		IEnumerator Start () {
				DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_LEFT);
				yield return new WaitForSeconds (2.5f);
				iTween.MoveTo (GameObject.Find ("callout_word"), iTween.Hash ("x", 0f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 0.001f));
				GameObject.Find ("callout_sound").GetComponent<AudioSource> ().Play ();
				yield return new WaitForSeconds (2f);
				iTween.MoveTo (GameObject.Find ("callout_word"), iTween.Hash ("x", 0f, "y", 3.97f, "easetype", iTween.EaseType.linear, "time", 0.001f));
				// The on button becomes usable only here, after the callout has been shown and
				// hidden.
				GameObject.Find ("on_btn").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("indicator").GetComponent<Animator> ().enabled = true;
		}
		
		// Update is called once per frame
		void Update () {
				if (Input.GetKeyDown (KeyCode.Escape)) {
						LoadingScene.SceneNumber = 0;
						Application.LoadLevel ("LoadingScene");
				}	
		}
		/// <summary>
		/// Turns the machine on and disables on_btn's own button, so it runs once per scene load
		/// through that button.
		/// </summary>
		void on_btn()
		{
				GameObject.Find ("Clik").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("machine sound (1)").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("indicator").GetComponent<Animator> ().enabled = false;
				GameObject.Find ("OFF").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("ON").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("on_hit").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("on_btn").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("cutter").GetComponent<Animator> ().enabled = true;
				GameObject.Find ("machine").GetComponent<BoxCollider> ().enabled = true;
				// The four gears spin in an endless loop at speed 700, and nothing in this class
				// pauses or stops them.
				iTween.RotateBy (GameObject.Find ("b_wheel"), iTween.Hash ("z", -10f, "speed", 700f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
				iTween.RotateBy (GameObject.Find ("wheel_s"), iTween.Hash ("z", -10f, "speed", 700f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
				iTween.RotateBy (GameObject.Find ("grrari_s"), iTween.Hash ("z", -10f, "speed", 700f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
				iTween.RotateBy (GameObject.Find ("garrari_m"), iTween.Hash ("z", -10f, "speed", 700f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
				GameObject.Find ("swheel_hit").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("bwheel_hit").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("bgrarri_hit").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("sgrarri_hit").GetComponent<ParticleSystem> ().Play ();
				// The wood1 collider and the moved indicator direct the player to the wood next,
				// and like the machine collider above it stays off until the machine is running.
				GameObject.Find ("wood1").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("indicator1").GetComponent<Animator> ().enabled = true;	
		}
}
