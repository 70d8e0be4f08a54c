/*
 * Runs the stitching scene: Start shows a bottom banner, slides btn_1 and btn_2 in one second
 * apart, raises the sewing machine, then enables and shakes btn_1. selectDress(1) shows ONDRESS[1]
 * and slides PIECESSHIRT1 in, then offers on_btn; onMachine then starts the needle, sewing sound
 * and chalk dots. selectDress(2) starts sewing PIECESSHIRT directly. stitching_collider3 reads and
 * advances which_dress; next loads LoadingScene with SceneNumber 4.
 */
using UnityEngine;

using System.Collections;



public class stitching_dress3 : MonoBehaviour 

{

	/// <summary>
	/// Indexed at 1 and 2 only, so it needs at least three elements.
	/// </summary>
	public GameObject[] ONDRESS;


	/// <summary>
	/// Starts at 1; stitching_collider3 sets it to 2 after the first piece is sewn.
	/// </summary>
	public int which_dress=1;


	IEnumerator Start()
	{


		TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.POSITION_BOTTOM);


		// i runs 1 then 2, so btn_1 arrives a second before btn_2.
		for (int i = 1; i <= 2; i++) {

			iTween.MoveTo (GameObject.Find ("btn_" + i), iTween.Hash ("x", 3.91f, "easetype", iTween.EaseType.spring, "time",1f, "islocal", true));

			yield return new WaitForSeconds (1);



		}
			
			 ralsanix.elnerex.VerticalItween_bounce_y ("sew_machine", 3.13f);


			yield return new WaitForSeconds (1);


			ralsanix.elnerex.shake ("btn_1",0.1f,0.1f,0.5f);

			ralsanix.elnerex.but_on ("btn_1");




	}

	void Update()

	{

		// Escape uses the same LoadingScene route as next, with SceneNumber 0 instead of 4.
		if (Input.GetKeyDown (KeyCode.Escape)) {

			LoadingScene.SceneNumber = 0;

			Application.LoadLevel ("LoadingScene");

		}

	}


	void onMachine()

	{

		ralsanix.elnerex.sound_play ("sewing");

		ralsanix.elnerex.hit (GameObject.Find ("on_btn"));

		ralsanix.elnerex.but_off ("on_btn");

		ralsanix.elnerex.animator_on ("needle");

		ralsanix.elnerex.pop_Stop ("on_btn");

		ralsanix.elnerex.col_on ("needle");

		ralsanix.elnerex.col_on ("PIECESSHIRT1");

		ralsanix.elnerex.animator_on ("CHALKDOTS");



	}

	IEnumerator selectDress(int dress)
	{

		ralsanix.elnerex.hit (GameObject.Find ("btn_" + dress));

		ralsanix.elnerex.click_5 ();


		ralsanix.elnerex.but_off ("btn_" + dress);

		// Stops any tween still running on the chosen button, such as its shake.
		iTween.Stop (GameObject.Find ("btn_" + dress));


		if (dress == 1) {

			ONDRESS [1].SetActive (true);


			ralsanix.elnerex.HorizontalItween_bounce_x ("PIECESSHIRT1", -3.25f);

			yield return new WaitForSeconds (1);

			ralsanix.elnerex.pop_up ("on_btn");

			ralsanix.elnerex.but_on ("on_btn");








		}

		// Unlike dress 1, no on_btn step: sewing begins one second after the piece slides in.
		if (dress == 2) {

			ONDRESS [2].SetActive (true);

			ralsanix.elnerex.HorizontalItween_bounce_x ("PIECESSHIRT", -1.41f);

			yield return new WaitForSeconds (1);

			ralsanix.elnerex.col_on ("PIECESSHIRT");

			ralsanix.elnerex.animator_on ("CHALKDOTS");

			ralsanix.elnerex.animator_on ("needle");

			ralsanix.elnerex.sound_play ("sewing");




		} 

	}

	void next()

	{

		ralsanix.elnerex.hit (GameObject.Find ("clickButton"));

		ralsanix.elnerex.click_2 ();

		LoadingScene.SceneNumber = 4;

		Application.LoadLevel ("LoadingScene");


	}
		


}
