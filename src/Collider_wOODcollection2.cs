/*
 * Runs a five-piece wood-loading step from trigger contacts, branching on object names. When "man"
 * reaches "backgrounds", it stops the sounds, pauses motion, hides steering and enables the first
 * wood collider. Each "wood_col" piece touching "tanga" is hidden, its target sprite is shown and
 * the next collider is enabled. After five, all pieces are parented to "tanga" and steering
 * returns.
 */
using UnityEngine;

public class Collider_wOODcollection2 : MonoBehaviour
{
		/// <summary>
		/// Indexed by counter, so it needs at least five entries.
		/// </summary>
		public GameObject[] wood;
		/// <summary>
		/// counter is the 0-based wood index; ref_count stays one ahead as the 1-based name suffix.
		/// </summary>
		int counter = 0;
		int ref_count = 1;
		void OnTriggerEnter (Collider col)
		{
			if (this.gameObject.transform.name == "man" && col.gameObject.transform.name == "backgrounds") {
			GameObject.Find("horse (1)").GetComponent<AudioSource>().Stop();
			GameObject.Find("horse walking (1)").GetComponent<AudioSource>().Stop();
			GameObject.Find("cart (1)").GetComponent<AudioSource>().Stop();
				for (int i = 1; i <= 5; i++) {
					GameObject.Find ("wood" + i).GetComponent<SpriteRenderer> ().sortingOrder = 10;
				}
					Debug.Log ("i AM HERE");
					GameObject.Find ("koibhiname").GetComponent<Animator> ().enabled = false;
					iTween.Pause (GameObject.Find ("backgrounds"));
					iTween.Pause (GameObject.Find ("Main").GetComponent<wood_collection2> ().front_tyrerun.gameObject);
					iTween.Pause (GameObject.Find ("Main").GetComponent<wood_collection2> ().back_tyrerun.gameObject);
					
					GameObject.Find ("Main").GetComponent<wood_collection2> ().steering.SetActive (false);
					GameObject.Find ("hand").GetComponent<Animator> ().enabled = false;
					wood [counter].GetComponent<BoxCollider> ().enabled = true;
					GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().enabled = true;
				}
			if (this.gameObject.transform.name == "tanga" && col.gameObject.transform.tag == "wood_col") {
				GameObject.Find ("Clik").GetComponent<AudioSource>().Play ();
				GameObject.Find ("wood_hit").GetComponent<ParticleSystem>().Play ();
				Destroy (col.gameObject.GetComponent<Drag> ());
				col.gameObject.GetComponent<BoxCollider> ().enabled = false;
				col.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
				// On the first hit ref_count is 1, so "wood1t" is shown.
				GameObject.Find ("wood" + ref_count + "t").GetComponent<SpriteRenderer> ().enabled = true;
				
				counter++;
				ref_count++;
				// After the fifth hit counter is 5, so the else branch runs instead of reading
				// wood[5].
				if (counter < 5)
					wood [counter].GetComponent<BoxCollider> ().enabled = true;
				else {
					for (int i = 1; i <= 5; i++) {
						GameObject.Find ("wood" + i).transform.parent = GameObject.Find ("tanga").transform;
					}
					GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().enabled = false;
					GameObject.Find ("Main").GetComponent<wood_collection2> ().steering.SetActive (true);
				}
			}

		}
}
