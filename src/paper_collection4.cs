/*
 * Runs a truck-and-bins scene as a chain of timed steps. Start shows a banner, flashes the callout
 * word with its sound, drives the truck in with spinning tyres, then enables the back-door button
 * and a bouncing hint. truck_backclick opens the door and, using counter, readies one bin at a
 * time by raising its sprites' sorting order, enabling its collider and the truck's, and storing
 * its position in GameManager. Escape at any time returns to the loading scene.
 */
using UnityEngine;
using System.Collections;

public class paper_collection4 : MonoBehaviour 
{
	/// <summary>
	/// Next bin for truck_backclick: 1 the first bin with paper1 to paper4, 2 the green bin, 3 the
	/// black bin; at 4 no branch matches, so later clicks only open the door and show the truck
	/// hint.
	/// </summary>
	int counter=1;
	IEnumerator Start () 
	{
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.TOP_LEFT);
		yield return new WaitForSeconds(2.0f);
		// A 0.001 s tween moves the callout almost at once to the origin; two seconds later a
		// matching tween sends it back to y 3.97.
		iTween.MoveTo(GameObject.Find ("callout_word"), iTween.Hash ("x", 0f, "y", 0.0f, "easetype", iTween.EaseType.linear, "time", 0.001f));
		GameObject.Find ("callout_sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds(2.0f);
		iTween.MoveTo(GameObject.Find ("callout_word"), iTween.Hash ("x", 0f, "y", 3.97f, "easetype", iTween.EaseType.linear, "time", 0.001f));

		GameObject.Find ("truck moving (1)").GetComponent<AudioSource> ().Play ();
		// With islocal the target is relative to the parent; the 2 s tween matches the 2 s wait
		// below, so the truck has arrived when its sound and tyres stop.
		iTween.MoveTo(GameObject.Find ("Truck_main"), iTween.Hash ("x", 1.10f, "y", -1.52f, "easetype", iTween.EaseType.linear, "time", 2f,"islocal",true));
		iTween.RotateBy(GameObject.Find ("tyre_front"), iTween.Hash("z", -10 ,"speed",700,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateBy(GameObject.Find ("tyrer_back"), iTween.Hash("z", -10 ,"speed",700,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		yield return new WaitForSeconds(2.0f);

		GameObject.Find ("truck moving (1)").GetComponent<AudioSource> ().Stop ();
		// The door's position is read after the drive and kept in GameManager.
		GameManager.Instance.back_truck_door = GameObject.Find ("truck_back").transform.position; 
		iTween.Stop(GameObject.Find ("tyre_front"));
		iTween.Stop(GameObject.Find ("tyrer_back"));
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("truck_back").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("truck_backindi").GetComponent<SpriteRenderer> ().enabled = true;
		// The hint ping-pongs between its own position and the marker truck_backindi (1) at speed
		// 3.
		iTween.MoveTo(GameObject.Find ("truck_backindi"), iTween.Hash ("position", GameObject.Find("truck_backindi (1)").transform.position, "easetype", iTween.EaseType.linear, "speed",3f,"looptype",iTween.LoopType.pingPong));
	}//start end

	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.Escape)){
			LoadingScene.SceneNumber = 0;
			Application.LoadLevel ("LoadingScene");
		}
	}//end of update


	IEnumerator truck_backclick()
	{
		// Disabling the button first stops further taps from reaching it while the door slides.
		GameObject.Find ("truck_back").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("truck_backhit").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("truck_backindi").GetComponent<SpriteRenderer> ().enabled = false;
		iTween.MoveTo(GameObject.Find ("truck_back"), iTween.Hash ("x", -1.22f, "y", -0.74f, "easetype", iTween.EaseType.linear, "time", 1.0f,"islocal",true));
		// Waiting 1.10 s outlasts the 1.0 s slide, so the next step starts with the door already
		// open.
		yield return new WaitForSeconds(1.10f);


		GameObject.Find ("truck_mainindi").GetComponent<SpriteRenderer> ().enabled = true;
		iTween.MoveTo(GameObject.Find ("truck_mainindi"), iTween.Hash ("position", GameObject.Find("truck_mainindi (1)").transform.position, "easetype", iTween.EaseType.linear, "speed",3f,"looptype",iTween.LoopType.pingPong));

		if (counter == 1) 
		{
			counter=2;
			// Order 5 for the bin and 4 for its part and papers lifts them over lower-order
			// sprites with the bin on top.
			GameObject.Find ("pdust_bin").GetComponent<SpriteRenderer> ().sortingOrder = 5;
			GameObject.Find ("dust_binprt").GetComponent<SpriteRenderer> ().sortingOrder = 4;
			for(int i=1;i<=4;i++)
			{
				GameObject.Find ("paper"+i).GetComponent<SpriteRenderer> ().sortingOrder = 4;
			} 
			GameObject.Find ("pdust_bin").GetComponent<BoxCollider>().enabled =true;
			GameObject.Find ("Truck_main").GetComponent<BoxCollider>().enabled =true;
			GameManager.Instance.dust_bin_position = GameObject.Find ("pdust_bin").transform.position;
		}
		else if (counter == 2) //green
		{
			counter=3;
			GameObject.Find ("gdustbin").GetComponent<SpriteRenderer> ().sortingOrder = 5;
			GameObject.Find ("gdustbin_part").GetComponent<SpriteRenderer> ().sortingOrder = 4;
			GameObject.Find ("gpaper").GetComponent<SpriteRenderer> ().sortingOrder = 4;
			GameObject.Find ("gdustbin").GetComponent<BoxCollider>().enabled =true;
			GameObject.Find ("Truck_main").GetComponent<BoxCollider>().enabled =true;
			GameManager.Instance.dust_bin_position = GameObject.Find ("gdustbin").transform.position;
		} 
		else if (counter == 3) //black
		{
			counter=4;
			GameObject.Find ("bdustbin").GetComponent<SpriteRenderer> ().sortingOrder = 5;
			GameObject.Find ("bdustvinprt").GetComponent<SpriteRenderer> ().sortingOrder = 4;
			for(int i=1;i<=3;i++)
			{
				GameObject.Find ("bpaper"+i).GetComponent<SpriteRenderer> ().sortingOrder = 4;
			} 
			GameObject.Find ("bdustbin").GetComponent<BoxCollider>().enabled =true;
			GameObject.Find ("Truck_main").GetComponent<BoxCollider>().enabled =true;
			GameManager.Instance.dust_bin_position = GameObject.Find ("bdustbin").transform.position;
		}
	}//end of truck backclick
}//end of class
