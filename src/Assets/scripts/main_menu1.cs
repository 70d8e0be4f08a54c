/*
 * Starts the music and a banner, then animates the main menu in timed steps. The character moves
 * at 2 seconds, and more_games and rate_us drop in at 6 seconds and then shake. After that the
 * logo drops and its Animator starts, then PLAY drops in, and finally the three tk2dButtons are
 * enabled. Update spins "button" every frame. play_game loads scene 1 through LoadingScene, while
 * rate_us and more_games open store pages.
 */
using UnityEngine;
using System.Collections;

public class main_menu1 : MonoBehaviour {
	public GameObject CHaracter;
	// Use this for initialization
	IEnumerator Start () {
		GameObject.Find ("b.g63 (1)").GetComponent<AudioSource> ().Play ();
		TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.POSITION_RIGHT);

		yield return new WaitForSeconds (2);
		ralsanix.elnerex.move_x (CHaracter, 0.03f, 1);
		yield return new WaitForSeconds (4);
		iTween.MoveTo (GameObject.Find("more_games"), iTween.Hash ("y", -2.42f, "easetype", iTween.EaseType.easeOutBounce, "time", 1.0f, "islocal", true));
		iTween.MoveTo (GameObject.Find("rate_us"), iTween.Hash ("y", -2.42f, "easetype", iTween.EaseType.easeOutBounce, "time", 1.0f, "islocal", true));

		yield return new WaitForSeconds (1);
		// PingPong looping keeps both buttons pulsing for as long as the menu is shown.
		iTween.ShakeScale (GameObject.Find ("more_games"), iTween.Hash ("x",0.1f , "y", 0.1f, "easetype", iTween.EaseType.linear, "time", 1.0f, "islocal", true, "looptype",iTween.LoopType.pingPong));
		iTween.ShakeScale (GameObject.Find ("rate_us"), iTween.Hash ("x",0.1f , "y", 0.1f, "easetype", iTween.EaseType.linear, "time", 1.0f, "islocal", true, "looptype",iTween.LoopType.pingPong));
		
		yield return new WaitForSeconds (1);

		iTween.MoveTo (GameObject.Find("mainLogo"), iTween.Hash ("y", 0.82f, "easetype", iTween.EaseType.easeOutBounce, "time", 1.0f, "islocal", true));
		yield return new WaitForSeconds (1);
		// The Animator is enabled only after the one-second drop, so its animation starts once the
		// logo has landed.
		GameObject.Find ("mainLogo").GetComponent<Animator>().enabled = true;
		yield return new WaitForSeconds (1);


		iTween.MoveTo (GameObject.Find("PLAY"), iTween.Hash ("y", 0.261f, "easetype", iTween.EaseType.easeOutBounce, "time", 1.0f, "islocal", true));

		yield return new WaitForSeconds (1);
		// The buttons are enabled last, after 2+4+1+1+1+1+1 = 11 seconds, so taps made during the
		// intro animation do nothing.
		GameObject.Find("more_games").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("rate_us").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("button").GetComponent<tk2dButton> ().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
		ralsanix.elnerex.rotate_by ("button", 10);
	}
	void play_game () {
		ralsanix.elnerex.hit (GameObject.Find ("button"));
		ralsanix.elnerex.click_2 ();
		// SceneNumber is set before LoadingScene is loaded, the same pattern every scene change in
		// these scripts follows.
		LoadingScene.SceneNumber = 1;
		Application.LoadLevel ("LoadingScene");
	}
	void rate_us () {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.galtebex.fashion.tailor.games.girls");
	}
	void more_games () {
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=galtebex");
	}
}
