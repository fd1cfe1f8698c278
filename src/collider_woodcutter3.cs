/*
 * Cuts five logs, one at a time, as each one is dropped into the object named machine.
 * OnTriggerEnter runs as a coroutine and branches on the entering object's name, wood1 to wood5.
 * Each branch repeats the same timeline: snap the log, lock it, slide it in, run the meter, then
 * release five cut pieces. The first four branches end by enabling the next log's BoxCollider,
 * which is what chains the logs in order. The wood5 branch instead plays the spiral effects and
 * shows the pulsing next button, and next_level hides that button and loads LoadingScene with
 * SceneNumber 3.
 */
using UnityEngine;
using System.Collections;


public class collider_woodcutter3 : MonoBehaviour {
	
	IEnumerator OnTriggerEnter(Collider col ){
		// Each log's branch takes 0.1 + 1 + 1.31 + 5 × 1.21 = 8.46 s before the next log is
		// enabled. The wood5 branch adds 2.5 s before next appears.
		if(gameObject.transform.name == "machine"){
			if(col.gameObject.name == "wood1"){
				// Snaps the log to a fixed world position at the cutter mouth before the
				// local-space slide below.
				col.gameObject.transform.position= 	new Vector3(-4.262f,-.117f,0);
				GameObject.Find("cutter_hit").GetComponent<ParticleSystem>().Play();
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				GameObject.Find("cutter (1)").GetComponent<AudioSource>().Play();
				col.gameObject.transform.GetComponent<SpriteRenderer>().sortingOrder=2;
				GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled=false;
				// Destroying Drag and disabling the collider keep the log from being pulled back
				// out or re-triggering this branch while the coroutine runs. Both calls act on the
				// object found by the name wood1, not on col directly.
				Destroy(GameObject.Find("wood1").GetComponent<Drag>());
				GameObject.Find("wood1").GetComponent<BoxCollider>().enabled = false;
				
			
				yield return new WaitForSeconds(0.1f);
				// "islocal" makes x and y relative to the log's parent, unlike the world position
				// set above.
				iTween.MoveTo(GameObject.Find("wood1"),iTween.Hash("x",-1.93f,"y",-.3f,"easetype",iTween.EaseType.linear,"time",1f,
				                                                   "islocal",true));
				
				// The 1 s wait matches the 1 s slide, so the meter starts once the log has
				// arrived.
				yield return new WaitForSeconds(1);
				GameObject.Find("meeter_hit").GetComponent<ParticleSystem>().Play();
				GameObject.Find("meter").GetComponent<Animator>().enabled = true;

				// The meter animates for 1.31 s and is then frozen by disabling its Animator.
				yield return new WaitForSeconds(1.31f);
				GameObject.Find("meter").GetComponent<Animator>().enabled = false;

				// Releases five pieces per log: i runs from 1 to 5 here, and the later branches
				// use 6–10, 11–15, 16–20 and 21–25. Each piece animates for 1.21 s. Its sprite is
				// then hidden and the object with " (1)" appended to the name (for example
				// "wood-picec3 (1)") is shown in its place.
				for(int i=1;i<6;i++){
					GameObject.Find("outter_hit").GetComponent<ParticleSystem>().Play();
					GameObject.Find("wood-picec"+i).GetComponent<Animator>().enabled = true;
					yield return new WaitForSeconds(1.21f);
					GameObject.Find("wood-picec"+i).GetComponent<SpriteRenderer>().enabled =false;
					GameObject.Find("wood-picec"+i).GetComponent<Animator>().enabled = false;
					GameObject.Find("wood-picec"+i+" (1)").GetComponent<SpriteRenderer>().enabled =true;
				}

				GameObject.Find("meter").GetComponent<Animator>().enabled = false;
				// A 0.01 s RotateTo snaps the needle to -208.0656 degrees at the end of each log.
				iTween.RotateTo(GameObject.Find("needle_meter"),iTween.Hash("z",-208.0656f,"easetype",iTween.EaseType.linear,"time",.01f));
				GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled=true;
				// wood2's collider is switched on only here, after all five pieces are out. Each
				// later branch enables the next log the same way.
				GameObject.Find("wood2").GetComponent<BoxCollider>().enabled = true;

			}else if(col.gameObject.name == "wood2"){
			
				col.gameObject.transform.position= 	new Vector3(-4.262f,-.117f,0);
				GameObject.Find("cutter_hit").GetComponent<ParticleSystem>().Play();
				GameObject.Find("cutter (1)").GetComponent<AudioSource>().Play();
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				col.gameObject.transform.GetComponent<SpriteRenderer>().sortingOrder=2;
				GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled=false;
				Destroy(GameObject.Find("wood2").GetComponent<Drag>());
				GameObject.Find("wood2").GetComponent<BoxCollider>().enabled = false;
				
				
				yield return new WaitForSeconds(0.1f);
				iTween.MoveTo(GameObject.Find("wood2"),iTween.Hash("x",-1.93f,"y",-.3f,"easetype",iTween.EaseType.linear,"time",1f,
				                                                   "islocal",true));
				
				yield return new WaitForSeconds(1);
				GameObject.Find("meeter_hit").GetComponent<ParticleSystem>().Play();
				// Rebind resets the meter Animator to its default state, so its animation plays
				// from the start for this log.
				GameObject.Find("meter").GetComponent<Animator>().Rebind();
				GameObject.Find("meter").GetComponent<Animator>().enabled = true;


				yield return new WaitForSeconds(1.31f);
				GameObject.Find("meter").GetComponent<Animator>().enabled = false;
				
				// Pieces 6 to 10 belong to wood2.
				for(int i=6;i<11;i++){
					GameObject.Find("outter_hit").GetComponent<ParticleSystem>().Play();
					GameObject.Find("wood-picec"+i).GetComponent<Animator>().enabled = true;
					yield return new WaitForSeconds(1.21f);
					GameObject.Find("wood-picec"+i).GetComponent<SpriteRenderer>().enabled =false;
					GameObject.Find("wood-picec"+i).GetComponent<Animator>().enabled = false;
					GameObject.Find("wood-picec"+i+" (1)").GetComponent<SpriteRenderer>().enabled =true;
				}
				GameObject.Find("meter").GetComponent<Animator>().enabled = false;
				iTween.RotateTo(GameObject.Find("needle_meter"),iTween.Hash("z",-208.0656f,"easetype",iTween.EaseType.linear,"time",.01f));
				GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled=true;
				// Enables wood3, the next log in the chain.
				GameObject.Find("wood3").GetComponent<BoxCollider>().enabled = true;

				
				
			}else if(col.gameObject.name == "wood3"){
				col.gameObject.transform.position= 	new Vector3(-4.262f,-.117f,0);
				GameObject.Find("cutter_hit").GetComponent<ParticleSystem>().Play();
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				GameObject.Find("cutter (1)").GetComponent<AudioSource>().Play();
				col.gameObject.transform.GetComponent<SpriteRenderer>().sortingOrder=2;
				GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled=false;
				Destroy(GameObject.Find("wood3").GetComponent<Drag>());
				GameObject.Find("wood3").GetComponent<BoxCollider>().enabled = false;
				
				
				yield return new WaitForSeconds(0.1f);
				iTween.MoveTo(GameObject.Find("wood3"),iTween.Hash("x",-1.93f,"y",-.3f,"easetype",iTween.EaseType.linear,"time",1f,
				                                                   "islocal",true));
				
				yield return new WaitForSeconds(1);
				GameObject.Find("meeter_hit").GetComponent<ParticleSystem>().Play();
				GameObject.Find("meter").GetComponent<Animator>().Rebind();
				GameObject.Find("meter").GetComponent<Animator>().enabled = true;

				yield return new WaitForSeconds(1.31f);
				GameObject.Find("meter").GetComponent<Animator>().enabled = false;

				// Pieces 11 to 15 belong to wood3.
				for(int i=11;i<16;i++){
					GameObject.Find("outter_hit").GetComponent<ParticleSystem>().Play();
					GameObject.Find("wood-picec"+i).GetComponent<Animator>().enabled = true;
					yield return new WaitForSeconds(1.21f);
					GameObject.Find("wood-picec"+i).GetComponent<SpriteRenderer>().enabled =false;
					GameObject.Find("wood-picec"+i).GetComponent<Animator>().enabled = false;
					GameObject.Find("wood-picec"+i+" (1)").GetComponent<SpriteRenderer>().enabled =true;
				}
				GameObject.Find("meter").GetComponent<Animator>().enabled = false;
				iTween.RotateTo(GameObject.Find("needle_meter"),iTween.Hash("z",-208.0656f,"easetype",iTween.EaseType.linear,"time",.01f));
				GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled=true;
				// Enables wood4, the next log in the chain.
				GameObject.Find("wood4").GetComponent<BoxCollider>().enabled = true;

				
			}else if(col.gameObject.name == "wood4"){
				col.gameObject.transform.position= 	new Vector3(-4.262f,-.117f,0);
				GameObject.Find("cutter_hit").GetComponent<ParticleSystem>().Play();
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				GameObject.Find("cutter (1)").GetComponent<AudioSource>().Play();
				col.gameObject.transform.GetComponent<SpriteRenderer>().sortingOrder=2;
				GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled=false;
				Destroy(GameObject.Find("wood4").GetComponent<Drag>());
				GameObject.Find("wood4").GetComponent<BoxCollider>().enabled = false;
				
				
				yield return new WaitForSeconds(0.1f);
				iTween.MoveTo(GameObject.Find("wood4"),iTween.Hash("x",-1.93f,"y",-.3f,"easetype",iTween.EaseType.linear,"time",1f,
				                                                   "islocal",true));
				
				yield return new WaitForSeconds(1);
				GameObject.Find("meeter_hit").GetComponent<ParticleSystem>().Play();
				GameObject.Find("meter").GetComponent<Animator>().Rebind();
				GameObject.Find("meter").GetComponent<Animator>().enabled = true;


				yield return new WaitForSeconds(1.31f);
				GameObject.Find("meter").GetComponent<Animator>().enabled = false;

				// Pieces 16 to 20 belong to wood4.
				for(int i=16;i<21;i++){
					GameObject.Find("outter_hit").GetComponent<ParticleSystem>().Play();
					GameObject.Find("wood-picec"+i).GetComponent<Animator>().enabled = true;
					yield return new WaitForSeconds(1.21f);
					GameObject.Find("wood-picec"+i).GetComponent<SpriteRenderer>().enabled =false;
					GameObject.Find("wood-picec"+i).GetComponent<Animator>().enabled = false;
					GameObject.Find("wood-picec"+i+" (1)").GetComponent<SpriteRenderer>().enabled =true;
				}
				// The extra Rebind after the loop returns the meter to its default state before
				// its Animator is disabled.
				GameObject.Find("meter").GetComponent<Animator>().Rebind();
				GameObject.Find("meter").GetComponent<Animator>().enabled = false;
				iTween.RotateTo(GameObject.Find("needle_meter"),iTween.Hash("z",-208.0656f,"easetype",iTween.EaseType.linear,"time",.01f));
				GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled=true;
				// Enables wood5, the last log in the chain.
				GameObject.Find("wood5").GetComponent<BoxCollider>().enabled = true;

				
			}else if(col.gameObject.name == "wood5"){
				col.gameObject.transform.position= 	new Vector3(-4.262f,-.117f,0);
				GameObject.Find("cutter_hit").GetComponent<ParticleSystem>().Play();
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				GameObject.Find("cutter (1)").GetComponent<AudioSource>().Play();
				col.gameObject.transform.GetComponent<SpriteRenderer>().sortingOrder=2;
				GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled=false;
				Destroy(GameObject.Find("wood5").GetComponent<Drag>());
				GameObject.Find("wood5").GetComponent<BoxCollider>().enabled = false;
				
				
				yield return new WaitForSeconds(0.1f);
				iTween.MoveTo(GameObject.Find("wood5"),iTween.Hash("x",-1.93f,"y",-.3f,"easetype",iTween.EaseType.linear,"time",1f,
				                                                   "islocal",true));
				
				yield return new WaitForSeconds(1);
				GameObject.Find("meeter_hit").GetComponent<ParticleSystem>().Play();
				GameObject.Find("meter").GetComponent<Animator>().Rebind();
				GameObject.Find("meter").GetComponent<Animator>().enabled = true;

				yield return new WaitForSeconds(1.31f);
				GameObject.Find("meter").GetComponent<Animator>().enabled = false;

				// Pieces 21 to 25 are the last batch.
				for(int i=21;i<26;i++){
					GameObject.Find("outter_hit").GetComponent<ParticleSystem>().Play();
					GameObject.Find("wood-picec"+i).GetComponent<Animator>().enabled = true;
					yield return new WaitForSeconds(1.21f);
					GameObject.Find("wood-picec"+i).GetComponent<SpriteRenderer>().enabled =false;
					GameObject.Find("wood-picec"+i).GetComponent<Animator>().enabled = false;
					GameObject.Find("wood-picec"+i+" (1)").GetComponent<SpriteRenderer>().enabled =true;
				}

				GameObject.Find("meter").GetComponent<Animator>().enabled = false;
				iTween.RotateTo(GameObject.Find("needle_meter"),iTween.Hash("z",-208.0656f,"easetype",iTween.EaseType.linear,"time",.01f));

				// No log collider is enabled after wood5. Instead, the spiral effects play, and
				// 2.5 s later the next button is shown.
				for(int i=1;i<=2;i++){
					GameObject.Find("spiral"+i).GetComponent<ParticleSystem>().Play();
				}
				GameObject.Find("spiral_sounds").GetComponent<AudioSource>().Play();
				yield return new WaitForSeconds(2.5f);
				GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("next").GetComponent<SpriteRenderer>().enabled=true;
				// With no speed or time given, this pingpong pulse runs at iTween's default
				// timing.
				iTween.ScaleTo(GameObject.Find("next"),	iTween.Hash("x",.8f,"y",.8f,"easetype",iTween.EaseType.linear,
				                                                   "looptype",iTween.LoopType.pingPong));
			}
			
			}
		
		}
	/// <summary>
	/// The button is disabled first so that a second press cannot start this again during the 2.5 s
	/// wait. The exit effects then play before the scene loads.
	/// </summary>
	IEnumerator next_level(){
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("next").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("next_hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Clik").GetComponent<AudioSource>().Play();
		for(int i=1;i<=2;i++){
			GameObject.Find("spiral"+i).GetComponent<ParticleSystem>().Play();
		}
		GameObject.Find("spiral_sounds").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(2.5f);
		// SceneNumber 3 is set before the load so the static value is in place when LoadingScene
		// starts.
		LoadingScene.SceneNumber= 3;
		Application.LoadLevel("LoadingScene");
		
		
	}
}
