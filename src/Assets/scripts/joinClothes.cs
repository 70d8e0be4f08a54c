/*
 * Slides btn_1 and btn_2 into place one second apart, then shakes and enables btn_1.
 * selectDress(1) shows ONDRESS[1], slides PIECESSHIRT1 in and, after a second, turns on colliders
 * for f_piece1 to f_piece7 and the shirt. selectDress(2) swaps ONDRESS[1] for ONDRESS[2] and
 * slides PIECESSHIRT in. next goes to scene 3 through LoadingScene.
 */
using UnityEngine;
using System.Collections;

public class joinClothes : MonoBehaviour {

	public GameObject[] ONDRESS;
	// Use this for initialization
	IEnumerator Start () {
		TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.POSITION_BOTTOM);
		for (int i = 1; i <= 2; i++) {
			iTween.MoveTo (GameObject.Find ("btn_"+i), iTween.Hash ("x", 3.91f, "easetype", iTween.EaseType.spring, "time", 1.0f, "islocal", true));
			yield return new WaitForSeconds (1);
		}
		ralsanix.elnerex.shake ("btn_"+1, 0.1f,0.1f,0.5f);
		ralsanix.elnerex.but_on ("btn_"+1);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator selectDress(int dress) {
		
		ralsanix.elnerex.sprite_on ("indicator");
		ralsanix.elnerex.hit (GameObject.Find("btn_"+dress));
		ralsanix.elnerex.click_5();
		ralsanix.elnerex.but_off("btn_"+dress);
		// Stops any iTween animation on the pressed button, such as the shake started on btn_1.
		iTween.Stop (GameObject.Find("btn_"+dress));

		if(dress == 1) {
			ONDRESS[1].SetActive(true);
			ralsanix.elnerex.HorizontalItween_bounce_x("PIECESSHIRT1",-3.25f);
			yield return new WaitForSeconds (1);
			// Colliders come on only after the one-second wait, once the pieces have had their
			// slide time.
			for(int i=1; i<=7; i++) {
				ralsanix.elnerex.col_on("f_piece"+i);
			}
			ralsanix.elnerex.col_on("shirt");
		}
		if(dress == 2) {
			ONDRESS[1].SetActive(false);
			ONDRESS[2].SetActive(true);
			ralsanix.elnerex.HorizontalItween_bounce_x("PIECESSHIRT",-3.04f);
			
		}
	}
	void next () {
		ralsanix.elnerex.hit (GameObject.Find("clickButton"));
		ralsanix.elnerex.click_2 ();
		LoadingScene.SceneNumber = 3;
		Application.LoadLevel ("LoadingScene");
	}
}
