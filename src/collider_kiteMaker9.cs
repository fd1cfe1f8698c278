/*
 * Drives a three-kite crafting sequence from trigger hits. The same component sits on several
 * scene objects, and OnTriggerEnter picks its behaviour by the name of the object it is attached
 * to: the presser, the cutter, the cutter's collider, each kite shape, the glue nib and the dryer.
 * Each stage disables the colliders and Drag components it used, plays effects, moves objects with
 * iTween, and then enables the colliders that start the next stage, so which colliders are active
 * decides what can happen next. Dot-by-dot work is counted in per-instance int fields until a
 * fixed total is reached, and Update watches the dryer count and hands over to the press through
 * time_wait. The kite being built comes from GameManager.Instance.making_kite_select and from the
 * cutter-hit counters on Main's kite_making9 component; glue_btn, drayer_machine and
 * presser_machine switch machines on, and next_level leaves the scene.
 */
using UnityEngine;
using System.Collections;

public class collider_kiteMaker9 : MonoBehaviour 
{
	/// <summary>
	/// Counts glue dots the dryer has faded to zero. Only the drayer_machine branch increments it,
	/// and Update resets it to 0 once it reaches the selected kite's total.
	/// </summary>
	int drayer_count;
	/// <summary>
	/// Shared counter for every kite 1 cutting and gluing stage on this instance, and also for kite
	/// 2 glue dots. Each stage compares it with its own total and resets it to 0 on reaching that
	/// total, so two stages must not count on the same object at once.
	/// </summary>
	int kite1_dotcount;
	/// <summary>
	/// Dots cut for kite 2 on the Machine_Collider instance: 50, 41 and 46 for the shape, green and
	/// pink passes, reset to 0 after each.
	/// </summary>
	int kite2_dotcount;
	/// <summary>
	/// Kite 3 counter, used for the cutting passes (36, 52 and 30 dots) and for its 24 glue dots on
	/// the nib.
	/// </summary>
	int kite3_dotcount;
	/// <summary>
	/// Set to 1, 2 or 3 when the first piece is fitted onto kite 1, 2 or 3's shape.
	/// </summary>
	int enable_kite;
	void Start()
	{
		Debug.Log ("i m collider fun");
	}
	/// <summary>
	/// Unity runs this as a coroutine on each trigger entry, so one call can span several seconds
	/// of waits, and a new entry can start a second run while an earlier one is still waiting. To
	/// stop the same hit from firing again, most branches disable the colliders involved before
	/// their first yield. The outer chain chooses by this object's name, the inner one by the other
	/// collider's name or tag. Every GameObject.Find target must exist and be active, or the
	/// chained GetComponent call throws.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider col)
	{
		// Presser: each entry of a stick thins it and its partner stick by 0.1 alpha. Once both
		// are at or below zero the kite is finished and the Next button appears.
		if (transform.name == "presser_machine") 
		{
			if(col.gameObject.transform.name == "kite1_stick1")
			{
				GameObject.Find("pressing machine (1)").GetComponent<AudioSource>().Play();
				Debug.Log ("i am in presser");
				// The colour is rebuilt as white with the reduced alpha, so any tint on the stick
				// is lost. Starting from alpha 1 it takes roughly ten separate entries to reach
				// zero, because OnTriggerEnter fires once per entry, not once per frame.
				col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
				// The partner stick is set from stick1's new alpha minus a further 0.1, so it
				// always sits 0.1 lower. For example, when stick1 is at 0.3 the partner is at 0.2,
				// so by the time stick1 reaches zero the inner check passes as well.
				GameObject.Find("kite1_stick2").GetComponent<SpriteRenderer>().color = new Color(1,1,1,col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
				if(col.gameObject.GetComponent<SpriteRenderer>().color.a <=0)
				{
					if(GameObject.Find("kite1_stick2").GetComponent<SpriteRenderer>().color.a <=0)
					{
						GameObject.Find("pressing machine (1)").GetComponent<AudioSource>().Stop();
						GameObject.Find("shapkite").GetComponent<SpriteRenderer>().enabled = false;
						GameObject.Find("kite1_ready").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("other_m_indicator").GetComponent<SpriteRenderer>().enabled = false;
						// Both colliders and this object's Drag are removed before the yield, so
						// the finished press cannot trigger again while the presser slides back.
						col.gameObject.GetComponent<BoxCollider>().enabled = false;
						gameObject.GetComponent<BoxCollider>().enabled = false; 
						Destroy(gameObject.GetComponent<Drag>());
						// The presser returns to ref_presser_machine over 0.5 s, and the 1 s wait
						// lets it arrive before Next is shown.
						iTween.MoveTo(GameObject.Find("presser_machine"),iTween.Hash("position",GameObject.Find("ref_presser_machine").transform.position,"easetype",iTween.EaseType.linear,"time",0.5f));
						yield return new WaitForSeconds(1);
						GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
						GameObject.Find("next").GetComponent<SpriteRenderer>().enabled = true;
						// Next pulses in ping-pong between its scale and 0.8 until next_level
						// hides it.
						iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",0.8,"y",0.8,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"speed",3f));
					}
				}
			}
			else if(col.gameObject.transform.name == "k2Stick1")
			{
				// The kite 2 press follows the kite 1 steps with k2Stick2 as the partner, but
				// leaves shapkite alone and only reveals kite2_ready.
				Debug.Log ("i am in presser");
				GameObject.Find("pressing machine (1)").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
				GameObject.Find("k2Stick2").GetComponent<SpriteRenderer>().color = new Color(1,1,1,col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
				if(col.gameObject.GetComponent<SpriteRenderer>().color.a <=0)
				{
					if(GameObject.Find("k2Stick2").GetComponent<SpriteRenderer>().color.a <=0)
					{
						GameObject.Find("pressing machine (1)").GetComponent<AudioSource>().Stop();
						GameObject.Find("kite2_ready").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("other_m_indicator").GetComponent<SpriteRenderer>().enabled = false;
						col.gameObject.GetComponent<BoxCollider>().enabled = false;
						gameObject.GetComponent<BoxCollider>().enabled = false; 
						Destroy(gameObject.GetComponent<Drag>());
						iTween.MoveTo(GameObject.Find("presser_machine"),iTween.Hash("position",GameObject.Find("ref_presser_machine").transform.position,"easetype",iTween.EaseType.linear,"time",0.5f));
						yield return new WaitForSeconds(1);
						GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
						GameObject.Find("next").GetComponent<SpriteRenderer>().enabled = true;
						iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",0.8,"y",0.8,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"speed",3f));
					}
				}
			}
			else if(col.gameObject.transform.name == "k3_stick1")
			{
				// The kite 3 press uses the same steps with k3_stick2 as the partner and reveals
				// kite3_ready.
				Debug.Log ("i am in presser");
				GameObject.Find("pressing machine (1)").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
				GameObject.Find("k3_stick2").GetComponent<SpriteRenderer>().color = new Color(1,1,1,col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
				if(col.gameObject.GetComponent<SpriteRenderer>().color.a <=0)
				{
					if(GameObject.Find("k3_stick2").GetComponent<SpriteRenderer>().color.a <=0)
					{
						GameObject.Find("pressing machine (1)").GetComponent<AudioSource>().Stop();
						GameObject.Find("kite3_ready").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("other_m_indicator").GetComponent<SpriteRenderer>().enabled = false;
						col.gameObject.GetComponent<BoxCollider>().enabled = false;
						gameObject.GetComponent<BoxCollider>().enabled = false; 
						Destroy(gameObject.GetComponent<Drag>());
						iTween.MoveTo(GameObject.Find("presser_machine"),iTween.Hash("position",GameObject.Find("ref_presser_machine").transform.position,"easetype",iTween.EaseType.linear,"time",0.5f));
						yield return new WaitForSeconds(1);
						GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
						GameObject.Find("next").GetComponent<SpriteRenderer>().enabled = true;
						iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",0.8,"y",0.8,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"speed",3f));
					}
				}
			}
		}
		else if (transform.name == "cuttingMachine") 
		{
			// Cutter: a hit on Main starts the next cutting pass. The conditions are tested top to
			// bottom, so a kite 2 pass runs only while kite1_cutterhit is neither 1 nor 2, and a
			// kite 3 pass only while kite2_cutterhit is also outside 1 to 3.
			if(col.gameObject.transform.name == "Main")
			{
				// A kite1_cutterhit of 1 means the kite 1 outline pass. It is moved to 2 here so
				// that the next hit on Main runs the pieces pass instead.
				if(GameObject.Find("Main").GetComponent<kite_making9>().kite1_cutterhit == 1)
				{
					GameObject.Find("Main").GetComponent<kite_making9>().kite1_cutterhit = 2;
					GameObject.Find("cutter_indicator").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("machine_hit").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Clik").GetComponent<AudioSource>().Play();
					// Drag and both colliders are removed before the wait, so the cutter can be
					// neither dragged nor hit against Main again while it follows its path. The
					// Machine_Collider stage gives them back when the pass finishes.
					Destroy(gameObject.GetComponent<Drag>());
					gameObject.GetComponent<BoxCollider>().enabled = false;
					col.gameObject.GetComponent<BoxCollider>().enabled = false;
					yield return new WaitForSeconds(0.1f);
					// The cutter follows kite1_path for 10 s. Enabling Machine_Collider lets each
					// dot it passes be counted in the kite1_dot branch below, and the spring
					// animator starts with it.
					iTween.MoveTo(GameObject.Find("cuttingMachine"),iTween.Hash("path",iTweenPath.GetPath("kite1_path"),"easetype",iTween.EaseType.linear,"time",10));
					GameObject.Find("spring").GetComponent<Animator>().enabled = true;
					GameObject.Find("Machine_Collider").GetComponent<BoxCollider>().enabled = true;
				}
				else if(GameObject.Find("Main").GetComponent<kite_making9>().kite1_cutterhit == 2)
				{
					// Pieces pass: kite1_cutterhit stays at 2. The dots named dot (49) to dot (89)
					// are made hittable before the cutter runs kite1_pieces_path for 5 s, and the
					// kite1_pieces_dot branch chains the later pieces runs.
					GameObject.Find("cutter_indicator").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("machine_hit").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Clik").GetComponent<AudioSource>().Play();
					Destroy(gameObject.GetComponent<Drag>());
					gameObject.GetComponent<BoxCollider>().enabled = false;
					col.gameObject.GetComponent<BoxCollider>().enabled = false;
					yield return new WaitForSeconds(0.1f);
					for(int i=49;i<=89;i++)
					{
						GameObject.Find("dot ("+i+")").GetComponent<BoxCollider>().enabled = true;
					}
					iTween.MoveTo(GameObject.Find("cuttingMachine"),iTween.Hash("path",iTweenPath.GetPath("kite1_pieces_path"),"easetype",iTween.EaseType.linear,"time",5));
					GameObject.Find("spring").GetComponent<Animator>().enabled = true;
					GameObject.Find("Machine_Collider").GetComponent<BoxCollider>().enabled = true;
				}
				else if(GameObject.Find("Main").GetComponent<kite_making9>().kite2_cutterhit == 1)
				{
					// Kite 2 outline pass; kite2_cutterhit moves to 2 so the next hit runs the
					// green pass. Like the kite 1 outline pass, this one enables no dots.
					GameObject.Find("Main").GetComponent<kite_making9>().kite2_cutterhit = 2;
					GameObject.Find("cutter_indicator").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("machine_hit").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Clik").GetComponent<AudioSource>().Play();
					Destroy(gameObject.GetComponent<Drag>());
					gameObject.GetComponent<BoxCollider>().enabled = false;
					col.gameObject.GetComponent<BoxCollider>().enabled = false;
					yield return new WaitForSeconds(0.1f);
					iTween.MoveTo(GameObject.Find("cuttingMachine"),iTween.Hash("path",iTweenPath.GetPath("Kite2_shapepath"),"easetype",iTween.EaseType.linear,"time",10));
					GameObject.Find("spring").GetComponent<Animator>().enabled = true;
					GameObject.Find("Machine_Collider").GetComponent<BoxCollider>().enabled = true;
				}
				else if(GameObject.Find("Main").GetComponent<kite_making9>().kite2_cutterhit == 2)
				{
					// Green pass: the counter moves to 3 and k2Gdot (1) to (41) are armed, exactly
					// the 41 dots the kite2_Gdots branch waits for. Unlike the kite 1 branches,
					// Clik is not played here.
					GameObject.Find("Main").GetComponent<kite_making9>().kite2_cutterhit = 3;
					GameObject.Find("cutter_indicator").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("machine_hit").GetComponent<ParticleSystem>().Play();
					Destroy(gameObject.GetComponent<Drag>());
					gameObject.GetComponent<BoxCollider>().enabled = false;
					col.gameObject.GetComponent<BoxCollider>().enabled = false;
					for(int i=1;i<=41;i++)
					{
						GameObject.Find("k2Gdot ("+i+")").GetComponent<BoxCollider>().enabled = true;
					}
					yield return new WaitForSeconds(0.1f);
					iTween.MoveTo(GameObject.Find("cuttingMachine"),iTween.Hash("path",iTweenPath.GetPath("kite2_gpieces_Path"),"easetype",iTween.EaseType.linear,"time",10));
					GameObject.Find("spring").GetComponent<Animator>().enabled = true;
					GameObject.Find("Machine_Collider").GetComponent<BoxCollider>().enabled = true;
				}
				else if(GameObject.Find("Main").GetComponent<kite_making9>().kite2_cutterhit == 3)
				{
					// Pink pass: kite2_cutterhit stays at 3, and k2Pdot (1) to (46) are armed,
					// matching the 46 that kite2_Pdots counts.
					GameObject.Find("cutter_indicator").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("machine_hit").GetComponent<ParticleSystem>().Play();
					Destroy(gameObject.GetComponent<Drag>());
					gameObject.GetComponent<BoxCollider>().enabled = false;
					col.gameObject.GetComponent<BoxCollider>().enabled = false;
					for(int i=1;i<=46;i++)
					{
						GameObject.Find("k2Pdot ("+i+")").GetComponent<BoxCollider>().enabled = true;
					}
					yield return new WaitForSeconds(0.1f);
					iTween.MoveTo(GameObject.Find("cuttingMachine"),iTween.Hash("path",iTweenPath.GetPath("kite2Ppieces_path"),"easetype",iTween.EaseType.linear,"time",10));
					GameObject.Find("spring").GetComponent<Animator>().enabled = true;
					GameObject.Find("Machine_Collider").GetComponent<BoxCollider>().enabled = true;
				}
				else if(GameObject.Find("Main").GetComponent<kite_making9>().kite3_cutterhit == 1)
				{
					// Kite 3 shape pass, moving kite3_cutterhit to 2. The k3shapeDot names have no
					// space or brackets, and the 36 armed dots match the k3_pinkDots total.
					GameObject.Find("Main").GetComponent<kite_making9>().kite3_cutterhit = 2;
					GameObject.Find("cutter_indicator").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("machine_hit").GetComponent<ParticleSystem>().Play();
					Destroy(gameObject.GetComponent<Drag>());
					gameObject.GetComponent<BoxCollider>().enabled = false;
					col.gameObject.GetComponent<BoxCollider>().enabled = false;
					for(int i=1;i<=36;i++)
					{
						GameObject.Find("k3shapeDot"+i).GetComponent<BoxCollider>().enabled = true;
					}
					yield return new WaitForSeconds(0.1f);
					iTween.MoveTo(GameObject.Find("cuttingMachine"),iTween.Hash("path",iTweenPath.GetPath("k3_Shape_Path"),"easetype",iTween.EaseType.linear,"time",10));
					GameObject.Find("spring").GetComponent<Animator>().enabled = true;
					GameObject.Find("Machine_Collider").GetComponent<BoxCollider>().enabled = true;
				}
				else if(GameObject.Find("Main").GetComponent<kite_making9>().kite3_cutterhit == 2)
				{
					// Green pass for kite 3: 52 k3Gdot dots are armed, matching the k3_GrDOots
					// total of 52.
					GameObject.Find("Main").GetComponent<kite_making9>().kite3_cutterhit = 3;
					GameObject.Find("cutter_indicator").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("machine_hit").GetComponent<ParticleSystem>().Play();
					Destroy(gameObject.GetComponent<Drag>());
					gameObject.GetComponent<BoxCollider>().enabled = false;
					col.gameObject.GetComponent<BoxCollider>().enabled = false;
					for(int i=1;i<=52;i++)
					{
						GameObject.Find("k3Gdot ("+i+")").GetComponent<BoxCollider>().enabled = true;
					}
					yield return new WaitForSeconds(0.1f);
					iTween.MoveTo(GameObject.Find("cuttingMachine"),iTween.Hash("path",iTweenPath.GetPath("k3_Gshape_path"),"easetype",iTween.EaseType.linear,"time",10));
					GameObject.Find("spring").GetComponent<Animator>().enabled = true;
					GameObject.Find("Machine_Collider").GetComponent<BoxCollider>().enabled = true;
				}
				else if(GameObject.Find("Main").GetComponent<kite_making9>().kite3_cutterhit == 3)
				{
					// Orange pass: 30 k3OrDot dots are armed, matching k3_orng_Dots, and
					// kite3_cutterhit stays at 3.
					GameObject.Find("cutter_indicator").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("machine_hit").GetComponent<ParticleSystem>().Play();
					Destroy(gameObject.GetComponent<Drag>());
					gameObject.GetComponent<BoxCollider>().enabled = false;
					col.gameObject.GetComponent<BoxCollider>().enabled = false;
					for(int i=1;i<=30;i++)
					{
						GameObject.Find("k3OrDot ("+i+")").GetComponent<BoxCollider>().enabled = true;
					}
					yield return new WaitForSeconds(0.1f);
					iTween.MoveTo(GameObject.Find("cuttingMachine"),iTween.Hash("path",iTweenPath.GetPath("k3_Or_path"),"easetype",iTween.EaseType.linear,"time",10));
					GameObject.Find("spring").GetComponent<Animator>().enabled = true;
					GameObject.Find("Machine_Collider").GetComponent<BoxCollider>().enabled = true;
				}				
			}
		}
		else if (transform.name == "Machine_Collider") 
		{
			// Machine_Collider travels with the cutter. Each dot it enters shows its sprite, loses
			// its collider so it is counted only once, and adds one to the kite's counter. The
			// check is an exact equality, so the total must be reached one step at a time from 0.
			if(col.gameObject.tag == "kite1_dot")
			{
				GameObject.Find("cutter (1)").GetComponent<AudioSource>().Play();
				kite1_dotcount = kite1_dotcount +1;
				col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				// The outline is done at 46 dots. The counter resets, counting stops, and the
				// cutter parks at (-3.95, -0.052). The cut shape then moves to ref_shapkite1 under
				// Kite1, the orange paper leaves upwards, and the green sheet and paper slide in
				// for the next pass.
				if(kite1_dotcount == 46)
				{
					GameObject.Find("cutter (1)").GetComponent<AudioSource>().Stop();
					kite1_dotcount = 0;
					GameObject.Find("Machine_Collider").GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("orange_sheet").GetComponent<SpriteRenderer>().enabled = false;
					// Each finished pass parks the cutter at x -3.95, except the last pass of each
					// kite, which uses -6.34 or -6.9.
					iTween.MoveTo(GameObject.Find("cuttingMachine"),iTween.Hash("x",-3.95f,"y",-0.052f,"easetype",iTween.EaseType.linear,"time",0.5f));
					yield return new WaitForSeconds(0.6f);
					iTween.MoveTo(GameObject.Find("shapkite"),iTween.Hash("position",GameObject.Find("ref_shapkite1").transform.position,"easetype",iTween.EaseType.linear,"time",1));
					GameObject.Find("shapkite").transform.parent = GameObject.Find ("Kite1").transform;
					iTween.MoveTo(GameObject.Find("orange_piece"),iTween.Hash("x",0,"y",6.89f,"time",0.5f,"easetype",iTween.EaseType.linear));
					iTween.MoveTo(GameObject.Find("orange_sheet"),iTween.Hash("x",0.0f,"y",6.85f,"time",0.5f,"easetype",iTween.EaseType.linear));
					yield return new WaitForSeconds(0.5f);
					GameObject.Find("green_sheet").GetComponent<SpriteRenderer>().enabled = true;
					iTween.MoveTo(GameObject.Find("green_sheet"),iTween.Hash("position",GameObject.Find("ref_white_sheet").transform.position,"easetype",iTween.EaseType.linear,"time",0.5f));
					iTween.MoveTo(GameObject.Find("paper_green"),iTween.Hash("position",GameObject.Find("ref_paper_green").transform.position,"easetype",iTween.EaseType.linear,"time",0.5f));
					yield return new WaitForSeconds(0.5f);
					// Gives back what the cutter's hit on Main removed (Main's collider, plus a
					// fresh Drag and the collider on the cutter), so the player can start the next
					// pass.
					GameObject.Find("cutter_indicator").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("Main").GetComponent<BoxCollider>().enabled = true;
					GameObject.Find ("cuttingMachine").AddComponent<Drag>();
					GameObject.Find ("cuttingMachine").GetComponent<BoxCollider>().enabled = true;
				}
			}
			else if(col.gameObject.tag == "kite1_pieces_dot")
			{
				GameObject.Find("cutter (1)").GetComponent<AudioSource>().Play();
				kite1_dotcount = kite1_dotcount +1;
				col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				// The first pieces run ends at 40. Machine_Collider stays enabled, and dot (23) to
				// dot (48), 26 dots, are armed before the cutter continues on kite1_pieces_path2.
				if(kite1_dotcount == 40)
				{
					GameObject.Find("cutter (1)").GetComponent<AudioSource>().Stop();
					Debug.Log(kite1_dotcount);
					kite1_dotcount = 0;
					for(int i=23;i<=48;i++)
					{
						GameObject.Find("dot ("+i+")").GetComponent<BoxCollider>().enabled = true;
					}
					iTween.MoveTo(GameObject.Find("cuttingMachine"),iTween.Hash("path",iTweenPath.GetPath("kite1_pieces_path2"),"easetype",iTween.EaseType.linear,"time",5f));
				}
			}
			else if(col.gameObject.tag == "kite1_pieces_dot2")
			{
				GameObject.Find("cutter (1)").GetComponent<AudioSource>().Play();
				kite1_dotcount = kite1_dotcount +1;
				col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				// The second run ends at 26, matching the 26 dots just armed. The unnumbered dot
				// and dot (1) to dot (22) are then armed for kite1_pieces_path3.
				if(kite1_dotcount == 26)
				{
					GameObject.Find("cutter (1)").GetComponent<AudioSource>().Stop();
					Debug.Log(kite1_dotcount);
					kite1_dotcount = 0;
					GameObject.Find("dot").GetComponent<BoxCollider>().enabled = true;
					for(int i=1;i<=22;i++)
					{
						GameObject.Find("dot ("+i+")").GetComponent<BoxCollider>().enabled = true;
					}
					iTween.MoveTo(GameObject.Find("cuttingMachine"),iTween.Hash("path",iTweenPath.GetPath("kite1_pieces_path3"),"easetype",iTween.EaseType.linear,"time",5f));
				}
				
			}
			else if(col.gameObject.tag == "kite1_pieces_dot3")
			{
				GameObject.Find("cutter (1)").GetComponent<AudioSource>().Play();
				kite1_dotcount = kite1_dotcount +1;
				col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				// The last kite 1 cut ends at 24. The four pieces 1picec1 to 1picec4 move to their
				// r1picec targets, the green paper leaves, and the camera pans to x 9.56 for
				// assembly.
				if(kite1_dotcount == 24)
				{
					GameObject.Find("cutter (1)").GetComponent<AudioSource>().Stop();
					Debug.Log(kite1_dotcount);
					kite1_dotcount = 0;
					GameObject.Find("Machine_Collider").GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("green_sheet").GetComponent<SpriteRenderer>().enabled = false;
					iTween.MoveTo(GameObject.Find("cuttingMachine"),iTween.Hash("x",-6.34f,"y",-0.052f,"easetype",iTween.EaseType.linear,"time",0.5f));
					yield return new WaitForSeconds(0.6f);
					for(int i=1;i<=4;i++)
					{
						iTween.MoveTo(GameObject.Find("1picec"+i),iTween.Hash("position",GameObject.Find("r1picec"+i+" (1)").transform.position,"easetype",iTween.EaseType.linear,"time",1f));
					}
					for(int i=1;i<=4;i++)
					{
						GameObject.Find("1picec"+i).transform.parent = GameObject.Find("shapkite").transform;
					}
					yield return new WaitForSeconds(0.1f);
					iTween.MoveTo(GameObject.Find("paper_green"),iTween.Hash("x",0,"y",6.89f,"time",0.5f,"easetype",iTween.EaseType.linear));
					iTween.MoveTo(GameObject.Find("green_sheet"),iTween.Hash("x",0.0f,"y",6.85f,"time",0.5f,"easetype",iTween.EaseType.linear));
					yield return new WaitForSeconds(0.5f);
					iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",9.56f,"y",0.0f,"time",0.5f,"easetype",iTween.EaseType.linear));
					yield return new WaitForSeconds(0.5f);
					// Only 1picec4 and shapkite get colliders, so fitting is done by dropping
					// 1picec4 on shapkite.
					GameObject.Find("1picec4").GetComponent<BoxCollider>().enabled = true;
					GameObject.Find("shapkite").GetComponent<BoxCollider>().enabled = true;
					// The pieces were parented to shapkite above. Now 1picec1 to 1picec3 become
					// children of 1picec4, so dragging 1picec4 moves all four together.
					for(int i=1;i<=3;i++)
					{
						GameObject.Find("1picec"+i).transform.parent = GameObject.Find("1picec4").transform;
					}
					GameObject.Find ("pieces_indicator").GetComponent<SpriteRenderer>().enabled = true;
				}
			}
			else if(col.gameObject.tag == "kite2_shape_dots")
			{
				GameObject.Find("cutter (1)").GetComponent<AudioSource>().Play();
				kite2_dotcount = kite2_dotcount +1;
				col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				// The kite 2 outline ends at 50 dots. kite_shape moves to ref_kite_shape under
				// Kite2, the red paper leaves, and k2green_paper slides to the origin; the cutter
				// is then handed back as in the kite 1 outline.
				if(kite2_dotcount == 50)
				{
					GameObject.Find("cutter (1)").GetComponent<AudioSource>().Stop();
					kite2_dotcount = 0;
					GameObject.Find("Machine_Collider").GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("red_sheet").GetComponent<SpriteRenderer>().enabled = false;
					iTween.MoveTo(GameObject.Find("cuttingMachine"),iTween.Hash("x",-3.95f,"y",-0.052f,"easetype",iTween.EaseType.linear,"time",0.5f));
					yield return new WaitForSeconds(0.6f);
					iTween.MoveTo(GameObject.Find("kite_shape"),iTween.Hash("position",GameObject.Find("ref_kite_shape").transform.position,"easetype",iTween.EaseType.linear,"time",1));
					GameObject.Find("kite_shape").transform.parent = GameObject.Find ("Kite2").transform;
					yield return new WaitForSeconds(0.1f);
					iTween.MoveTo(GameObject.Find("red_paper"),iTween.Hash("x",0,"y",6.89f,"time",0.5f,"easetype",iTween.EaseType.linear));
					iTween.MoveTo(GameObject.Find("red_sheet"),iTween.Hash("x",0.0f,"y",6.85f,"time",0.5f,"easetype",iTween.EaseType.linear));
					yield return new WaitForSeconds(0.5f);
					iTween.MoveTo(GameObject.Find("k2green_paper"),iTween.Hash("x",0f,"y",0f,"easetype",iTween.EaseType.linear,"time",0.5f));
					yield return new WaitForSeconds(0.5f);
					GameObject.Find("cutter_indicator").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("Main").GetComponent<BoxCollider>().enabled = true;
					GameObject.Find ("cuttingMachine").AddComponent<Drag>();
					GameObject.Find ("cuttingMachine").GetComponent<BoxCollider>().enabled = true;
				}
			}
			else if(col.gameObject.tag == "kite2_Gdots")
			{
				GameObject.Find("cutter (1)").GetComponent<AudioSource>().Play();
				kite2_dotcount = kite2_dotcount +1;
				col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				// At 41 green dots, right_piece and left_piece go to their refG...1 spots under
				// kite_shape. The green paper leaves, the pink paper comes in, and the cutter is
				// re-armed.
				if(kite2_dotcount == 41)
				{
					GameObject.Find("cutter (1)").GetComponent<AudioSource>().Stop();
					kite2_dotcount = 0;
					GameObject.Find("Machine_Collider").GetComponent<BoxCollider>().enabled = false;
					iTween.MoveTo(GameObject.Find("cuttingMachine"),iTween.Hash("x",-3.95f,"y",-0.052f,"easetype",iTween.EaseType.linear,"time",0.5f));
					yield return new WaitForSeconds(0.6f);
					iTween.MoveTo(GameObject.Find("right_piece"),iTween.Hash("position",GameObject.Find("refGright_piece1").transform.position,"easetype",iTween.EaseType.linear,"time",1f));
					iTween.MoveTo(GameObject.Find("left_piece"),iTween.Hash("position",GameObject.Find("refGleft_piece1").transform.position,"easetype",iTween.EaseType.linear,"time",1f));	
					GameObject.Find("right_piece").transform.parent = GameObject.Find("kite_shape").transform;
					GameObject.Find("left_piece").transform.parent = GameObject.Find("kite_shape").transform;
					yield return new WaitForSeconds(0.1f);
					iTween.MoveTo(GameObject.Find("k2green_paper"),iTween.Hash("x",0,"y",6.85f,"time",0.5f,"easetype",iTween.EaseType.linear));
					yield return new WaitForSeconds(0.5f);
					iTween.MoveTo(GameObject.Find("k2pink_paper"),iTween.Hash("x",0.0f,"y",0.0f,"easetype",iTween.EaseType.linear,"time",0.5f));
					yield return new WaitForSeconds(0.5f);
					GameObject.Find("cutter_indicator").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("Main").GetComponent<BoxCollider>().enabled = true;
					GameObject.Find ("cuttingMachine").AddComponent<Drag>();
					GameObject.Find ("cuttingMachine").GetComponent<BoxCollider>().enabled = true;
				}
			}
			else if(col.gameObject.tag == "kite2_Pdots")
			{
				GameObject.Find("cutter (1)").GetComponent<AudioSource>().Play();
				kite2_dotcount = kite2_dotcount +1;
				col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				// 46 pink dots finish kite 2 cutting. The cutter parks further left at -6.9, the
				// pink pieces join kite_shape, and the camera pans. right_piece and kite_shape
				// then get colliders, so assembly starts with right_piece.
				if(kite2_dotcount == 46)
				{
					GameObject.Find("cutter (1)").GetComponent<AudioSource>().Stop();
					kite2_dotcount = 0;
					GameObject.Find("Machine_Collider").GetComponent<BoxCollider>().enabled = false;
					iTween.MoveTo(GameObject.Find("cuttingMachine"),iTween.Hash("x",-6.9f,"y",-0.052f,"easetype",iTween.EaseType.linear,"time",0.5f));
					yield return new WaitForSeconds(0.6f);
					iTween.MoveTo(GameObject.Find("k2Ppiece_right"),iTween.Hash("position",GameObject.Find("ref_k2Ppiece_right1").transform.position,"easetype",iTween.EaseType.linear,"time",1f));
					iTween.MoveTo(GameObject.Find("k2Ppiece_left"),iTween.Hash("position",GameObject.Find("ref_k2Ppiece_left1").transform.position,"easetype",iTween.EaseType.linear,"time",1f));	
					GameObject.Find("k2Ppiece_right").transform.parent = GameObject.Find("kite_shape").transform;
					GameObject.Find("k2Ppiece_left").transform.parent = GameObject.Find("kite_shape").transform;
					yield return new WaitForSeconds(0.1f);
					iTween.MoveTo(GameObject.Find("k2pink_paper"),iTween.Hash("x",0,"y",6.85f,"time",0.5f,"easetype",iTween.EaseType.linear));
					yield return new WaitForSeconds(0.5f);
					iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",9.56f,"y",0.0f,"time",0.5f,"easetype",iTween.EaseType.linear));
					yield return new WaitForSeconds(0.5f);
					GameObject.Find ("pieces_indicator").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find ("right_piece").GetComponent<BoxCollider>().enabled = true;
					GameObject.Find ("kite_shape").GetComponent<BoxCollider>().enabled = true;					
				}
			}
			else if(col.gameObject.tag == "k3_pinkDots")
			{
				GameObject.Find("cutter (1)").GetComponent<AudioSource>().Play();
				kite3_dotcount = kite3_dotcount +1;
				col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				// At 36 pink-shape dots, k3pink_shape is parented to Kite3 before it moves, the
				// pink paper leaves to y 7.24 and the green paper drops to y 0.
				if(kite3_dotcount == 36)
				{
					GameObject.Find("cutter (1)").GetComponent<AudioSource>().Stop();
					kite3_dotcount = 0;
					GameObject.Find("Machine_Collider").GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("k3pink_shape").transform.parent = GameObject.Find("Kite3").transform;
					iTween.MoveTo(GameObject.Find("cuttingMachine"),iTween.Hash("x",-3.95f,"y",-0.052f,"easetype",iTween.EaseType.linear,"time",0.5f));
					yield return new WaitForSeconds(0.6f);
					iTween.MoveTo(GameObject.Find("k3pink_shape"),iTween.Hash("position",GameObject.Find("ref_k3pink_shape").transform.position,"easetype",iTween.EaseType.linear,"time",0.5f));
					iTween.MoveTo(GameObject.Find("k3pink_paper"),iTween.Hash("y",7.24f,"easetype",iTween.EaseType.linear,"time",0.5f));
					yield return new WaitForSeconds(0.5f);
					iTween.MoveTo(GameObject.Find("k3green_paper"),iTween.Hash("y",0.0f,"easetype",iTween.EaseType.linear,"time",0.5f));
					yield return new WaitForSeconds(0.5f);
					GameObject.Find("cutter_indicator").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("Main").GetComponent<BoxCollider>().enabled = true;
					GameObject.Find ("cuttingMachine").AddComponent<Drag>();
					GameObject.Find ("cuttingMachine").GetComponent<BoxCollider>().enabled = true;
				}
			}
			else if(col.gameObject.tag == "k3_GrDOots")
			{
				GameObject.Find("cutter (1)").GetComponent<AudioSource>().Play();
				kite3_dotcount = kite3_dotcount +1;
				col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				// At 52 green dots the back sheet hides, k3_greenpieces join k3pink_shape, and the
				// orange paper comes in.
				if(kite3_dotcount == 52)
				{
					GameObject.Find("cutter (1)").GetComponent<AudioSource>().Stop();
					GameObject.Find("k3back_sheet").GetComponent<SpriteRenderer>().enabled = false;
					kite3_dotcount = 0;
					GameObject.Find("Machine_Collider").GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("k3_greenpieces").transform.parent = GameObject.Find("k3pink_shape").transform;
					iTween.MoveTo(GameObject.Find("cuttingMachine"),iTween.Hash("x",-3.95f,"y",-0.052f,"easetype",iTween.EaseType.linear,"time",0.5f));
					yield return new WaitForSeconds(0.6f);
					iTween.MoveTo(GameObject.Find("k3_greenpieces"),iTween.Hash("position",GameObject.Find("ref_k3_greenpieces").transform.position,"easetype",iTween.EaseType.linear,"time",0.5f));
					iTween.MoveTo(GameObject.Find("k3green_paper"),iTween.Hash("y",7.23f,"easetype",iTween.EaseType.linear,"time",0.5f));
					yield return new WaitForSeconds(0.5f);
					iTween.MoveTo(GameObject.Find("k3orange_paper"),iTween.Hash("y",0.0f,"easetype",iTween.EaseType.linear,"time",0.5f));
					yield return new WaitForSeconds(0.5f);
					GameObject.Find("cutter_indicator").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("Main").GetComponent<BoxCollider>().enabled = true;
					GameObject.Find ("cuttingMachine").AddComponent<Drag>();
					GameObject.Find ("cuttingMachine").GetComponent<BoxCollider>().enabled = true;
				}
			}
			else if(col.gameObject.tag == "k3_orng_Dots")
			{				
				GameObject.Find("cutter (1)").GetComponent<AudioSource>().Play();
				kite3_dotcount = kite3_dotcount +1;
				col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				// 30 orange dots end kite 3 cutting. k3_Orpiece2 hangs under k3_Orpiece1 so one
				// drag moves both, and assembly starts with k3_greenpieces against k3pink_shape.
				if(kite3_dotcount == 30)
				{
					GameObject.Find("cutter (1)").GetComponent<AudioSource>().Stop();
					kite3_dotcount = 0;
					GameObject.Find("Machine_Collider").GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("k3_Orpiece1").transform.parent = GameObject.Find("k3pink_shape").transform;
					GameObject.Find("k3_Orpiece2").transform.parent = GameObject.Find("k3_Orpiece1").transform;
					iTween.MoveTo(GameObject.Find("cuttingMachine"),iTween.Hash("x",-6.9f,"y",-0.052f,"easetype",iTween.EaseType.linear,"time",0.5f));
					yield return new WaitForSeconds(0.6f);
					iTween.MoveTo(GameObject.Find("k3_Orpiece1"),iTween.Hash("position",GameObject.Find("ref_k3_Orpiece1").transform.position,"easetype",iTween.EaseType.linear,"time",0.5f));
					iTween.MoveTo(GameObject.Find("k3orange_paper"),iTween.Hash("y",7.21f,"easetype",iTween.EaseType.linear,"time",0.5f));
					yield return new WaitForSeconds(0.5f);
					iTween.MoveTo(GameObject.Find ("tk2dCamera"),iTween.Hash("x",9.56f,"y",0.0f,"time",0.5f,"easetype",iTween.EaseType.linear));
					yield return new WaitForSeconds(0.5f);
					GameObject.Find ("pieces_indicator").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find ("k3_greenpieces").GetComponent<BoxCollider>().enabled = true;
					GameObject.Find ("k3pink_shape").GetComponent<BoxCollider>().enabled = true;
				}
			}
		}
		else if (transform.name == "shapkite") 
		{
			// 1picec4 dropped on shapkite: each piece moves to its r1picec target, without the "
			// (1)" suffix used after cutting. The nib then comes in to x 13.34, and on_btn plus
			// the 24 glue dots 1gule (1) to (24) are armed for glue_btn.
			if(col.gameObject.transform.name == "1picec4")
			{
				enable_kite = 1;
				GameObject.Find ("pieces_indicator").GetComponent<SpriteRenderer>().enabled = false;
				Destroy(col.gameObject.GetComponent<Drag>());
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("pieces_hit").GetComponent<ParticleSystem>().Play();
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				for(int i=1;i<=4;i++)
				{
					iTween.MoveTo(GameObject.Find("1picec"+i),iTween.Hash("position",GameObject.Find("r1picec"+i).transform.position,"easetype",iTween.EaseType.linear,"time",0.5f));
				}
				yield return new WaitForSeconds(0.5f);				
				iTween.MoveTo(GameObject.Find("nib"),iTween.Hash("x",13.34f,"y",0.323f,"easetype",iTween.EaseType.linear,"time",0.5f));
				yield return new WaitForSeconds(0.5f);
				GameObject.Find("on_btn").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("other_m_indicator").GetComponent<SpriteRenderer>().enabled = true;
				for(int i=1;i<=24;i++)
				{
					GameObject.Find("1gule ("+i+")").GetComponent<BoxCollider>().enabled = true;
				}
			}
			else if(col.gameObject.transform.name == "kite1_stick1")
			{
				// A glued stick dropped on the shape snaps to ref_kite1_stick1, the dryer comes
				// in, and dry_button is enabled. The 24 glue dots are armed again because the nib
				// branch disabled each one as it counted it.
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				GameObject.Find("kite1_stick1").GetComponent<BoxCollider>().enabled = false;
				gameObject.GetComponent<BoxCollider>().enabled = false;
				Destroy(col.gameObject.GetComponent<Drag>());
				GameObject.Find ("other_m_indicator").GetComponent<SpriteRenderer>().enabled = false;
				iTween.MoveTo(GameObject.Find("kite1_stick1"),iTween.Hash("position",GameObject.Find("ref_kite1_stick1").transform.position,"easetype",iTween.EaseType.linear,"time",0.5f));
				yield return new WaitForSeconds(0.5f);
				iTween.MoveTo (GameObject.Find("drayer_machine"),iTween.Hash("x",12.81f,"y",0.6f,"easetype",iTween.EaseType.linear,"time",0.5f));
				yield return new WaitForSeconds(0.6f);
				GameObject.Find("dry_button").GetComponent<tk2dButton>().enabled = true;
				for(int i=1;i<=24;i++)
				{
					GameObject.Find("1gule ("+i+")").GetComponent<BoxCollider>().enabled = true;
				}
			}
		}
		else if (transform.name == "kite_shape") 
		{
			if(col.gameObject.transform.name == "right_piece")
			{
				// Kite 2 assembly has a fixed order (right_piece, left_piece, k2Ppiece_right,
				// k2Ppiece_left) because each piece's collider is enabled only after the previous
				// piece has snapped into place.
				enable_kite = 2;
				GameObject.Find("pieces_hit").GetComponent<ParticleSystem>().Play();
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				Destroy(col.gameObject.GetComponent<Drag>());
				iTween.MoveTo(GameObject.Find("right_piece"),iTween.Hash("position",GameObject.Find("refGright_piece").transform.position,"easetype",iTween.EaseType.linear,"time",0.5f));
				yield return new WaitForSeconds(0.6f);
				GameObject.Find("left_piece").GetComponent<BoxCollider>().enabled = true;
			}
			else if(col.gameObject.transform.name == "left_piece")
			{
				GameObject.Find("pieces_hit").GetComponent<ParticleSystem>().Play();
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				Destroy(col.gameObject.GetComponent<Drag>());
				iTween.MoveTo(GameObject.Find("left_piece"),iTween.Hash("position",GameObject.Find("refGleft_piece").transform.position,"easetype",iTween.EaseType.linear,"time",0.5f));
				yield return new WaitForSeconds(0.6f);
				GameObject.Find("k2Ppiece_right").GetComponent<BoxCollider>().enabled = true;
				// The pink pieces are drawn at sorting order 4 while being placed and go back to 3
				// when the last one lands.
				GameObject.Find("k2Ppiece_right").GetComponent<SpriteRenderer>().sortingOrder = 4;
				GameObject.Find("k2Ppiece_left").GetComponent<SpriteRenderer>().sortingOrder = 4;
			}
			else if(col.gameObject.transform.name == "k2Ppiece_right")
			{
				GameObject.Find("pieces_hit").GetComponent<ParticleSystem>().Play();
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				Destroy(col.gameObject.GetComponent<Drag>());
				iTween.MoveTo(GameObject.Find("k2Ppiece_right"),iTween.Hash("position",GameObject.Find("ref_k2Ppiece_right").transform.position,"easetype",iTween.EaseType.linear,"time",0.5f));
				yield return new WaitForSeconds(0.6f);
				GameObject.Find("k2Ppiece_left").GetComponent<BoxCollider>().enabled = true;
			}
			else if(col.gameObject.transform.name == "k2Ppiece_left")
			{
				GameObject.Find("pieces_hit").GetComponent<ParticleSystem>().Play();
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				Destroy(col.gameObject.GetComponent<Drag>());
				iTween.MoveTo(GameObject.Find("k2Ppiece_left"),iTween.Hash("position",GameObject.Find("ref_k2Ppiece_left").transform.position,"easetype",iTween.EaseType.linear,"time",0.5f));
				yield return new WaitForSeconds(0.6f);
				// kite_shape's collider is off while the nib moves and on again afterwards, ready
				// for the k2Stick1 drop.
				GameObject.Find("kite_shape").GetComponent<BoxCollider>().enabled = false;
				iTween.MoveTo(GameObject.Find("nib"),iTween.Hash("x",13.34f,"y",0.323f,"easetype",iTween.EaseType.linear,"time",0.5f));
				yield return new WaitForSeconds(0.5f);
				GameObject.Find("on_btn").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("other_m_indicator").GetComponent<SpriteRenderer>().enabled = true;
				// Arms the 26 glue dots k2Glue (1) to (26), matching the nib's k2_gluedot total.
				for(int i=1;i<=26;i++)
				{
					GameObject.Find("k2Glue ("+i+")").GetComponent<BoxCollider>().enabled = true;
				}
				GameObject.Find("kite_shape").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("k2Ppiece_right").GetComponent<SpriteRenderer>().sortingOrder = 3;
				GameObject.Find("k2Ppiece_left").GetComponent<SpriteRenderer>().sortingOrder = 3;
				GameObject.Find ("pieces_indicator").GetComponent<SpriteRenderer>().enabled = false;
			}
			else if(col.gameObject.transform.name == "k2Stick1")
			{
				// The same stick step as kite 1, using k2Stick1, ref_k2Stick1 and the 26 k2Glue
				// dots.
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				GameObject.Find("k2Stick1").GetComponent<BoxCollider>().enabled = false;
				gameObject.GetComponent<BoxCollider>().enabled = false;
				Destroy(col.gameObject.GetComponent<Drag>());
				GameObject.Find ("other_m_indicator").GetComponent<SpriteRenderer>().enabled = false;
				iTween.MoveTo(GameObject.Find("k2Stick1"),iTween.Hash("position",GameObject.Find("ref_k2Stick1").transform.position,"easetype",iTween.EaseType.linear,"time",0.5f));
				yield return new WaitForSeconds(0.5f);
				iTween.MoveTo (GameObject.Find("drayer_machine"),iTween.Hash("x",12.81f,"y",0.6f,"easetype",iTween.EaseType.linear,"time",0.5f));
				yield return new WaitForSeconds(0.6f);
				GameObject.Find("dry_button").GetComponent<tk2dButton>().enabled = true;
				for(int i=1;i<=26;i++)
				{
					GameObject.Find("k2Glue ("+i+")").GetComponent<BoxCollider>().enabled = true;
				}
			}
		}
		else if (transform.name == "k3pink_shape") 
		{
			// transform.transform is the same Transform, so this compares the other object's name.
			// Kite 3 assembly order is k3_greenpieces first, then k3_Orpiece1, which is armed only
			// after the green pieces snap.
			if(col.gameObject.transform.transform.name == "k3_greenpieces")
			{
				enable_kite = 3;
				GameObject.Find("pieces_hit").GetComponent<ParticleSystem>().Play();
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				Destroy(col.gameObject.GetComponent<Drag>());
				iTween.MoveTo(GameObject.Find("k3_greenpieces"),iTween.Hash("position",GameObject.Find("ref_k3_greenpieces_on").transform.position,"easetype",iTween.EaseType.linear,"time",0.5f));
				yield return new WaitForSeconds(0.5f);
				GameObject.Find("k3_Orpiece1").GetComponent<BoxCollider>().enabled = true;
			}
			else if(col.gameObject.transform.transform.name == "k3_Orpiece1")
			{
				// The orange piece completes kite 3 assembly. The nib then comes in, and on_btn
				// and the 24 k3Glue dots are armed as for kite 1.
				GameObject.Find("pieces_hit").GetComponent<ParticleSystem>().Play();
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				Destroy(col.gameObject.GetComponent<Drag>());
				iTween.MoveTo(GameObject.Find("k3_Orpiece1"),iTween.Hash("position",GameObject.Find("ref_k3_Orpiece1_on").transform.position,"easetype",iTween.EaseType.linear,"time",0.5f));
				yield return new WaitForSeconds(0.5f);
				GameObject.Find ("pieces_indicator").GetComponent<SpriteRenderer>().enabled = false;
				iTween.MoveTo(GameObject.Find("nib"),iTween.Hash("x",13.34f,"y",0.323f,"easetype",iTween.EaseType.linear,"time",0.5f));
				yield return new WaitForSeconds(0.5f);
				GameObject.Find("on_btn").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("other_m_indicator").GetComponent<SpriteRenderer>().enabled = true;
				for(int i=1;i<=24;i++)
				{
					GameObject.Find("k3Glue ("+i+")").GetComponent<BoxCollider>().enabled = true;
				}
			}
			else if(col.gameObject.transform.name == "k3_stick1")
			{
				// The same stick step as kite 1, using k3_stick1 and the 24 k3Glue dots.
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				GameObject.Find("k3_stick1").GetComponent<BoxCollider>().enabled = false;
				gameObject.GetComponent<BoxCollider>().enabled = false;
				Destroy(col.gameObject.GetComponent<Drag>());
				GameObject.Find ("other_m_indicator").GetComponent<SpriteRenderer>().enabled = false;
				iTween.MoveTo(GameObject.Find("k3_stick1"),iTween.Hash("position",GameObject.Find("ref_k3_stick1").transform.position,"easetype",iTween.EaseType.linear,"time",0.5f));
				yield return new WaitForSeconds(0.5f);
				iTween.MoveTo (GameObject.Find("drayer_machine"),iTween.Hash("x",12.81f,"y",0.6f,"easetype",iTween.EaseType.linear,"time",0.5f));
				yield return new WaitForSeconds(0.6f);
				GameObject.Find("dry_button").GetComponent<tk2dButton>().enabled = true;
				for(int i=1;i<=24;i++)
				{
					GameObject.Find("k3Glue ("+i+")").GetComponent<BoxCollider>().enabled = true;
				}
			}
		}
		else if(transform.name == "nib")//Glue-------------------------------------------------
		{
			// Nib: while glue_btn runs the nib along its path, each glue dot it enters shows and
			// is disabled so it is counted only once. At the total, the nib leaves to x 16.13 and
			// the stick comes to (13.85, 0.05) with its collider on, ready to be dropped on the
			// shape.
			if(col.gameObject.transform.tag == "kite1_gluedot")
			{
				GameObject.Find ("glue (1)").GetComponent<AudioSource>().Play();
				kite1_dotcount = kite1_dotcount + 1;
				col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				if(kite1_dotcount == 24)
				{
					GameObject.Find ("glue (1)").GetComponent<AudioSource>().Stop();
					GameObject.Find ("other_m_indicator").GetComponent<SpriteRenderer>().enabled = false;
					kite1_dotcount = 0;
					iTween.MoveTo(GameObject.Find("nib"),iTween.Hash("x",16.13f,"y",0.323f,"easetype",iTween.EaseType.linear,"time",0.5f));
					yield return new WaitForSeconds(0.5f);
					iTween.MoveTo(GameObject.Find("kite1_stick1"),iTween.Hash("x",13.85f,"y",0.05f,"easetype",iTween.EaseType.linear,"time",0.5f));
					yield return new WaitForSeconds(0.5f);
					GameObject.Find("other_m_indicator").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("kite1_stick1").GetComponent<BoxCollider>().enabled = true;
				}
			}
			else if(col.gameObject.transform.tag == "k2_gluedot")
			{
				GameObject.Find ("glue (1)").GetComponent<AudioSource>().Play();
				// Kite 2 glue dots are tallied in kite1_dotcount. The stage ends at 26, the number
				// of k2Glue dots armed.
				kite1_dotcount = kite1_dotcount + 1;
				col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				if(kite1_dotcount == 26)
				{
					GameObject.Find ("glue (1)").GetComponent<AudioSource>().Stop();
					GameObject.Find ("other_m_indicator").GetComponent<SpriteRenderer>().enabled = false;
					kite1_dotcount = 0;
					iTween.MoveTo(GameObject.Find("nib"),iTween.Hash("x",16.13f,"y",0.323f,"easetype",iTween.EaseType.linear,"time",0.5f));
					yield return new WaitForSeconds(0.5f);
					iTween.MoveTo(GameObject.Find("k2Stick1"),iTween.Hash("x",13.85f,"y",0.05f,"easetype",iTween.EaseType.linear,"time",0.5f));
					yield return new WaitForSeconds(0.5f);
					GameObject.Find("other_m_indicator").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("k2Stick1").GetComponent<BoxCollider>().enabled = true;
				}
			}
			else if(col.gameObject.transform.tag == "k3_gluedot")
			{
				GameObject.Find ("glue (1)").GetComponent<AudioSource>().Play();
				kite3_dotcount = kite3_dotcount + 1;
				col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				if(kite3_dotcount == 24)
				{
					GameObject.Find ("glue (1)").GetComponent<AudioSource>().Stop();
					GameObject.Find ("other_m_indicator").GetComponent<SpriteRenderer>().enabled = false;
					kite3_dotcount = 0;
					iTween.MoveTo(GameObject.Find("nib"),iTween.Hash("x",16.13f,"y",0.323f,"easetype",iTween.EaseType.linear,"time",0.5f));
					yield return new WaitForSeconds(0.5f);
					iTween.MoveTo(GameObject.Find("k3_stick1"),iTween.Hash("x",13.85f,"y",0.05f,"easetype",iTween.EaseType.linear,"time",0.5f));
					yield return new WaitForSeconds(0.5f);
					GameObject.Find("other_m_indicator").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("k3_stick1").GetComponent<BoxCollider>().enabled = true;
				}
			}
		}
		else if(transform.name == "drayer_machine")
		{
			// Dryer: each entry fades a glue dot by 0.1 alpha. From alpha 1 about ten separate
			// passes are needed before it reaches zero, is disabled and adds one to drayer_count,
			// which Update watches.
			if(col.gameObject.transform.tag == "kite1_gluedot")
			{
				GameObject.Find("drayer (1)").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
				if(col.gameObject.GetComponent<SpriteRenderer>().color.a <=0)
				{
					col.gameObject.GetComponent<BoxCollider>().enabled = false;
					drayer_count = drayer_count+1;
					Debug.Log (drayer_count);
				}
			}
			else if(col.gameObject.transform.tag == "k2_gluedot")
			{
				GameObject.Find("drayer (1)").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
				if(col.gameObject.GetComponent<SpriteRenderer>().color.a <=0)
				{
					col.gameObject.GetComponent<BoxCollider>().enabled = false;
					drayer_count = drayer_count+1;
					Debug.Log (drayer_count);
				}
			}
			else if(col.gameObject.transform.tag == "k3_gluedot")
			{
				GameObject.Find("drayer (1)").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
				if(col.gameObject.GetComponent<SpriteRenderer>().color.a <=0)
				{
					col.gameObject.GetComponent<BoxCollider>().enabled = false;
					drayer_count = drayer_count+1;
					Debug.Log (drayer_count);
				}
			}
		}
	}
	/// <summary>
	/// Starts gluing. on_btn's collider goes off first so the button cannot be pressed twice, and
	/// the button turns to z 32.03. The nib's collider is enabled so its trigger branch counts
	/// dots, and the nib follows the selected kite's glue path for 10 s; if making_kite_select is
	/// outside 1 to 3, the nib stays where it is.
	/// </summary>
	IEnumerator glue_btn()
	{
		GameObject.Find("on_btn").GetComponent<BoxCollider>().enabled = false;
		iTween.RotateTo (GameObject.Find("on_btn"),iTween.Hash("z",32.03f,"easetype",iTween.EaseType.linear,"time",0.1f));
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("other_m_indicator").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("nib").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("other_machineshit").GetComponent<ParticleSystem>().Play();
		if( GameManager.Instance.making_kite_select == 1)
		{
			iTween.MoveTo (GameObject.Find("nib"),iTween.Hash("path",iTweenPath.GetPath("kite1_gluePath"),"easetype",iTween.EaseType.linear,"time",10));
		}
		else if(GameManager.Instance.making_kite_select == 2)
		{
			iTween.MoveTo (GameObject.Find("nib"),iTween.Hash("path",iTweenPath.GetPath("k2_gluePath"),"easetype",iTween.EaseType.linear,"time",10));
		}
		else if(GameManager.Instance.making_kite_select == 3)
		{
			iTween.MoveTo (GameObject.Find("nib"),iTween.Hash("path",iTweenPath.GetPath("k3_Gluepath"),"easetype",iTween.EaseType.linear,"time",10));
		}
	}
	/// <summary>
	/// Switches the dryer on: plays its sound and spins the fan by -10 degrees at speed 900 in an
	/// endless loop. It swaps the off sprite for on, and enables drayer_machine's collider so the
	/// dryer trigger branch can fade glue dots.
	/// </summary>
	void drayer_machine()//DrayerPress---------------
	{
		GameObject.Find("drayer (1)").GetComponent<AudioSource>().Play();
		iTween.RotateBy(GameObject.Find("fan"),iTween.Hash("z",-10,"speed",900,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		
		GameObject.Find("off").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("on").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("drayer_machine").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("dry_hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("other_m_indicator").GetComponent<SpriteRenderer>().enabled = true;
	}
	/// <summary>
	/// Starts the press stage. machine_btn is disabled so it cannot be pressed again, and the
	/// presser's collider is enabled so its trigger branch runs. graari spins endlessly and the
	/// heater sprites switch on. Only kite1_stick1's collider is enabled here, whichever kite is
	/// selected.
	/// </summary>
	void presser_machine()//Pressing----------------
	{
		iTween.RotateTo(GameObject.Find("dry_on_btn"),iTween.Hash("z",-14.26,"time",0.01f,"easetype",iTween.EaseType.linear));
		GameObject.Find("machine_btn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("presser_machine").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("dry_hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("other_m_indicator").GetComponent<SpriteRenderer>().enabled = true;
		iTween.RotateBy(GameObject.Find("graari"),iTween.Hash("z",-10,"speed",900,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		GameObject.Find("off_heater").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("on_heater").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("light").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("kite1_stick1").GetComponent<BoxCollider>().enabled = true;
	}
	/// <summary>
	/// Checks every frame on each object with this component, but drayer_count only grows on the
	/// drayer_machine instance, so that is where it fires. On reaching 24, 26 or 24 for kite 1, 2
	/// or 3, it resets the count before anything else, which keeps the block from running again
	/// next frame. It then sends the dryer out and starts time_wait.
	/// </summary>
	void Update()
	{
		if( GameManager.Instance.making_kite_select == 1)
		{
			if(drayer_count == 24)
			{
				GameObject.Find("drayer (1)").GetComponent<AudioSource>().Stop();
				drayer_count = 0;
				Debug.Log ("i am in glue");
				GameObject.Find ("other_m_indicator").GetComponent<SpriteRenderer>().enabled = false;
				// gameObject here is the dryer, so this removes the dryer's Drag.
				Destroy(gameObject.GetComponent<Drag>());
				iTween.MoveTo (GameObject.Find("drayer_machine"),iTween.Hash("x",16.13f,"y",0.323f,"easetype",iTween.EaseType.linear,"time",0.5f));
				GameObject.Find("kite1_stick1").GetComponent<BoxCollider>().enabled = true;
				StartCoroutine(time_wait());
			}
		}
		else if( GameManager.Instance.making_kite_select == 2)
		{
			if(drayer_count == 26)
			{
				GameObject.Find("drayer (1)").GetComponent<AudioSource>().Stop();
				drayer_count = 0;
				Debug.Log ("i am in glue");
				GameObject.Find ("other_m_indicator").GetComponent<SpriteRenderer>().enabled = false;
				Destroy(gameObject.GetComponent<Drag>());
				iTween.MoveTo (GameObject.Find("drayer_machine"),iTween.Hash("x",16.13f,"y",0.323f,"easetype",iTween.EaseType.linear,"time",0.5f));
				GameObject.Find("k2Stick1").GetComponent<BoxCollider>().enabled = true;
				StartCoroutine(time_wait());
			}
		}
		else if( GameManager.Instance.making_kite_select == 3)
		{
			if(drayer_count == 24)
			{
				GameObject.Find("drayer (1)").GetComponent<AudioSource>().Stop();
				drayer_count = 0;
				Debug.Log ("i am in glue");
				GameObject.Find ("other_m_indicator").GetComponent<SpriteRenderer>().enabled = false;
				Destroy(gameObject.GetComponent<Drag>());
				iTween.MoveTo (GameObject.Find("drayer_machine"),iTween.Hash("x",16.13f,"y",0.323f,"easetype",iTween.EaseType.linear,"time",0.5f));
				GameObject.Find("k3_stick1").GetComponent<BoxCollider>().enabled = true;
				StartCoroutine(time_wait());
			}
		}
	}
	/// <summary>
	/// After 0.5 s the presser slides to (13.89, 0). 0.5 s later machine_btn is enabled so that
	/// presser_machine can start pressing.
	/// </summary>
	IEnumerator time_wait()
	{
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find("presser_machine"),iTween.Hash("x",13.89f,"y",0.0f,"easetype",iTween.EaseType.linear,"time",0.5f));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find("machine_btn").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// Hides and disables Next at once to block a second press, then plays the three spiral effects
	/// and the spiral sound. After a 2.5 s wait it stores 9 in LoadingScene.SceneNumber and loads
	/// the scene named LoadingScene.
	/// </summary>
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
		LoadingScene.SceneNumber = 9;
		Application.LoadLevel("LoadingScene");
	}
	
}
