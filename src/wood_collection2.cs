/*
 * Plays a timed intro: an ad banner, a 2 s callout, then a 10 s cart drive before the player gets
 * the steering object. Start also creates the 20 s background scroll and pauses it at once, and
 * move_forward and stop then resume or pause that scroll along with the tyre spin. When the scroll
 * reaches its end, iTween calls tanga_reched by name, which drives the cart off and reveals the
 * next button. next_level then sets SceneNumber 2 and loads LoadingScene, while Escape in Update
 * goes back with SceneNumber 0.
 */
using UnityEngine;
using System.Collections;

public class wood_collection2: MonoBehaviour {
		/// <summary>
		/// Shown once the opening drive ends and hidden again in tanga_reched, so it is visible
		/// only while the background scroll is under player control.
		/// </summary>
		public GameObject steering;
		/// <summary>
		/// Both tyres get one looping spin in Start, and move_forward and stop only pause and
		/// resume that same tween without creating a new one.
		/// </summary>
		public GameObject front_tyrerun;
		public GameObject back_tyrerun;
		// Use this for initialization
		IEnumerator Start () {
				DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_LEFT);
				yield return new WaitForSeconds (2.5f);
				// A 0.001 s tween snaps the callout into view at the origin; the tween after the
				// 2 s wait snaps it back to y 3.97.
				iTween.MoveTo (GameObject.Find ("callout_word"), iTween.Hash ("x", 0f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 0.001f));
				GameObject.Find ("callout_sound").GetComponent<AudioSource> ().Play ();
				yield return new WaitForSeconds (2f);
				iTween.MoveTo (GameObject.Find ("callout_word"), iTween.Hash ("x", 0f, "y", 3.97f, "easetype", iTween.EaseType.linear, "time", 0.001f));
				GameObject.Find ("horse (1)").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("horse walking (1)").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("cart (1)").GetComponent<AudioSource> ().Play ();
				// This 10 s drive matches the 10 s wait below. Change both together.
				iTween.MoveTo (GameObject.Find ("tanga"), iTween.Hash ("x", 0.72f, "easetype", iTween.EaseType.linear, "time", 10f));
				GameObject.Find ("koibhiname").GetComponent<Animator> ().enabled = true;
				GameObject.Find ("hand").GetComponent<Animator> ().enabled = true;
				iTween.RotateBy (front_tyrerun.gameObject, iTween.Hash ("z", -10f, "speed", 100f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
				iTween.RotateBy (back_tyrerun.gameObject, iTween.Hash ("z", -10f, "speed", 100f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
				// The scroll is created and paused on the spot, so its 20 s run is held for
				// move_forward; its OnComplete targets this object, so tanga_reched runs here once
				// x reaches -19.11.
				iTween.MoveTo (GameObject.Find ("backgrounds"), iTween.Hash ("x", -19.11f, "easetype", iTween.EaseType.linear, "OnComplete", "tanga_reched", "OnCompleteTarget", this.gameObject, "time", 20f));
				iTween.Pause (GameObject.Find ("backgrounds"));
				// After the drive, everything is halted and control passes to the player by
				// showing steering.
				yield return new WaitForSeconds (10f);
				GameObject.Find ("koibhiname").GetComponent<Animator> ().enabled = false;
				GameObject.Find ("hand").GetComponent<Animator> ().enabled = false;
				iTween.Pause (front_tyrerun.gameObject);
				iTween.Pause (back_tyrerun.gameObject);
				steering.SetActive (true);
				GameObject.Find ("horse (1)").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("horse walking (1)").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("cart (1)").GetComponent<AudioSource> ().Stop ();
		}

		// Update is called once per frame
		void Update () {
				if (Input.GetKeyDown (KeyCode.Escape)) {
						LoadingScene.SceneNumber = 0;
						Application.LoadLevel ("LoadingScene");
				}
				
		}
		/// <summary>
		/// Resumes the backgrounds and tyre tweens from where stop left them, so repeated presses
		/// continue the same 20 s scroll instead of restarting it.
		/// </summary>
		public void move_forward ()
		{
				GameObject.Find ("horse (1)").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("horse walking (1)").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("cart (1)").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("hand").GetComponent<Animator> ().enabled = true;
				GameObject.Find ("staring_hit").GetComponent<ParticleSystem> ().Play ();
				iTween.Resume (GameObject.Find ("backgrounds"));
				iTween.Resume (front_tyrerun.gameObject);
				iTween.Resume (back_tyrerun.gameObject);
				GameObject.Find ("koibhiname").GetComponent<Animator> ().enabled = true;
		}
		/// <summary>
		/// Mirrors move_forward: it silences the three cart sounds, freezes both animators and
		/// pauses the same three tweens while keeping their progress.
		/// </summary>
		public void stop ()
		{
				GameObject.Find ("horse (1)").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("horse walking (1)").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("cart (1)").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("hand").GetComponent<Animator> ().enabled = false;
				GameObject.Find ("koibhiname").GetComponent<Animator> ().enabled = false;
				iTween.Pause (GameObject.Find ("backgrounds"));
				iTween.Pause (front_tyrerun.gameObject);
				iTween.Pause (back_tyrerun.gameObject);
		}
		/// <summary>
		/// Steering is hidden first, then the cart drives off, and the spiral effects and the next
		/// button follow 3 s and 5.5 s later.
		/// </summary>
		IEnumerator tanga_reched ()
		{
				steering.SetActive (false);
				// This move uses local x, unlike the world-space move in Start.
				iTween.MoveTo (GameObject.Find ("tanga"), iTween.Hash ("x", 12.82f, "easetype", iTween.EaseType.linear, "time", 10f, "islocal", true));
				yield return new WaitForSeconds (3f);
				for (int d = 1; d <= 5; d++) {
						GameObject.Find ("spiral" + d).GetComponent<ParticleSystem> ().Play ();
				}
				GameObject.Find ("spiral_sound").GetComponent<AudioSource> ().Play ();
				yield return new WaitForSeconds (2.5f);
				GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("next").GetComponent<SpriteRenderer> ().enabled = true;
				// The ping-pong loop makes the button pulse between its size and 0.8 until the
				// scene changes.
				iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 0.8f, "y", 0.8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		}
		/// <summary>
		/// The next button is disabled first so it can't be pressed again during the 2.5 s of
		/// effects before the scene loads.
		/// </summary>
		IEnumerator next_level ()
		{
				GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("next").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("next_hit").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("Clik").GetComponent<AudioSource> ().Play ();
				for (int d = 1; d <= 5; d++) {
						GameObject.Find ("spiral" + d).GetComponent<ParticleSystem> ().Play ();
				}
				GameObject.Find ("spiral_sound").GetComponent<AudioSource> ().Play ();
				yield return new WaitForSeconds (2.5f);
				LoadingScene.SceneNumber = 2;
				Application.LoadLevel ("LoadingScene");
		}
}
