/*
 * Drives a truck-loading scene from trigger contacts on the object named Truck_main. When a bin
 * (pdust_bin, gdustbin or bdustbin) enters, it is tipped, its papers are tweened into the truck
 * and parented to Truck_main, and the bin and truck_back are tweened back to positions held on
 * GameManager. A background scroll and looping tyre spins are then created paused, and steering is
 * shown. move_forward resumes those tweens and stop pauses them. The stop1 and stop2 contacts halt
 * the drive and record truck_back's position in GameManager.Instance.back_truck_door, which the
 * next bin branch reads, and they enable the truck_back button.
 */
using UnityEngine;
using System.Collections;

public class collider_paper4 : MonoBehaviour 
{
	/// <summary>
	/// Shown while a load can be driven, and hidden at the stop triggers and in truck_reched.
	/// </summary>
	public GameObject steering;
	/// <summary>
	/// The two tyre objects get looping spin tweens after each dump, and those tweens are paused
	/// and resumed together with the background scroll.
	/// </summary>
	public GameObject front_tyrerun;
	public GameObject back_tyrerun;
	
	/// <summary>
	/// Runs as a coroutine. Timeline for pdust_bin: at 0 s the snap and a 1 s tilt start, at 1 s
	/// the papers move, at 2.1 s they are reparented, at 2.2 s the bin tilts back, at 3.2 s the bin
	/// and door return, and at 4.3 s the paused scroll and tyres are set up.
	/// </summary>
	private IEnumerator OnTriggerEnter(Collider col)
	{			
		// Reacts only when this component is on the object named Truck_main, and the cases below
		// compare the entering object's name exactly.
		if(gameObject.transform.name=="Truck_main")
		{
			//pdustbin
			if(col.gameObject.name=="pdust_bin")
			{
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				
				// The Drag component is removed and the bin's collider disabled before the
				// animation, so no further trigger events come from this bin while it is tipped.
				Destroy(GameObject.Find("pdust_bin").GetComponent<Drag>());
				
				GameObject.Find("pdust_bin").GetComponent<BoxCollider>().enabled=false;
				
				GameObject.Find("truck_mainindi").GetComponent<SpriteRenderer>().enabled=false;
				
				GameObject.Find("truck_hit").GetComponent<ParticleSystem>().Play();
				
				// All three bins snap in 0.01 s to the position of the object pdust_bin (1).
				iTween.MoveTo(GameObject.Find("pdust_bin"),iTween.Hash("position",GameObject.Find("pdust_bin (1)").transform.position,"easetype",iTween.EaseType.linear,"time",0.01f));
				
				// Tilts to an absolute z of -121.01 degrees over 1 s, and the following 1 s wait
				// lets the tilt finish before the papers move.
				iTween.RotateTo(GameObject.Find("pdust_bin"),iTween.Hash("z",-121.01f,"easetype",iTween.EaseType.linear,"time",1));
				
				yield return new WaitForSeconds(1);
				
				// With islocal true, the x and y targets are in the local space of each paper's
				// current parent, and z is left unchanged.
				iTween.MoveTo(GameObject.Find("paper1"),iTween.Hash("x",-1.081f,"y",4.149f,"easetype",iTween.EaseType.linear,"time",1,"islocal",true));
				
				iTween.MoveTo(GameObject.Find("paper2"),iTween.Hash("x",-0.897f,"y",3.783f,"easetype",iTween.EaseType.linear,"time",1,"islocal",true));
				
				iTween.MoveTo(GameObject.Find("paper3"),iTween.Hash("x",-0.602f,"y",3.402f,"easetype",iTween.EaseType.linear,"time",1,"islocal",true));
				
				iTween.MoveTo(GameObject.Find("paper4"),iTween.Hash("x",-0.369f,"y",2.959f,"easetype",iTween.EaseType.linear,"time",1,"islocal",true));
				
				yield return new WaitForSeconds(1.1f);
				
				// Runs after the 1 s paper tweens have finished (1.1 s wait), so each paper is
				// attached to Truck_main at its target and then moves with it. paper1 to paper4
				// must all exist.
				for(int i=1;i<=4;i++)
				{
					GameObject.Find("paper" + i).transform.parent = GameObject.Find("Truck_main").transform;
				}
				
				yield return new WaitForSeconds(0.1f);
				iTween.RotateTo(GameObject.Find("pdust_bin"),iTween.Hash("z",0f,"easetype",iTween.EaseType.linear,"time",1));
				
				yield return new WaitForSeconds(1);
				
				
				// Sends the bin back to a spot stored on GameManager. The same dust_bin_position
				// field is used for every bin.
				iTween.MoveTo(GameObject.Find("pdust_bin"),iTween.Hash("x",GameManager.Instance.dust_bin_position.x,"y",GameManager.Instance.dust_bin_position.y,"time",1,"easetype",iTween.EaseType.linear));
				
				
				// Returns truck_back to the position saved by the last stop1 or stop2 contact, or
				// to whatever back_truck_door held if no stop has been hit yet.
				iTween.MoveTo(GameObject.Find("truck_back"),iTween.Hash("x",GameManager.Instance.back_truck_door.x,"y",GameManager.Instance.back_truck_door.y,"time",1,"easetype",iTween.EaseType.linear));
				
				yield return new WaitForSeconds(1.1f);
				
				// Creates the 8 s scroll toward x -37.8 and pauses it at once, so the background
				// moves only between a move_forward call and the next pause.
				iTween.MoveTo(GameObject.Find("backgorunds"),iTween.Hash("x",-37.8f,"y",0f,"easetype",iTween.EaseType.linear,"time",8));
				
				iTween.Pause(GameObject.Find("backgorunds"));
				
				// iTween's RotateBy counts in whole turns, so z -10 is ten turns per cycle in the
				// negative z direction, repeated by the loop type. Like the scroll, it is paused
				// until move_forward.
				iTween.RotateBy(front_tyrerun.gameObject,iTween.Hash("z",-10f,"speed",700,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
				
				// Only this branch parents the sun to Truck_main, so the sun travels with the
				// truck until truck_reched puts it back under sky.
				GameObject.Find("sun").transform.parent = GameObject.Find("Truck_main").transform;
				
				iTween.RotateBy(back_tyrerun.gameObject,iTween.Hash("z",-10f,"speed",700,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
				
				iTween.Pause(front_tyrerun.gameObject);
				
				iTween.Pause(back_tyrerun.gameObject);
				
				steering.SetActive(true);
				
			}
			else if(col.gameObject.name=="stop1")
			{
				// Ends the drive: the engine sound, scroll and tyre spins are paused, and this
				// trigger's own collider is disabled so it fires once.
				GameObject.Find("truck moving (1)").GetComponent<AudioSource>().Stop();
				
				GameObject.Find("stop1").GetComponent<BoxCollider>().enabled=false;
				
				steering.SetActive(false);
				
				iTween.Pause(GameObject.Find("backgorunds"));

				iTween.Pause(front_tyrerun.gameObject);
				
				iTween.Pause(back_tyrerun.gameObject);
				
				// Saves truck_back's current world position so the next bin branch can move the
				// door back there after dumping.
				GameManager.Instance.back_truck_door = GameObject.Find("truck_back").transform.position;
				
				// iTween.Stop removes the tweens on the objects named tyre_front and tyrer_back,
				// while the Pause calls above leave the field objects' tweens resumable.
				iTween.Stop(GameObject.Find("tyre_front"));
				
				iTween.Stop(GameObject.Find("tyrer_back"));
				
				
				yield return new WaitForSeconds(0.1f);
				
				GameObject.Find("truck_back").GetComponent<tk2dButton>().enabled=true;
				
				GameObject.Find("truck_backindi").GetComponent<SpriteRenderer>().enabled=true;
			}
			else if(col.gameObject.name=="stop2")
			{
				// Same steps as stop1, and both write the same back_truck_door field.
				GameObject.Find("truck moving (1)").GetComponent<AudioSource>().Stop();
				
				GameObject.Find("stop2").GetComponent<BoxCollider>().enabled=false;
				
				steering.SetActive(false);
				
				iTween.Pause(GameObject.Find("backgorunds"));

				iTween.Pause(front_tyrerun.gameObject);
				
				iTween.Pause(back_tyrerun.gameObject);
				
				GameManager.Instance.back_truck_door = GameObject.Find("truck_back").transform.position;
				iTween.Stop(GameObject.Find("tyre_front"));
				iTween.Stop(GameObject.Find("tyrer_back"));
				
				
				yield return new WaitForSeconds(0.1f);
				
				GameObject.Find("truck_back").GetComponent<tk2dButton>().enabled=true;
				
				GameObject.Find("truck_backindi").GetComponent<SpriteRenderer>().enabled=true;
			}
			
			//gdustbin
			else if(col.gameObject.name=="gdustbin")
			{
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				
				Destroy(GameObject.Find("gdustbin").GetComponent<Drag>());
				
				GameObject.Find("gdustbin").GetComponent<BoxCollider>().enabled=false;
				
				GameObject.Find("truck_mainindi").GetComponent<SpriteRenderer>().enabled=false;
				
				GameObject.Find("truck_hit").GetComponent<ParticleSystem>().Play();
				
				// gdustbin follows the pdust_bin steps with a single paper, gpaper, sent to the
				// same local spot as paper3.
				iTween.MoveTo(GameObject.Find("gdustbin"),iTween.Hash("position",GameObject.Find("pdust_bin (1)").transform.position,"easetype",iTween.EaseType.linear,"time",0.01f));
				
				iTween.RotateTo(GameObject.Find("gdustbin"),iTween.Hash("z",-121.01f,"easetype",iTween.EaseType.linear,"time",1));
				
				yield return new WaitForSeconds(1);
				
				iTween.MoveTo(GameObject.Find("gpaper"),iTween.Hash("x",-0.602f,"y",3.402f,"easetype",iTween.EaseType.linear,"time",1,"islocal",true));
				
				yield return new WaitForSeconds(1.1f);
				
				GameObject.Find("gpaper").transform.parent = GameObject.Find("Truck_main").transform;
				
				yield return new WaitForSeconds(0.1f);
				iTween.RotateTo(GameObject.Find("gdustbin"),iTween.Hash("z",0f,"easetype",iTween.EaseType.linear,"time",1));
				
				yield return new WaitForSeconds(1);
				
				iTween.MoveTo(GameObject.Find("gdustbin"),iTween.Hash("x",GameManager.Instance.dust_bin_position.x,"y",GameManager.Instance.dust_bin_position.y,"time",1,"easetype",iTween.EaseType.linear));
				
				iTween.MoveTo(GameObject.Find("truck_back"),iTween.Hash("x",GameManager.Instance.back_truck_door.x,"y",GameManager.Instance.back_truck_door.y,"time",1,"easetype",iTween.EaseType.linear));
				
				yield return new WaitForSeconds(1.1f);
				
				iTween.MoveTo(GameObject.Find("backgorunds"),iTween.Hash("x",-37.8f,"y",0f,"easetype",iTween.EaseType.linear,"time",8));
				
				iTween.Pause(GameObject.Find("backgorunds"));
				
				iTween.RotateBy(front_tyrerun.gameObject,iTween.Hash("z",-10f,"speed",700,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
				
				iTween.RotateBy(back_tyrerun.gameObject,iTween.Hash("z",-10f,"speed",700,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
				
				iTween.Pause(front_tyrerun.gameObject);
				
				iTween.Pause(back_tyrerun.gameObject);
				
				steering.SetActive(true);
				
			}
			
			//bdustbin
			else if(col.gameObject.name=="bdustbin")
			{
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				
				Destroy(GameObject.Find("bdustbin").GetComponent<Drag>());
				
				GameObject.Find("bdustbin").GetComponent<BoxCollider>().enabled=false;
				
				GameObject.Find("truck_mainindi").GetComponent<SpriteRenderer>().enabled=false;
				
				GameObject.Find("truck_hit").GetComponent<ParticleSystem>().Play();
				
				// bdustbin follows the same steps with three papers, sent to the first three paper
				// targets.
				iTween.MoveTo(GameObject.Find("bdustbin"),iTween.Hash("position",GameObject.Find("pdust_bin (1)").transform.position,"easetype",iTween.EaseType.linear,"time",0.01f));
				
				iTween.RotateTo(GameObject.Find("bdustbin"),iTween.Hash("z",-121.01f,"easetype",iTween.EaseType.linear,"time",1));
				
				yield return new WaitForSeconds(1);
				
				iTween.MoveTo(GameObject.Find("bpaper1"),iTween.Hash("x",-1.081f,"y",4.149f,"easetype",iTween.EaseType.linear,"time",1,"islocal",true));
				
				iTween.MoveTo(GameObject.Find("bpaper2"),iTween.Hash("x",-0.897f,"y",3.783f,"easetype",iTween.EaseType.linear,"time",1,"islocal",true));
				
				iTween.MoveTo(GameObject.Find("bpaper3"),iTween.Hash("x",-0.602f,"y",3.402f,"easetype",iTween.EaseType.linear,"time",1,"islocal",true));
				
				yield return new WaitForSeconds(1.1f);
				
				for(int i=1;i<=3;i++)
				{
					GameObject.Find("bpaper" + i).transform.parent = GameObject.Find("Truck_main").transform;
				}
				
				yield return new WaitForSeconds(0.1f);
				iTween.RotateTo(GameObject.Find("bdustbin"),iTween.Hash("z",0f,"easetype",iTween.EaseType.linear,"time",1));
				
				yield return new WaitForSeconds(1);
				
				iTween.MoveTo(GameObject.Find("bdustbin"),iTween.Hash("x",GameManager.Instance.dust_bin_position.x,"y",GameManager.Instance.dust_bin_position.y,"time",1,"easetype",iTween.EaseType.linear));
				
				iTween.MoveTo(GameObject.Find("truck_back"),iTween.Hash("x",GameManager.Instance.back_truck_door.x,"y",GameManager.Instance.back_truck_door.y,"time",1,"easetype",iTween.EaseType.linear));
				
				yield return new WaitForSeconds(1.1f);
				
				// Only this last bin's scroll has an OnComplete, so reaching the end of the road
				// calls truck_reched.
				iTween.MoveTo(GameObject.Find("backgorunds"),iTween.Hash("x",-37.8f,"y",0f,"easetype",iTween.EaseType.linear,"time",8,"OnComplete","truck_reched","OnCompleteTarget",gameObject));
				
				iTween.Pause(GameObject.Find("backgorunds"));
				
				iTween.RotateBy(front_tyrerun.gameObject,iTween.Hash("z",-10f,"speed",700,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
				
				iTween.RotateBy(back_tyrerun.gameObject,iTween.Hash("z",-10f,"speed",700,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
				
				iTween.Pause(front_tyrerun.gameObject);
				
				iTween.Pause(back_tyrerun.gameObject);
				
				steering.SetActive(true);
				
			}
		}
	}
	
	/// <summary>
	/// Resumes the paused tweens on backgorunds and both tyre objects, and plays the engine sound
	/// and a particle effect.
	/// </summary>
	public void move_forward()
	{
		GameObject.Find("truck moving (1)").GetComponent<AudioSource>().Play();
		
		GameObject.Find("staring_hit").GetComponent<ParticleSystem>().Play();
		
		iTween.Resume(GameObject.Find("backgorunds"));
		
		iTween.Resume(front_tyrerun.gameObject);
		
		iTween.Resume(back_tyrerun.gameObject);
	}
	/// <summary>
	/// Pauses the same tweens that move_forward resumes and stops the engine sound. The tweens keep
	/// their progress, so the next move_forward continues from there.
	/// </summary>
	public void stop()
	{
		GameObject.Find("truck moving (1)").GetComponent<AudioSource>().Stop();
		
		iTween.Pause(GameObject.Find("backgorunds"));
		
		iTween.Pause(front_tyrerun.gameObject);
		
		iTween.Pause(back_tyrerun.gameObject);
	}
	
	/// <summary>
	/// Named as the OnComplete of bdustbin's scroll. Moves the truck to local (10.66, -1.52) at
	/// speed 7, so the duration is the distance divided by 7, with the tyres spinning. One second
	/// later it enables the next button and pulses it toward scale 0.8 in ping-pong.
	/// </summary>
	private IEnumerator truck_reched()
	{
		steering.SetActive(false);
		
		GameObject.Find("sun").transform.parent = GameObject.Find("sky").transform;
		
		iTween.MoveTo(GameObject.Find("Truck_main"),iTween.Hash("x",10.66f,"y",-1.52f,"easetype",iTween.EaseType.linear,"speed",7,"islocal",true));
		
		iTween.Resume(front_tyrerun.gameObject);

		iTween.Resume(back_tyrerun.gameObject);
		
		yield return new WaitForSeconds(1);
		
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
		
		GameObject.Find("next").GetComponent<SpriteRenderer>().enabled=true;
		
		iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",0.8f,"y",0.8f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"speed",3));
		
	}
	
	/// <summary>
	/// Disables and hides the next button first, plays the particle and sound effects, and after
	/// 2.5 s sets LoadingScene.SceneNumber to 4 before loading the scene named LoadingScene.
	/// </summary>
	private IEnumerator next_level()
	{
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=false;
		
		GameObject.Find("next").GetComponent<SpriteRenderer>().enabled=false;
		
		GameObject.Find("next_hit").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Clik").GetComponent<AudioSource>().Play();
		
		GameObject.Find("spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("spiral (1)").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("spiral_sounds").GetComponent<AudioSource>().Play();
		
		yield return new WaitForSeconds(2.5f);
		LoadingScene.SceneNumber=4;
		Application.LoadLevel("LoadingScene");	
	}
}
