/*
 * Runs a kite duel scene. Start shows a banner ad, pulses the up button and sets the player's kite
 * face on look3 from the GameManager choices. Update keeps the competitor sprite on kite1 current,
 * sways both kites and handles Escape. The coroutine kie_fly advances the duel one step per call
 * number, and each step enables the buttons for the next step only after a three second wait.
 * Steps 3, 4 and 5 share peech, count_time and kite_cut_counter with check_time, which starts
 * kite_cut if a hold lasts ten seconds. kite_cut drops one kite, chosen by the counter, and shows
 * the next button; next_level then loads scene 13 through LoadingScene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class kite_competition13: MonoBehaviour {

	/// <summary>
	/// Competitor kite sprites. Update puts kite2 or kite3 on the object named kite1 when
	/// competitor_kite_select is 2 or 3; any other value leaves that object's sprite as it was.
	/// </summary>
	public Sprite kite1, kite2, kite3;

	/// <summary>
	/// Face variants for the player's kite, chosen in Start by making_kite_select and the matching
	/// withface value. Kite 1 has two faces and kites 2 and 3 have three; an unmatched value leaves
	/// look3's sprite untouched.
	/// </summary>
	public Sprite Uk1f1, Uk1f2, Uk2f1, Uk2f2, Uk2f3, Uk3f1, Uk3f2, Uk3f3;

	public float movement_speed = 2f;
	/// <summary>
	/// True from the end of step 3 until step 4 or kite_cut clears it. While it is true, Update
	/// pulses both kites and schedules hold checks.
	/// </summary>
	bool peech;
	/// <summary>
	/// Set by step 5 and cleared by step 4 and by kite_cut.
	/// </summary>
	bool IND_kitepeech;

	/// <summary>
	/// Counts step 5 calls since the last step 4 reset. kite_cut detaches kite1 when this is 10 or
	/// more, and otherwise detaches look3.
	/// </summary>
	public int kite_cut_counter;
	/// <summary>
	/// count_time holds Time.time from the start of the current hold and tags each check_time wait.
	/// </summary>
	public float count_time,new_time;
	// Use this for initialization
	void Start () {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_RIGHT);

        // Pulses between its own scale and 0.8 until step 1 stops it.
        iTween.ScaleTo (GameObject.Find ("up_button"), iTween.Hash ("x", 0.8f, "y", 0.8f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear, "speed", 3f));

		iTween.ScaleTo (GameObject.Find ("kite1"), iTween.Hash ("x", 0.3f, "y", 0.3f, "easetype", iTween.EaseType.linear, "time", 3f));

		// A making_kite_select outside 1 to 3 sets no face.
		if (GameManager.Instance.making_kite_select == 1) {
			if (GameManager.Instance.kite1_withface == 1) {
				GameObject.Find ("look3").GetComponent<SpriteRenderer> ().sprite = Uk1f1;
			} else if (GameManager.Instance.kite1_withface == 2) {
				GameObject.Find ("look3").GetComponent<SpriteRenderer> ().sprite = Uk1f2;
			}
		} else if (GameManager.Instance.making_kite_select == 2) {
			if (GameManager.Instance.kite2_withface == 1) {
				GameObject.Find ("look3").GetComponent<SpriteRenderer> ().sprite = Uk2f1;
			} else if (GameManager.Instance.kite2_withface == 2) {
				GameObject.Find ("look3").GetComponent<SpriteRenderer> ().sprite = Uk2f2;
			} else if (GameManager.Instance.kite2_withface == 3) {
				GameObject.Find ("look3").GetComponent<SpriteRenderer> ().sprite = Uk2f3;
			}
		} else if (GameManager.Instance.making_kite_select == 3) {
			if (GameManager.Instance.kite3_withface == 1) {
				GameObject.Find ("look3").GetComponent<SpriteRenderer> ().sprite = Uk3f1;
			} else if (GameManager.Instance.kite3_withface == 2) {
				GameObject.Find ("look3").GetComponent<SpriteRenderer> ().sprite = Uk3f2;
			}else if (GameManager.Instance.kite3_withface == 3) {
				GameObject.Find ("look3").GetComponent<SpriteRenderer> ().sprite = Uk3f3;
			}
		}
	}

	// Update is called once per frame
	void Update () {
		// Checked every frame, so a change to competitor_kite_select shows on the next frame.
		if (GameManager.Instance.competitor_kite_select == 2) {
			GameObject.Find ("kite1").GetComponent<SpriteRenderer> ().sprite = kite2;
		} else if (GameManager.Instance.competitor_kite_select == 3) {
			GameObject.Find ("kite1").GetComponent<SpriteRenderer> ().sprite = kite3;
		}

		// Re-issued every frame with pingPong, which gives the sway. Because of this, the sway on
		// kite1 and look3 resumes on the next frame even after iTween.Stop clears them in step 4
		// or kite_cut.
		iTween.RotateTo (GameObject.Find ("kite1"), iTween.Hash ("z", 0f, "easetype", iTween.EaseType.linear, "speed", 30f, "looptype", iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("look3"), iTween.Hash ("z", 0f, "easetype", iTween.EaseType.linear, "speed", 30f, "looptype", iTween.LoopType.pingPong));

		// While a hold lasts, both kites pulse toward scale 0.25, and this is also re-issued every
		// frame.
		if (peech == true) {
			iTween.ScaleTo (GameObject.Find ("kite1"), iTween.Hash ("x", 0.25f, "y", 0.25f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear, "speed", 1f));
			iTween.ScaleTo (GameObject.Find ("look3"), iTween.Hash ("x", 0.25f, "y", 0.25f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear, "speed", 1f));
		
			// Starts a new ten second wait on every frame while peech is set, so many check_time
			// coroutines are pending at once; each one cuts only if peech is still true, in the same
			// hold, when it wakes.
			StartCoroutine (check_time());

			}

		if (Input.GetKeyDown (KeyCode.Escape)) {
			LoadingScene.SceneNumber = 0;
			Application.LoadLevel ("LoadingScene");
		}
	}
	IEnumerator check_time()
	{	
		// The copy is taken before the wait so it can be compared with count_time afterwards.
		// Example: a hold begins at t=12 and a wait starts at t=20 holding 12. It wakes at t=30;
		// if a new hold began at t=28, count_time is 28, which is not 12, so there is no cut.
		float hold_time = count_time;
		yield return new WaitForSeconds (10);
		// Step 4 and kite_cut clear peech, and step 3 marks each new hold, so a wait that started
		// before either one, or in an earlier hold, ends here without cutting.
		if (peech == true && hold_time == count_time) {
			StartCoroutine (kite_cut());
		}
	}
	/// <summary>
	/// Step coroutine for n from 1 to 5; any other value does nothing. Each 3 second wait matches
	/// the 3 second tweens, so the next buttons come on only after the animation ends.
	/// </summary>
	IEnumerator kie_fly(int n)
	{
		// Step 1 stops the up button pulse, grows look3 to 0.3 and rotates the left hand, then
		// enables the down, right and left buttons with pulses.
		if (n == 1) {

			iTween.Stop (GameObject.Find ("up_button"));

			iTween.ScaleTo (GameObject.Find ("up_button"), iTween.Hash ("x", 1f, "y", 1f));

			iTween.ScaleTo (GameObject.Find ("look3"), iTween.Hash ("x", 0.3f, "y", 0.3f, "easetype", iTween.EaseType.linear, "time", 3f));

			GameObject.Find ("up_button").GetComponent<tk2dButton> ().enabled = false;

			iTween.RotateTo (GameObject.Find ("left_handp"), iTween.Hash ("z", -12.6f, "easetype", iTween.EaseType.linear, "time", 3f));

			yield return new WaitForSeconds (3);

			iTween.ScaleTo (GameObject.Find ("down_button"), iTween.Hash ("x", 0.8f, "y", 0.8f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear, "speed", 3f));

			iTween.ScaleTo (GameObject.Find ("right_btn"), iTween.Hash ("x", 0.8f, "y", 0.8f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear, "speed", 3f));

			iTween.ScaleTo (GameObject.Find ("left_button"), iTween.Hash ("x", 0.8f, "y", 0.8f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear, "speed", 3f));

            GameObject.Find ("down_button").GetComponent<tk2dButton> ().enabled = true;

			GameObject.Find ("right_btn").GetComponent<tk2dButton> ().enabled = true;

			GameObject.Find ("left_button").GetComponent<tk2dButton> ().enabled = true;

		} else if (n == 2) {

			// Step 2 grows look3 to 0.7 while down, right and left are disabled. After the wait
			// only up_button is back on, so steps 1 and 2 can alternate.
			iTween.Stop (GameObject.Find ("down_button"));

			iTween.ScaleTo (GameObject.Find ("down_button"), iTween.Hash ("x", 1f, "y", 1f));

			iTween.Stop (GameObject.Find ("right_btn"));

			iTween.ScaleTo (GameObject.Find ("right_btn"), iTween.Hash ("x", 1f, "y", 1f));

			iTween.Stop (GameObject.Find ("left_button"));

			iTween.ScaleTo (GameObject.Find ("left_button"), iTween.Hash ("x", 1f, "y", 1f));

			iTween.ScaleTo (GameObject.Find ("look3"), iTween.Hash ("x", 0.7f, "y", 0.7f, "easetype", iTween.EaseType.linear, "time", 3f));

			GameObject.Find ("down_button").GetComponent<tk2dButton> ().enabled = false;

			GameObject.Find ("right_btn").GetComponent<tk2dButton> ().enabled = false;

			GameObject.Find ("left_button").GetComponent<tk2dButton> ().enabled = false;

			yield return new WaitForSeconds (3);

			GameObject.Find ("up_button").GetComponent<tk2dButton> ().enabled = true;

			iTween.ScaleTo (GameObject.Find ("up_button"), iTween.Hash ("x", 0.8f, "y", 0.8f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear, "speed", 3f));

		} else if (n == 3) {

			// Step 3 rotates the right hand to -24.7 and disables down, right and left. After the
			// wait only hold_button is enabled, and the lines below begin the hold.
			iTween.Stop (GameObject.Find ("down_button"));
			
			iTween.ScaleTo (GameObject.Find ("down_button"), iTween.Hash ("x", 1f, "y", 1f));
			
			iTween.Stop (GameObject.Find ("right_btn"));
			
			iTween.ScaleTo (GameObject.Find ("right_btn"), iTween.Hash ("x", 1f, "y", 1f));
			
			iTween.Stop (GameObject.Find ("left_button"));
			
			iTween.ScaleTo (GameObject.Find ("left_button"), iTween.Hash ("x", 1f, "y", 1f));

			iTween.RotateTo (GameObject.Find ("right_handI"), iTween.Hash ("z", -24.7f, "easetype", iTween.EaseType.linear, "time", 3f));

			GameObject.Find ("down_button").GetComponent<tk2dButton> ().enabled = false;
			
			GameObject.Find ("right_btn").GetComponent<tk2dButton> ().enabled = false;
			
			GameObject.Find ("left_button").GetComponent<tk2dButton> ().enabled = false;

			yield return new WaitForSeconds (3);

			GameObject.Find ("hold_button").GetComponent<tk2dButton> ().enabled = true;
			iTween.ScaleTo (GameObject.Find ("hold_button"), iTween.Hash ("x", 0.8f, "y", 0.8f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear, "speed", 3f));

			// Set last, after the wait, so Update starts the duel scaling and the ten second check
			// only once the hold button is ready. count_time marks when this hold began.
			count_time = Time.time;
			peech = true;

		}
		else if (n == 4) {

			// Step 4 ends a hold. Clearing peech first makes every pending check_time skip its
			// cut, and resetting the counter to 0 means the next hold counts step 5 calls from
			// zero.
			peech = false;


			iTween.Stop (GameObject.Find ("kite1"));			
			iTween.ScaleTo (GameObject.Find ("kite1"), iTween.Hash ("x", 0.3f, "y", 0.3f));

			iTween.Stop (GameObject.Find ("look3"));
			iTween.ScaleTo (GameObject.Find ("look3"), iTween.Hash ("x", 0.3f, "y", 0.3f));

			iTween.Stop (GameObject.Find ("right_btn"));

			iTween.ScaleTo (GameObject.Find ("right_btn"), iTween.Hash ("x", 1f, "y", 1f));

			iTween.Stop (GameObject.Find ("left_button"));

			iTween.ScaleTo (GameObject.Find ("left_button"), iTween.Hash ("x", 1f, "y", 1f));

			iTween.Stop (GameObject.Find ("hold_button"));

			// hold_button returns to 1.057875, the same resting scale kite_cut gives it, while the
			// other buttons return to 1.
			iTween.ScaleTo (GameObject.Find ("hold_button"), iTween.Hash ("x", 1.057875f, "y", 1.057875f));

			iTween.Stop (GameObject.Find ("down_button"));
			
			iTween.ScaleTo (GameObject.Find ("down_button"), iTween.Hash ("x", 1f, "y", 1f));

			kite_cut_counter = 0;
			IND_kitepeech = false;

			iTween.RotateTo (GameObject.Find ("right_handI"), iTween.Hash ("z", 40f, "easetype", iTween.EaseType.linear, "time", 3f));

			GameObject.Find ("right_btn").GetComponent<tk2dButton> ().enabled = false;

			GameObject.Find ("left_button").GetComponent<tk2dButton> ().enabled = false;

			GameObject.Find ("hold_button").GetComponent<tk2dButton> ().enabled = false;

			GameObject.Find ("down_button").GetComponent<tk2dButton> ().enabled = false;

			// After the wait right_btn is the only button this step re-enables.
			yield return new WaitForSeconds (3);

			GameObject.Find ("right_btn").GetComponent<tk2dButton> ().enabled = true;

			iTween.ScaleTo (GameObject.Find ("right_btn"), iTween.Hash ("x", 0.8f, "y", 0.8f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear, "speed", 3f));

		} else if (n == 5) {
			// Step 5 runs no animation and only marks state and counts. Example: ten step 5 calls
			// with no step 4 between them bring the counter to 10, so kite_cut detaches kite1.
			IND_kitepeech = true;
			kite_cut_counter++;
		}
	}


	/// <summary>
	/// Started by check_time after a ten second hold. It stops the duel pulses and disables the
	/// hold and left buttons before choosing which kite falls.
	/// </summary>
	IEnumerator kite_cut()
	{
		IND_kitepeech = false;

		peech = false;
		iTween.Stop (GameObject.Find ("kite1"));			
		iTween.ScaleTo (GameObject.Find ("kite1"), iTween.Hash ("x", 0.3f, "y", 0.3f));
		
		iTween.Stop (GameObject.Find ("look3"));
		iTween.ScaleTo (GameObject.Find ("look3"), iTween.Hash ("x", 0.3f, "y", 0.3f));
		
		iTween.Stop (GameObject.Find ("hold_button"));
		
		iTween.ScaleTo (GameObject.Find ("hold_button"), iTween.Hash ("x", 1.057875f, "y", 1.057875f));
		
		iTween.Stop (GameObject.Find ("left_button"));
		
		iTween.ScaleTo (GameObject.Find ("left_button"), iTween.Hash ("x", 1f, "y", 1f));

		GameObject.Find ("left_button").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("hold_button").GetComponent<tk2dButton> ().enabled = false;

		// With 10 or more, kite1 (the competitor sprite) is reparented under Main, tharadp is
		// hidden and kite1's Animator is started. With 9 or fewer, the same happens to look3 and
		// theradi.
		if (kite_cut_counter >= 10) {
			GameObject.Find ("kite1").transform.parent = GameObject.Find ("Main").transform;
			yield return new WaitForSeconds (0.1f);
			GameObject.Find ("tharadp").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("kite1").GetComponent<Animator> ().enabled = true;

			yield return new WaitForSeconds (1.15f);

		} else {
			GameObject.Find ("look3").transform.parent = GameObject.Find ("Main").transform;
			
			yield return new WaitForSeconds (0.1f);
			
			GameObject.Find ("theradi").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("look3").GetComponent<Animator> ().enabled = true;
			
			yield return new WaitForSeconds (1.2f);
		}
		yield return new WaitForSeconds (0.1f);

		// Plays spiral (1) to spiral (9). A name that Find does not locate throws when
		// GetComponent is called on null.
		for (int a = 1; a <= 9; a++) {
			GameObject.Find ("spiral ("+a+")").GetComponent<ParticleSystem>().Play ();
		}
		yield return new WaitForSeconds (4f);

		// Reached 5.35 seconds after the branch begins for kite1 (0.1+1.15+0.1+4), or 5.4 seconds
		// for look3.
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("next").GetComponent<SpriteRenderer> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 0.8f, "y", 0.8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong,"speed",3f));
	}

	/// <summary>
	/// Hides next, plays next_hit and the spirals, and waits 2.5 seconds so they show. Then it sets
	/// SceneNumber to 13 before loading LoadingScene.
	/// </summary>
	IEnumerator next_level()
	{
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("next").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("next_hit").GetComponent<ParticleSystem>().Play ();

		for(int a=1; a<=9; a++)
		{
			GameObject.Find ("spiral ("+a+")").GetComponent<ParticleSystem>().Play ();
		}

		yield return new WaitForSeconds (2.5f);

		LoadingScene.SceneNumber = 13;
		Application.LoadLevel ("LoadingScene");
	}
}
