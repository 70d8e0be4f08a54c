/*
 * Runs a staged cutting scene driven by four numbered buttons, fun_btn1 to fun_btn4. Start shows a
 * bottom banner, reveals the first dress, slides the buttons in, plays their animators in a
 * staggered run and then makes only fun_btn1 clickable. Each call to functionality_btns(n)
 * disables that button and readies the next object: presses 1 and 2 arm the OFF and offp switches
 * that machinesOn handles, press 3 sketches lines and arms fun_btn4, and press 4 cuts pieces. The
 * counters chalk_done and which_dress_on pick the first or second dress variant, and dressMove
 * moves between dresses.
 */
using UnityEngine;
using System.Collections;

public class cuttingSceneScript2 : MonoBehaviour {

	public GameObject shirtObj;
	public GameObject pantObj;
	/// <summary>
	/// Indexed directly by dressPartCounter, so element 0 is never shown and two dressMove calls
	/// need at least three entries.
	/// </summary>
	public GameObject[] DRESSES_SEL;
	/// <summary>
	/// Incremented on every press 3: a value of 1 plays the long sketch and 2 plays the short one;
	/// any other value skips the wait but still stops the animator and sound.
	/// </summary>
	int chalk_done;
	/// <summary>
	/// Incremented on every press 4: a value of 1 cuts the first dress and calls dressMove, 2 cuts
	/// the second and shows clickButton, and other values do nothing more.
	/// </summary>
	int which_dress_on;
	public int dressPartCounter;

