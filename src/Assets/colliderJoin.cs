/*
 * Snaps clothing pieces into place when they enter the trigger named "joinCollider", and tracks
 * progress in two static counters. Each matching piece plays a sound and particle effect, loses
 * its Drag component, is counted, and is tweened to a fixed local position chosen by its name. A
 * coroutine then checks whether the set is complete, and eight shirt entries or two pant entries
 * unlock the next button.
 */
using UnityEngine;
using System.Collections;

public class colliderJoin : MonoBehaviour {

	/// <summary>
	/// Static, so every colliderJoin instance shares one count; Start in any instance sets both
	/// back to zero.
	/// </summary>
	public static int shirtCount=0;
	public static int pantCount=0;
	void Start () {
		shirtCount=0;
		pantCount=0;
	}
	
	void Update () {
	



	}

	void OnTriggerEnter(Collider other)
	{
		// Only an object named joinCollider reacts; the same script on any other object does
		// nothing here.
		if (this.gameObject.transform.name == "joinCollider") 
		{
			if (other.gameObject.transform.tag == "shirt_j") 
			{
				ralsanix.elnerex.sound_play ("click_3");
				GameObject.Find ("clothesHit").GetComponent<ParticleSystem>().Play ();
				Destroy (other.gameObject.GetComponent<Drag>());
				shirtCount++;
				if (other.gameObject.transform.name == "shirt") {
					// islocal makes these coordinates relative to the piece's current parent,
					// which stays unchanged for shirt pieces.
					iTween.MoveTo (other.gameObject, iTween.Hash ("x", 0.132f, "y", -0.658f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
				}
				if (other.gameObject.transform.name == "f_piece1") {

					iTween.MoveTo (other.gameObject, iTween.Hash ("x", 2.964f, "y", 0.641f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
				}
				if (other.gameObject.transform.name == "f_piece2") {

					iTween.MoveTo (other.gameObject, iTween.Hash ("x", 3.03f, "y", 0.385f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
				}
				if (other.gameObject.transform.name == "f_piece3") {

					iTween.MoveTo (other.gameObject, iTween.Hash ("x", 3.128f, "y", -0.03299998f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
				}
				if (other.gameObject.transform.name == "f_piece4") {

					iTween.MoveTo (other.gameObject, iTween.Hash ("x", 3.148f, "y", -0.6529999f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
				}
				if (other.gameObject.transform.name == "f_piece5") {

					iTween.MoveTo (other.gameObject, iTween.Hash ("x", 3.121f, "y", -1.209f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
				}
				if (other.gameObject.transform.name == "f_piece6") {

					iTween.MoveTo (other.gameObject, iTween.Hash ("x", 3.066f, "y", -1.651f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
				}
				if (other.gameObject.transform.name == "f_piece7") {

					iTween.MoveTo (other.gameObject, iTween.Hash ("x", 2.95f, "y", -1.884f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
				}

				StartCoroutine (shirtDone ());
			}
			if (other.gameObject.tag == "pant_j") 
			{

				ralsanix.elnerex.sound_play ("click_3");
				GameObject.Find ("clothesHit").GetComponent<ParticleSystem>().Play ();
				Destroy (other.gameObject.GetComponent<Drag>());
				pantCount++;
				// Reparenting to Main first means the local coordinates below are measured in
				// Main's space.
				other.gameObject.transform.parent = GameObject.Find ("Main").transform;

				if (other.gameObject.transform.name == "leg-1") {

					// The tween targets the first active object named leg-1 that GameObject.Find
					// returns, rather than other directly.
					iTween.MoveTo (GameObject.Find ("leg-1"), iTween.Hash ("x", -0.8000001f, "y", -0.316f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
				}
				if (other.gameObject.transform.name == "leg-2") {

					iTween.MoveTo (GameObject.Find ("leg-2"), iTween.Hash ("x", -0.8000001f, "y", -1.196f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
				}

				StartCoroutine (pantDone ());
			}
		}

	}

	IEnumerator shirtDone()

	{
		// Eight entries is the same count as the object names matched above; the counter resets
		// only after the one-second wait.
		if (shirtCount == 8) 
		{
			ralsanix.elnerex.sprite_off ("indicator");

			ralsanix.elnerex.amazing_u ();

			yield return new WaitForSeconds (1);

			shirtCount = 0;


			ralsanix.elnerex.shake ("btn_2", 0.1f, 0.1f, 0.5f);

			ralsanix.elnerex.but_on ("btn_2");
		}

	}

	IEnumerator pantDone()

	{
		// Two entries, one per leg name; unlike shirtDone, the counter is cleared before the
		// waits, and the button is enabled two seconds after the second leg arrives.
		if (pantCount == 2) 
		{
			ralsanix.elnerex.sprite_off ("indicator");

			pantCount = 0;

			ralsanix.elnerex.amazing_u ();

			yield return new WaitForSeconds (1);

			ralsanix.elnerex.VerticalItween_bounce_y("clickButton",-2.34f);

			yield return new WaitForSeconds (1);

			ralsanix.elnerex.but_on ("clickButton");


		}
	
	}
   
    
}
