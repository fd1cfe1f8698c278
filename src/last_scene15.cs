/*
 * Final scene: after a 2.5 s delay the home button is enabled, and both it and Escape return to
 * the menu, scene 0.
 */
using UnityEngine;
using System.Collections;

public class last_scene15 : MonoBehaviour
{
	IEnumerator Start(){
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_CENTER);
		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("home_btn").GetComponent<tk2dButton>().enabled = true;
	}

	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			
			// Escape goes to the menu, scene 0, as the home button does.
			LoadingScene.SceneNumber = 0;
			Application.LoadLevel("LoadingScene");
		}
	}

	/// <summary>
	/// Shows a Unity ad, then waits 0.2 s before loading the menu through LoadingScene.
	/// </summary>
	IEnumerator home_btn(){
		GameObject.Find ("home_hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Clik").GetComponent<AudioSource>().Play();
		DorbeVan.ShowUnityAd();
		yield return new WaitForSeconds (0.2f);
		LoadingScene.SceneNumber = 0;
		Application.LoadLevel ("LoadingScene");
	}
}