	// Use this for initialization
	IEnumerator Start () {
		TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.POSITION_BOTTOM);
		// Start is a coroutine, so these waits delay the intro without blocking the frame.
		yield return new WaitForSeconds(3);
		dressMove ();
		yield return new WaitForSeconds (1);
		// functionality buttons come after dress-out
		for (int z=1; z<=4; z++) {
			// The buttons arrive one per second at local x -7.38, so the fourth lands about four
			// seconds after the dress appears.
			iTween.MoveTo (GameObject.Find ("fun_btn" + z), iTween.Hash ("x", -7.38f, "easetype", iTween.EaseType.spring, "time", 1.0f, "islocal", true));
			yield return new WaitForSeconds (1);
		}
		for (int z=1; z<=4; z++) {
			// Animators are enabled 0.2 s apart, then all are disabled together 0.3 s after the
			// last, freezing each clip wherever it has reached.
			GameObject.Find ("fun_btn" + z).GetComponent<Animator> ().enabled = true; 
			yield return new WaitForSeconds (0.2f);
		}
		yield return new WaitForSeconds (0.3f);
		for (int zq=1; zq<=4; zq++) {
			GameObject.Find ("fun_btn" + zq).GetComponent<Animator> ().enabled = false;
		}
		// Only fun_btn1 is made clickable here; later buttons are enabled by the steps before
		// them.
		GameObject.Find ("fun_btn1").GetComponent<tk2dButton> ().enabled = true;
		iTween.ShakeScale (GameObject.Find ("fun_btn1"), iTween.Hash ("x",0.1f , "y", 0.1f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			LoadingScene.SceneNumber = 0;
			Application.LoadLevel ("LoadingScene");
		}
	}
	/// <summary>
	/// The first call shows element 1 (counter 0 to 1); the second hides 1, shows 2 and replays the
	/// button intro; later calls only log and bounce the DRESS object.
	/// </summary>
	public void  dressMove(){
		dressPartCounter++;
		if (dressPartCounter == 1) {
			DRESSES_SEL[dressPartCounter].SetActive(true);
		
		} else if (dressPartCounter == 2) {
			DRESSES_SEL[dressPartCounter-1].SetActive(false);
			DRESSES_SEL[dressPartCounter].SetActive(true);
			StartCoroutine("functionalityBtnsReAnime");
		}
		Debug.Log ("dressPartCounter:- " + dressPartCounter);
		alsalio_namespace.alsalio.VerticalItween_bounce ("DRESS", 0.02f);
	}
	/// <summary>
	/// Rebind resets each Animator before Play, so the intro clip restarts from its first frame for
	/// the second dress.
	/// </summary>
	IEnumerator  functionalityBtnsReAnime(){
		for (int z=1; z<=4; z++) {
			GameObject.Find("fun_btn"+z).GetComponent<Animator>().Rebind();
			GameObject.Find("fun_btn"+z).GetComponent<Animator>().Play("funButton"+z+"Anime");
			GameObject.Find ("fun_btn" + z).GetComponent<Animator> ().enabled = true; 
			yield return new WaitForSeconds (0.2f);
		}
		yield return new WaitForSeconds (0.3f);
		for (int zq=1; zq<=4; zq++) {
			GameObject.Find ("fun_btn" + zq).GetComponent<Animator> ().enabled = false;
		}
		iTween.ShakeScale (GameObject.Find ("fun_btn1"), iTween.Hash ("x",0.1f , "y", 0.1f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
		GameObject.Find ("fun_btn1").GetComponent<tk2dButton> ().enabled = true;
		// Re-enables the colliders on drop (1) to drop (21) for the second dress.
		for (int i = 1; i <= 21; i++) {
			ralsanix.elnerex.col_on("drop ("+i+")");
		}

	}
	/// <summary>
	/// Stopping the tween ends the looping shake, and disabling the button keeps the same step from
	/// starting twice.
	/// </summary>
	IEnumerator functionality_btns (int press) {
		ralsanix.elnerex.click_5 ();
		ralsanix.elnerex.hit (GameObject.Find("fun_btn"+press));
		iTween.Stop (GameObject.Find("fun_btn"+press));
		GameObject.Find ("fun_btn" + press).GetComponent<tk2dButton> ().enabled = false;
	
		if (press == 1) {
			alsalio_namespace.alsalio.HorizontalItween_bounce("machine_part",3.72f);
			yield return new WaitForSeconds (1);
			GameObject.Find ("OFF").GetComponent<BoxCollider> ().enabled = true;
			iTween.ShakeScale (GameObject.Find ("OFF"), iTween.Hash ("x",0.1f , "y", 0.1f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
		}
		if (press == 2) {
			iTween.MoveTo (GameObject.Find ("pressMachine"), iTween.Hash ("x", -3.38f, "easetype", iTween.EaseType.spring, "time", 1.0f, "islocal", true));
			yield return new WaitForSeconds (1);
			GameObject.Find ("offp").GetComponent<BoxCollider> ().enabled = true;
			iTween.ShakeScale (GameObject.Find ("offp"), iTween.Hash ("x",0.1f , "y", 0.1f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
		}
		if (press == 3) {
			GameObject.Find ("redCloth").GetComponent<SpriteRenderer>().enabled = false;
			chalk_done ++;
			// All 343 line objects get their colliders turned on before the sketch starts.
			for (int i = 1; i <= 343; i++) {
				ralsanix.elnerex.col_on("line ("+i+")");
			}
			ralsanix.elnerex.sound_play ("chalk");
			if (chalk_done == 1) {
				ralsanix.elnerex.animator_on ("sketching-machine");
				// The first sketch waits 19.15 s and the second waits 9 s, presumably matching
				// their animation lengths.
				yield return new WaitForSeconds (19.15f);
			} else if (chalk_done == 2) {
				GameObject.Find ("sketching-machine").GetComponent<Animator> ().Rebind();
				GameObject.Find ("sketching-machine").GetComponent<Animator> ().Play ("sketchmachine2");
				ralsanix.elnerex.animator_on ("sketching-machine");
				yield return new WaitForSeconds (9f);
			}

			ralsanix.elnerex.animator_off ("sketching-machine");
			ralsanix.elnerex.sound_stop("chalk");
			iTween.ShakeScale (GameObject.Find ("fun_btn4"), iTween.Hash ("x",0.1f , "y", 0.1f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
			ralsanix.elnerex.but_on ("fun_btn4");
		}
		if (press == 4) {
			for (int i = 1; i <= 343; i++) {
				ralsanix.elnerex.col_on("line ("+i+")");
			}
			which_dress_on ++;
			if (which_dress_on == 1) {
				ralsanix.elnerex.animator_on ("cutter_machine");
				ralsanix.elnerex.sound_play ("laser-2 (1)");
				GameObject.Find ("laser").GetComponent<SpriteRenderer> ().enabled = true;
				yield return new WaitForSeconds (5f);
				// The pieces move one by one with fixed gaps; for the first dress the cut runs for
				// roughly 21 s before dressMove.
				ralsanix.elnerex.move_y ("piece2", 4.80f, 1);
				yield return new WaitForSeconds (2.2f);

				ralsanix.elnerex.move_y ("piece3", -4.94f, 1);
				yield return new WaitForSeconds (2.9f);

				ralsanix.elnerex.move_y ("piece4", -4.94f, 1);
				ralsanix.elnerex.move_y ("piece1", 4.80f, 1);
				// Hides line (59) to line (61), and further down line (25) and line (26), as
				// pieces are moved away.
				for (int i = 59; i <= 61; i++) {
					ralsanix.elnerex.sprite_off("line ("+i+")");
				}
				yield return new WaitForSeconds (1.9f);

				ralsanix.elnerex.move_y ("f_piece1", 2.07f, 1);
				yield return new WaitForSeconds (1.4f);

				ralsanix.elnerex.move_y ("f_piece2", 1.57f, 1);
				yield return new WaitForSeconds (1.1f);

				ralsanix.elnerex.move_y ("f_piece3", 1.04f, 1);
				yield return new WaitForSeconds (1.5f);

				ralsanix.elnerex.move_y ("f_piece4", 0.31f, 1);
				yield return new WaitForSeconds (1.1f);

				ralsanix.elnerex.move_y ("f_piece5", -0.39f, 1);
				yield return new WaitForSeconds (1.2f);

				ralsanix.elnerex.move_y ("f_piece6", -0.91f, 1);
				for (int i = 25; i <= 26; i++) {
					ralsanix.elnerex.sprite_off("line ("+i+")");
				}
				yield return new WaitForSeconds (1);
				ralsanix.elnerex.animator_off ("cutter_machine");
				ralsanix.elnerex.sound_stop ("laser-2 (1)");
				ralsanix.elnerex.amazing_u ();
				yield return new WaitForSeconds (1);
				// This is the second dressMove call (Start made the first), so it swaps to the
				// second dress and replays the button intro.
				dressMove ();
			} else if (which_dress_on == 2) {
				GameObject.Find("cutter_machine").GetComponent<Animator>().Rebind();
				GameObject.Find("cutter_machine").GetComponent<Animator>().Play("cuttingMachine2");
				ralsanix.elnerex.animator_on ("cutter_machine");
				ralsanix.elnerex.sound_play ("laser-2 (1)");
				yield return new WaitForSeconds (2.2f);

				ralsanix.elnerex.move_y ("piece1", 5f, 1);
				yield return new WaitForSeconds (2f);

				ralsanix.elnerex.move_y ("piece2", 5f, 1);
				yield return new WaitForSeconds (4.1f);

				ralsanix.elnerex.move_x ("piece5", 10f, 1);
				yield return new WaitForSeconds (2.1f);

				ralsanix.elnerex.move_y ("piece3", -5f, 1);
				yield return new WaitForSeconds (1.8f);

				ralsanix.elnerex.move_y ("piece4", -5f, 1);
				yield return new WaitForSeconds (1f);

				ralsanix.elnerex.move_y ("leg-1", 0.2f, 1);
				yield return new WaitForSeconds (1.5f);
				ralsanix.elnerex.sound_stop ("laser-2 (1)");
				ralsanix.elnerex.animator_off ("cutter_machine");
				ralsanix.elnerex.sound_stop ("laser-2 (1)");
				ralsanix.elnerex.amazing_u ();
				// Ends the second cut by bringing clickButton into view, making it clickable and
				// shaking it.
				ralsanix.elnerex.VerticalItween_bounce_y ("clickButton", -2.53f);
				ralsanix.elnerex.but_on ("clickButton");
				ralsanix.elnerex.shake ("clickButton", 0.1f, 0.1f, 0.5f);
			}
		
		}
	}
	/// <summary>
	/// on_mach 1 handles the OFF switch armed by press 1, and on_mach 2 handles the offp switch
	/// armed by press 2.
	/// </summary>
	void machinesOn (int on_mach) {
		if(on_mach == 1) {
			GameObject.Find ("indicator1").GetComponent<SpriteRenderer>().enabled =true;
			ralsanix.elnerex.sound_play ("showerS");
			// The switch collider is disabled so it cannot be turned on again.
			iTween.Stop (GameObject.Find("OFF"));
			GameObject.Find("OFF").GetComponent<BoxCollider>().enabled =false;
			// iTween.Stop can leave the looping shake mid-scale, so the scale is eased back to 1.
			iTween.ScaleTo(GameObject.Find("OFF"), iTween.Hash("x",1f,"y",1f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("OFF").GetComponent<SpriteRenderer>().enabled =false;
			GameObject.Find ("ON").GetComponent<SpriteRenderer>().enabled =true;
			// Turning on these colliders lets the machine and the water respond once the shower is
			// running.
			GameObject.Find ("machine_part").GetComponent<BoxCollider>().enabled =true;
			GameObject.Find ("water_collider").GetComponent<BoxCollider>().enabled =true;
			for(int i=1; i<=2; i++) {
				GameObject.Find ("water_shower"+i).GetComponent<ParticleSystem>().Play();
			}
		}
		if(on_mach == 2) {
			GameObject.Find ("indicator2").GetComponent<SpriteRenderer>().enabled =true;
			ralsanix.elnerex.sound_play ("ironS");
			GameObject.Find ("Steam").GetComponent<ParticleSystem>().Play();
			iTween.Stop (GameObject.Find("offp"));
			GameObject.Find("offp").GetComponent<BoxCollider>().enabled =false;
			iTween.ScaleTo(GameObject.Find("offp"), iTween.Hash("x",1f,"y",1f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("offp").GetComponent<SpriteRenderer>().enabled =false;
			GameObject.Find ("onp").GetComponent<SpriteRenderer>().enabled =true;
			GameObject.Find ("pressMachine").GetComponent<BoxCollider>().enabled =true;
			// Same colliders as drop (1) to drop (21) in functionalityBtnsReAnime, turned on here
			// when the press machine starts.
			for (int po=1; po<=21; po++) {
				GameObject.Find ("drop ("+po+")").GetComponent<BoxCollider> ().enabled =true;
			}
		}
	}
	/// <summary>
	/// Sets the static SceneNumber to 2 before loading LoadingScene, just as the Escape handler
	/// sets 0.
	/// </summary>
	void next () {
		ralsanix.elnerex.hit (GameObject.Find("clickButton"));
		ralsanix.elnerex.click_2 ();
		LoadingScene.SceneNumber = 2;
		Application.LoadLevel ("LoadingScene");
	}
}
