/*
 * Plays the truck-arrival step. After a 2.5-second pause the truck drives in with spinning wheels
 * and engine sound, stops, and offers its back door as a tap target with a bouncing indicator.
 * Tapping the door (truck_backclick) moves it aside, moves the hint to the truck body and turns on
 * the colliders of box1 and Truck_main for the next interaction.
 */
using UnityEngine;
using System.Collections;

public class delivery_boxes12 : MonoBehaviour {

	IEnumerator Start () {
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.TOP_CENTER);
		yield return new WaitForSeconds (2.5f);
		iTween.MoveTo(GameObject.Find("Truck_main"),iTween.Hash("x",3.34f,"y",-0.69f,"easetype",iTween.EaseType.linear,"time",2f,"islocal",true));
		// A looping RotateBy keeps the wheels turning until iTween.Stop removes their tweens after
		// the 2-second drive.
		iTween.RotateBy(GameObject.Find("tyre_front"),iTween.Hash("z",-10f,"speed",700f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateBy(GameObject.Find("tyrer_back"),iTween.Hash("z",-10f,"speed",700f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		GameObject.Find ("truck moving (1)").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(2f);
		GameObject.Find ("truck moving (1)").GetComponent<AudioSource>().Stop();
		// Taken after the drive, so it stores the door's world position where the truck has
		// parked.
		GameManager.Instance.back_truck_door=GameObject.Find("truck_back").transform.position;
		iTween.Stop(GameObject.Find("tyre_front"));
		iTween.Stop(GameObject.Find("tyrer_back"));
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("truck_back").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("truck_backindi").GetComponent<SpriteRenderer>().enabled = true;
		// The indicator bounces between its own position and that of "truck_backindi (1)" until
		// the door is tapped.
		iTween.MoveTo (GameObject.Find ("truck_backindi"),iTween.Hash("position",GameObject.Find("truck_backindi (1)").transform.position,"easetype",iTween.EaseType.linear,"speed",3f,"looptype",iTween.LoopType.pingPong));
		for(int i=1;i<=3;i++){
		GameObject.Find("box"+i).GetComponent<SpriteRenderer>().sortingOrder=4;
		}
	}
	void Update(){
		if (Input.GetKeyDown (KeyCode.Escape)) {
			LoadingScene.SceneNumber=0;
			Application.LoadLevel("LoadingScene");
		}
	}
	/// <summary>
	/// The door button is disabled first so the tap acts once. The 1.1-second wait outlasts the
	/// 1-second door tween, so the new hint and colliders appear only after the door has moved.
	/// </summary>
	IEnumerator truck_backclick(){
		GameObject.Find("truck_back").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("truck_backhit").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Clik").GetComponent<AudioSource>().Play();
		GameObject.Find ("truck_backindi").GetComponent<SpriteRenderer>().enabled = false;
		iTween.MoveTo (GameObject.Find ("truck_back"),iTween.Hash("x",-1.39f,"y",-1.29f,"easetype",iTween.EaseType.linear,"time",1f,"islocal",true));
		yield return new WaitForSeconds(1.1f);
		GameObject.Find ("truck_mainindi").GetComponent<SpriteRenderer>().enabled = true;
		iTween.MoveTo (GameObject.Find ("truck_mainindi"),iTween.Hash("position",GameObject.Find("truck_mainindi (1)").transform.position,"easetype",iTween.EaseType.linear,"speed",3f,"looptype",iTween.LoopType.pingPong));

		GameObject.Find("box1").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("Truck_main").GetComponent<BoxCollider>().enabled=true;


	}
}
