/*
 * Runs a paper-into-liquid sequence in three triggered steps. OnTriggerEnter returns IEnumerator,
 * so Unity runs it as a coroutine. It reacts only when this object is named liquid_drum and the
 * entering object is tagged paper. It parks the sheet, advances
 * GameManager.Instance.paper_counter, and then either re-enables on_btn or, when the counter is
 * already 3, pans the camera and enables btn_front. btn_front_function sets check_paper, which
 * makes Update fade the three sheets every frame, and ends by enabling lock. lock_function clears
 * check_paper and drains the liquid before showing next, and next_level loads LoadingScene with
 * SceneNumber 5.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class collider_paperLiquid5 : MonoBehaviour {
	/// <summary>
	/// Shared switch between the coroutines: btn_front_function sets it, lock_function clears it,
	/// and Update fades the sheets only while it is true.
	/// </summary>
	bool check_paper;
	/// <summary>
	/// Becomes 1 only in the paper_counter == 3 branch and is never reset. Once it is set, every
	/// later paper trigger also takes the camera branch.
	/// </summary>
	int final;
	IEnumerator OnTriggerEnter(Collider col ){
		if(gameObject.transform.name == "liquid_drum"){

			if(col.gameObject.transform.tag == "paper"){
					col.gameObject.GetComponent<SpriteRenderer>().sortingOrder=7;
					GameObject.Find("indicator2").GetComponent<SpriteRenderer>().enabled=false;
					GameObject.Find("paperup_hit").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Clik").GetComponent<AudioSource>().Play();
			
					// Removing Drag and turning off the BoxCollider stop this sheet from being
					// dragged again or firing this trigger a second time.
					Destroy(col.gameObject.GetComponent<Drag>());
					col.gameObject.GetComponent<BoxCollider>().enabled=false;
				
				// Parks the entering sheet at ref_paper1. The sheet that then slides to ref_paper3
				// is chosen by the counter, not by which object entered.
				col.gameObject.transform.position= 	GameObject.Find("ref_paper1").transform.position;
				yield return new WaitForSeconds(0.1f);

				// Counter trace: 1 moves ypaper and sets 2, 2 moves bpaper and sets 3, and 3 moves
				// rpaper and sets final but leaves the counter at 3. Any other value moves
				// nothing, and final stays 0, so control falls to the else branch below.
				if(GameManager.Instance.paper_counter==1){
					GameManager.Instance.paper_counter = 2;
					iTween.MoveTo(GameObject.Find("ypaper"),	iTween.Hash("position",GameObject.Find("ref_paper3").transform.position,
					                                                                    "easetype",iTween.EaseType.linear,"time",1f));

				}else if(GameManager.Instance.paper_counter==2){
					GameManager.Instance.paper_counter = 3;
					iTween.MoveTo(GameObject.Find("bpaper"),	iTween.Hash("position",GameObject.Find("ref_paper3").transform.position,
					                                                                     "easetype",iTween.EaseType.linear,"time",1f));

				}else if(GameManager.Instance.paper_counter==3){
					final =1;
					iTween.MoveTo(GameObject.Find("rpaper"),	iTween.Hash("position",GameObject.Find("ref_paper3").transform.position,
					                                                                    "easetype",iTween.EaseType.linear,"time",1f));
				}
				if(final==1){
					// Pans the camera to x 8.29 over 0.5 s. The 1 s wait below lets the pan finish
					// before indicator3 and btn_front appear.
					iTween.MoveTo(GameObject.Find("tk2dCamera"),	iTween.Hash("x",8.29f,"y",0f,"easetype",iTween.EaseType.linear,"time",.5f));
					yield return new WaitForSeconds(1);
					GameObject.Find("indicator3").GetComponent<SpriteRenderer>().enabled=true;
					GameObject.Find("indicator3").GetComponent<Animator>().enabled=true;
					GameObject.Find("btn_front").GetComponent<tk2dButton>().enabled =true;
					
				}else{
					yield return new WaitForSeconds(1);
					// Re-enables on_btn after 1 s, which is when the 1 s slide started above has
					// finished.
					GameObject.Find("on_btn").GetComponent<tk2dButton>().enabled=true;
					GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled=true;
				}
				}
			

			}
				
			}

	/// <summary>
	/// Once check_paper is set, every frame lowers each sheet's alpha by 0.01, so a sheet that
	/// starts opaque is gone after about 100 frames, roughly 1.7 s at 60 fps. Alpha keeps falling
	/// below zero for as long as the flag stays true.
	/// </summary>
	void Update(){
		if (check_paper){
			GameObject.Find("ypaper").GetComponent<SpriteRenderer>().color = new Color (1,1,1, GameObject.Find("ypaper").GetComponent<SpriteRenderer>().color.a-.01f);
			GameObject.Find("bpaper").GetComponent<SpriteRenderer>().color = new Color (1,1,1, GameObject.Find("bpaper").GetComponent<SpriteRenderer>().color.a-.01f);
			GameObject.Find("rpaper").GetComponent<SpriteRenderer>().color = new Color (1,1,1, GameObject.Find("rpaper").GetComponent<SpriteRenderer>().color.a-.01f);
			// This ScaleTo is issued again on every frame while check_paper is true, each time
			// aiming y at 1 over 6 s.
			iTween.ScaleTo(GameObject.Find("liquid_paper"),	iTween.Hash("y",1.0f,"easetype",iTween.EaseType.linear,"time",6f));
		}
		}

	/// <summary>
	/// Starts the pump, gears and effects, then sets check_paper so that Update begins the fade.
	/// Lock becomes usable 7.3 s later (5 + 1.3 + 1), and the fade continues until lock_function
	/// clears the flag.
	/// </summary>
	IEnumerator btn_front_function(){
		GameObject.Find("Clik").GetComponent<AudioSource>().Play();
		GameObject.Find("water motor (1)").GetComponent<AudioSource>().Play();

		GameObject.Find("btn_front").GetComponent<tk2dButton>().enabled=false;
		// A 0.01 s RotateTo acts as an instant snap of the button to -58.25 degrees.
		iTween.RotateTo(GameObject.Find("btn_front"),iTween.Hash("z",-58.25f,"easetype",iTween.EaseType.linear,"time",.01f));
		GameObject.Find("indicator3").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("onmachine_hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find("pump_hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find("papein_hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find("pump").GetComponent<Animator>().enabled = true;
		// With looptype loop, both gears keep turning by 10 degrees at speed 700 until their
		// tweens are stopped.
		iTween.RotateBy(GameObject.Find("grari_small"),iTween.Hash("z",-10.0f,"speed",700f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateBy(GameObject.Find("grarri_big"),iTween.Hash("z",-10.0f,"speed",700f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		check_paper = true;
		yield return new WaitForSeconds(5);
		GameObject.Find("machinemeter_hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find("meeter").GetComponent<Animator>().enabled = true;
		yield return new WaitForSeconds(1.3f);
		GameObject.Find("water1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("water2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("water3").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(1);
		GameObject.Find("indicator4").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("indicator4").GetComponent<Animator>().enabled=true;
		GameObject.Find("lock").GetComponent<tk2dButton>().enabled=true;
		
		
		
	}
	IEnumerator lock_function(){
		check_paper = false;
		GameObject.Find("Clik").GetComponent<AudioSource>().Play();
		GameObject.Find("indicator4").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("indicator4").GetComponent<Animator>().enabled=false;
		GameObject.Find("lock").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("lock").GetComponent<Animator>().enabled=true;
		GameObject.Find("lock_hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find("water4").GetComponent<ParticleSystem>().Play();

		// Draining to y = 0 takes 3 s; check_paper is cleared above, so Update no longer restarts
		// the ScaleTo to y = 1 that would replace it.
		iTween.ScaleTo(GameObject.Find("liquid_paper"),	iTween.Hash("x",1.0f,"y",0.0f,"easetype",iTween.EaseType.linear,"time",3f));
		yield return new WaitForSeconds(2);
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("next").GetComponent<SpriteRenderer>().enabled=true;
		// The pingpong loop makes next pulse between its current scale and 0.8 for as long as the
		// tween runs.
		iTween.ScaleTo(GameObject.Find("next"),	iTween.Hash("x",.8f,"y",.8f,"easetype",iTween.EaseType.linear,
		                                                   "looptype",iTween.LoopType.pingPong,"speed",3f));
		
		
		
	}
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
		// SceneNumber is a static field, and it is set before LoadLevel so the value survives the
		// switch to LoadingScene.
		LoadingScene.SceneNumber= 5;
		Application.LoadLevel("LoadingScene");
		
		
	}
}
