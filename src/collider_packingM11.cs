/*
 * Runs a short packing animation when an object named kite1_paking, kite2_paking or kite3_paking
 * enters the trigger of the object named box_front. Any other name does nothing. OnTriggerEnter is
 * a coroutine, so each step runs after the wait before it. The entering object loses its Drag
 * component, snaps to ref_kite_place, is tweened to ref_kite after the effects, is parented under
 * box_upperPart, and then the closed-box sprite is shown in place of the `box` object. The three
 * branches match except that kite2_paking is also turned to z -85.32.
 */
using UnityEngine;
using System.Collections;

public class collider_packingM11 : MonoBehaviour 
{
	
	public GameObject box;
	
	/// <summary>
	/// Timeline for one branch: a 0.01 s snap, a 0.4 s wait, effects with the collider off, a 0.5 s
	/// move, a 0.6 s wait, the reparent, a 0.1 s wait, then the box closes, about 1.1 s in all.
	/// GameObject.Find only finds active objects, so each named object must be active.
	/// </summary>
	private IEnumerator OnTriggerEnter(Collider col)
	{			
		if(gameObject.transform.name=="box_front")
		{
			
			//kite1
			if(col.gameObject.transform.name=="kite1_paking")
			{
				
				Destroy(col.gameObject.GetComponent<Drag>());
				
				iTween.MoveTo(GameObject.Find("kite1_paking"),iTween.Hash("position",GameObject.Find("ref_kite_place").transform.position,"easetype",iTween.EaseType.linear,"time",0.01f));

				
				yield return new WaitForSeconds(0.4f);
				
				GameObject.Find("box_hit").GetComponent<ParticleSystem>().Play();
				
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				
				GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled=false;
				
				// Disabling the entering object's collider stops further trigger events from it,
				// so another overlap during the waits does not start the sequence again.
				col.gameObject.GetComponent<BoxCollider>().enabled=false;
				
				iTween.MoveTo(GameObject.Find("kite1_paking"),iTween.Hash("position",GameObject.Find("ref_kite").transform.position,"easetype",iTween.EaseType.linear,"time",0.5f));
				
				yield return new WaitForSeconds(0.6f);
				
				// The reparent waits until the 0.5 s move has finished, so the kite is attached at
				// its final spot and then moves with box_upperPart.
				GameObject.Find("kite1_paking").transform.parent = GameObject.Find("box_upperPart").transform;
				
				yield return new WaitForSeconds(0.1f);
				
				GameObject.Find("close_box").GetComponent<SpriteRenderer>().enabled=true;
				
				box.SetActive(false);
				
			}
			else if(col.gameObject.transform.name=="kite2_paking")
			{
				
				Destroy(col.gameObject.GetComponent<Drag>());
				
				iTween.MoveTo(GameObject.Find("kite2_paking"),iTween.Hash("position",GameObject.Find("ref_kite_place").transform.position,"easetype",iTween.EaseType.linear,"time",0.01f));
				
				iTween.RotateTo(GameObject.Find("kite2_paking"),iTween.Hash("z",-85.32f,"easetype",iTween.EaseType.linear,"time",0.01f));
				
				
				yield return new WaitForSeconds(0.4f);
				
				GameObject.Find("box_hit").GetComponent<ParticleSystem>().Play();
				
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				
				GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled=false;
				
				col.gameObject.GetComponent<BoxCollider>().enabled=false;
				
				iTween.MoveTo(GameObject.Find("kite2_paking"),iTween.Hash("position",GameObject.Find("ref_kite").transform.position,"easetype",iTween.EaseType.linear,"time",0.5f));
				
				yield return new WaitForSeconds(0.6f);
				
				GameObject.Find("kite2_paking").transform.parent = GameObject.Find("box_upperPart").transform;
				
				yield return new WaitForSeconds(0.1f);
				
				GameObject.Find("close_box").GetComponent<SpriteRenderer>().enabled=true;
				
				box.SetActive(false);
				
			}
			else if(col.gameObject.transform.name=="kite3_paking")
			{
				
				Destroy(col.gameObject.GetComponent<Drag>());
				
				iTween.MoveTo(GameObject.Find("kite3_paking"),iTween.Hash("position",GameObject.Find("ref_kite_place").transform.position,"easetype",iTween.EaseType.linear,"time",0.01f));
				
				
				yield return new WaitForSeconds(0.4f);
				
				GameObject.Find("box_hit").GetComponent<ParticleSystem>().Play();
				
				GameObject.Find("Clik").GetComponent<AudioSource>().Play();
				
				GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled=false;
				
				col.gameObject.GetComponent<BoxCollider>().enabled=false;
				
				iTween.MoveTo(GameObject.Find("kite3_paking"),iTween.Hash("position",GameObject.Find("ref_kite").transform.position,"easetype",iTween.EaseType.linear,"time",0.5f));
				
				yield return new WaitForSeconds(0.6f);
				
				GameObject.Find("kite3_paking").transform.parent = GameObject.Find("box_upperPart").transform;
				
				yield return new WaitForSeconds(0.1f);
				
				GameObject.Find("close_box").GetComponent<SpriteRenderer>().enabled=true;
				
				box.SetActive(false);
				
			}
			
		}
		
		
	}
	
}
