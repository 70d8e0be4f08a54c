/*
 * Counts the chalk dots the needle touches and, once enough are sewn, finishes the current shirt
 * piece. Each trigger from a "draw_dots" object is passed to col_off and has its sprite hidden.
 * When the count reaches its target, it reads the which_dress value on the stitching_dress3
 * component of "Main" to choose the follow-up, then advances which_dress.
 */
using UnityEngine;

using System.Collections;



public class stitching_collider3 : MonoBehaviour {


	int count_stitch;

	/// <summary>
	/// Written as a coroutine so the first-piece branch can pause one second mid-sequence.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other)

	{

		if (this.gameObject.transform.name == "needle" && other.gameObject.transform.tag == "draw_dots") {

			count_stitch++;

			ralsanix.elnerex.col_off (other.gameObject);

			other.gameObject.GetComponent<SpriteRenderer> ().enabled = false;

			// The counter resets to 0 here, so each piece needs another 343 hits.
			if (count_stitch == 343) {

				ralsanix.elnerex.amazing_u ();

				count_stitch = 0;

				if (GameObject.Find ("Main").GetComponent<stitching_dress3> ().which_dress == 1) {

					GameObject.Find ("PIECESSHIRT1").transform.position = GameManager.Instance.is_old_position;

					ralsanix.elnerex.animator_off ("needle");

					ralsanix.elnerex.sound_stop ("sewing");

					Destroy (GameObject.Find ("PIECESSHIRT1").GetComponent <Drag> ());

					// Switched to 2 before the wait, so the next completion takes the second
					// branch.
					GameObject.Find ("Main").GetComponent<stitching_dress3> ().which_dress = 2;


					ralsanix.elnerex.move_x ("PIECESSHIRT1", 8.0f, 1);


					yield return new WaitForSeconds (1);

					GameObject.Find ("Main").GetComponent<stitching_dress3> ().ONDRESS [1].SetActive (false);

					ralsanix.elnerex.but_on ("btn_2");

					ralsanix.elnerex.shake ("btn_2",0.1f,0.1f,0.5f);


				} else if (GameObject.Find ("Main").GetComponent<stitching_dress3> ().which_dress == 2) {



					GameObject.Find ("PIECESSHIRT").transform.position = GameManager.Instance.is_old_position;

					Destroy (GameObject.Find ("PIECESSHIRT").GetComponent <Drag> ());

					ralsanix.elnerex.animator_off ("needle");

					ralsanix.elnerex.sound_stop ("sewing");

					ralsanix.elnerex.VerticalItween_bounce_y ("clickButton", -2.53f);

					ralsanix.elnerex.but_on ("clickButton");

					ralsanix.elnerex.shake ("clickButton",0.1f,0.1f,0.5f);

				}

			}
		}

	}



}
