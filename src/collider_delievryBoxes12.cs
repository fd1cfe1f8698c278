/*
 * Runs a three-box truck-loading sequence when boxes enter the trigger on the object named
 * Truck_main, then a drive that moves forward only while resumed. Each accepted box loses its Drag
 * component and collider, tweens to its matching ref_box position and, after a pause, enables the
 * next box's collider, so boxes are taken in order one to three. The third box starts a Background
 * tween and looping tyre spins that are paused at once. move_forward and stop resume and pause
 * those tweens, and the Background tween's completion calls truck_reched, which drives the truck
 * off and shows the next button.
 */
using UnityEngine;
using System.Collections;

public class collider_delievryBoxes12 : MonoBehaviour {

	public GameObject steering,front_tyrerun,back_tyrerun;

	/// <summary>
	/// Returns IEnumerator so Unity runs it as a coroutine and the waits below work. The check on
	/// this object's own name means only the component on Truck_main reacts.
	/// </summary>
	IEnumerator OnTriggerEnter (Collider col) {	
		if(gameObject.transform.name == "Truck_main")
		{
			
			if(col.gameObject.transform.name == "box1")
			{
				
				Destroy(col.gameObject.GetComponent<Drag>());
				// Turning off the box's collider keeps it from triggering again while it tweens
				// into place.
				col.gameObject.GetComponent<BoxCollider>().enabled  = false;
				GameObject.Find("truck_hit").GetComponent<ParticleSystem>().Play();
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				iTween.MoveTo(GameObject.Find("box1"), iTween.Hash("position", GameObject.Find("ref_box1").transform.position, "easetype", iTween.EaseType.linear, "time", 0.5f));
				// The 0.6 s wait outlasts the 0.5 s tween, so box2 can only trigger once box1 has
				// settled.
				yield return new WaitForSeconds(0.6f);
				GameObject.Find("box2").GetComponent<BoxCollider>().enabled  = true;
			}
			
			if(col.gameObject.transform.name == "box2")
			{
				Destroy(col.gameObject.GetComponent<Drag>());
				col.gameObject.GetComponent<BoxCollider>().enabled  = false;
				GameObject.Find("truck_hit").GetComponent<ParticleSystem>().Play();
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				iTween.MoveTo(GameObject.Find("box2"), iTween.Hash("position", GameObject.Find("ref_box2").transform.position, "easetype", iTween.EaseType.linear, "time", 0.5f));
				yield return new WaitForSeconds(0.6f);
				GameObject.Find("box3").GetComponent<BoxCollider>().enabled  = true;
			}
			
			if(col.gameObject.transform.name == "box3")
			{
				Destroy(col.gameObject.GetComponent<Drag>());
				col.gameObject.GetComponent<BoxCollider>().enabled  = false;
				GameObject.Find("truck_hit").GetComponent<ParticleSystem>().Play();
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				iTween.MoveTo(GameObject.Find("box3"), iTween.Hash("position", GameObject.Find("ref_box3").transform.position, "easetype", iTween.EaseType.linear, "time", 0.5f));
				yield return new WaitForSeconds(0.6f);
				GameObject.Find("truck_mainindi").GetComponent<SpriteRenderer>().enabled = false;
				// The door's target x and y come from GameManager rather than being fixed here.
				iTween.MoveTo(GameObject.Find("truck_back"), iTween.Hash("x", GameManager.Instance.back_truck_door.x, "y", GameManager.Instance.back_truck_door.y, "time", 1f, "easetype", iTween.EaseType.linear));
				
				// The sun follows Truck_main until truck_reched moves it back under sky.
				GameObject.Find("sun").transform.parent = GameObject.Find("Truck_main").transform;
				
				yield return new WaitForSeconds(1f);
				iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 3.37, "y", 0f, "easetype", iTween.EaseType.linear, "time", 0.5f));
				iTween.MoveTo(GameObject.Find("sun"), iTween.Hash("x", 0.83, "y", 2.47f, "easetype", iTween.EaseType.linear, "time", 0.5f));
				yield return new WaitForSeconds(1f);
				// The 8 s Background tween calls truck_reched on this object when it finishes.
				// Pausing it on the next line means it advances only during the spans between
				// move_forward and stop calls.
				iTween.MoveTo(GameObject.Find("Background"), iTween.Hash("x", -33.59f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 8f,"OnComplete","truck_reched" ,"OnCompleteTarget",gameObject));
				
				iTween.Pause(GameObject.Find("Background"));
				// Each tyre turns -10 degrees per loop at speed 700 and repeats. It is paused like
				// Background so the tyres only spin while driving.
				iTween.RotateBy(front_tyrerun.gameObject, iTween.Hash("z", -10f, "speed", 700f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
				iTween.RotateBy(back_tyrerun.gameObject, iTween.Hash("z", -10f, "speed", 700f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
				iTween.Pause(front_tyrerun.gameObject);
				iTween.Pause(back_tyrerun.gameObject);
				steering.SetActive(true);
				// Parenting all three boxes to the truck makes them travel with it when
				// truck_reched moves Truck_main.
				for(int i=1;i<=3;i++)
				{
					GameObject.Find("box"+i).transform.parent = GameObject.Find("Truck_main").transform;
				}
			}
		}
	}
	
	
	/// <summary>
	/// Resumes the paused tweens rather than restarting them, so Background progress builds up over
	/// repeated calls until its 8 s total is used.
	/// </summary>
	public void move_forward()
	{
		GameObject.Find("truck moving (1)").GetComponent<AudioSource>().Play();
		GameObject.Find("staring_hit").GetComponent<ParticleSystem>().Play();
		iTween.Resume(GameObject.Find("Background"));
		iTween.Resume(front_tyrerun.gameObject);
		iTween.Resume(back_tyrerun.gameObject);
	}
	
	public void stop()
	{
		GameObject.Find("truck moving (1)").GetComponent<AudioSource>().Stop();
		iTween.Pause(GameObject.Find("Background"));
		iTween.Pause(front_tyrerun.gameObject);
		iTween.Pause(back_tyrerun.gameObject);
	}
	
	
	IEnumerator truck_reched()
	{
		steering.SetActive(false);
		GameObject.Find("sun").transform.parent = GameObject.Find("sky").transform;
		// The position is local to the truck's parent, and the move's length follows from speed 7
		// rather than a set time.
		iTween.MoveTo(GameObject.Find("Truck_main"), iTween.Hash("x", 17.2f, "y", -0.69f, "easetype", iTween.EaseType.linear,"speed",7f,"islocal",true));
		iTween.Resume(front_tyrerun.gameObject);
		iTween.Resume(back_tyrerun.gameObject);
		yield return new WaitForSeconds(1f);
		GameObject.Find("truck moving (1)").GetComponent<AudioSource>().Stop();
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("next").GetComponent<SpriteRenderer>().enabled = true;
		// The pingPong loop makes the next button pulse between its scale and 0.8.
		iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x", 0.8f, "y", 0.8f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"speed",3f));
	}
	
	IEnumerator next_level()
	{
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("next").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("next_hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Clik").GetComponent<AudioSource>().Play();
		for(int i=1;i<=3;i++)
		{
			GameObject.Find("spiral"+i).GetComponent<ParticleSystem>().Play();
		}
		GameObject.Find("spiral_sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(2.5f);
		// SceneNumber is set before LoadingScene is loaded.
		LoadingScene.SceneNumber = 12;
		Application.LoadLevel("LoadingScene");
	}
}
