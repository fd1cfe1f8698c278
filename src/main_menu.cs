/*
 * Animates the title screen in timed steps from Start and only then enables the More_games,
 * Rate_Us and play_button buttons. play_game loads scene 1 through LoadingScene, while rate_us and
 * more_games open external store pages.
 */
using UnityEngine;
using System.Collections;

public class main_menu : MonoBehaviour
{
	/// <summary>
	/// The waits add up to 7.5 s (3 + 0.5 + 0.5 + 0.5 + 1 + 1 + 1) before any button is enabled, so
	/// no tap is handled while the pieces are still flying in.
	/// </summary>
	IEnumerator Start(){
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_LEFT);
		yield return new WaitForSeconds (3f);
		GameObject.Find ("children voice hey (1)").GetComponent<AudioSource>().Play();
		// The title and the big character slide in over 0.5 s, matching the wait that follows.
		iTween.MoveTo (GameObject.Find ("title"), iTween.Hash ("x", -0.09f, "y", 1.98f, "easetype", iTween.EaseType.linear, "time", 0.5f,"islocal",true));
		iTween.MoveTo (GameObject.Find ("big_character"), iTween.Hash ("x", -3.21f, "y", 0.52f, "easetype", iTween.EaseType.linear, "time", 0.5f,"islocal",true));
		yield return new WaitForSeconds (0.5f);

		// Once the pieces are in place, looping pingPong tweens and the animators keep them moving
		// for as long as the menu is open.
		iTween.ScaleTo (GameObject.Find ("title"), iTween.Hash ("x", 0.3f, "y", 0.3f, "easetype", iTween.EaseType.linear, "speed", 1f,"looptype",iTween.LoopType.pingPong));
		GameObject.Find ("left_hand").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("close_eyes").GetComponent<Animator> ().enabled = true;
		iTween.MoveTo (GameObject.Find ("charcter_2"), iTween.Hash ("x", 0f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 0.5f,"islocal",true));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("c1_closeeyes").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("right_hand").GetComponent<Animator> ().enabled = true;

		iTween.MoveTo (GameObject.Find ("Front_kite"), iTween.Hash ("x", 2.18f,"y",2.67f, "easetype", iTween.EaseType.linear, "time", 0.5f,"islocal",true));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Front_kite").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("balls_kite").GetComponent<Animator> ().enabled = true;

		// Both side buttons bounce in over 1 s, then get a repeating scale shake.
		iTween.MoveTo (GameObject.Find ("More_games"), iTween.Hash ("x", -1.51f,"y",-2.75f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1f,"islocal",true));
		iTween.MoveTo (GameObject.Find ("Rate_Us"), iTween.Hash ("x", 1.2f,"y",-2.77f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1f,"islocal",true));
		yield return new WaitForSeconds (1f);
		iTween.ShakeScale(GameObject.Find("More_games"), iTween.Hash ("x", 0.1f, "easetype", iTween.EaseType.linear, "time",1f,"islocal",true,"looptype",iTween.LoopType.pingPong));
		iTween.ShakeScale(GameObject.Find("Rate_Us"), iTween.Hash ("x", 0.1f,"y",0.1f, "easetype", iTween.EaseType.linear, "time",1f,"islocal",true,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("play_button"), iTween.Hash ("x", 3.41f,"y",-2.39f, "easetype", iTween.EaseType.easeOutBounce, "time", 1f,"islocal",true));
		yield return new WaitForSeconds (1f);

		// The play button swings back and forth around z, and only now are the three buttons made
		// active.
		iTween.RotateTo(GameObject.Find("play_button"),iTween.Hash("z",-15f,"easetype",iTween.EaseType.linear,"speed",100f,"islocal",true,"looptype",iTween.LoopType.pingPong));
		GameObject.Find ("More_games").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Rate_Us").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("play_button").GetComponent<tk2dButton> ().enabled = true;

	}
	void Update()
	{


	}
	/// <summary>
	/// Disables the play button right after the tap so a second tap can't load again, then loads
	/// scene 1 through LoadingScene.
	/// </summary>
	void play_game(){
		GameObject.Find ("play_hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Clik").GetComponent<AudioSource>().Play();

		GameObject.Find ("play_button").GetComponent<tk2dButton> ().enabled = false;
		LoadingScene.SceneNumber = 1;
		Application.LoadLevel ("LoadingScene");
	}
	/// <summary>
	/// Opens the app's store page through Application.OpenURL, which hands the link to the
	/// platform.
	/// </summary>
	void rate_us(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.drasaria.kite.flying.mela");
	}
	/// <summary>
	/// Opens the developer's store listing in the same way.
	/// </summary>
	void more_games(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Drasaria");
	}
}
