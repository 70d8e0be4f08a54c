/*
 * Final scene: requests a banner, shows COlorShirt after four seconds, and fades in every sprite
 * tagged "color" a little each frame. HOME stops the music, shows an ad and returns to scene 0.
 */
using UnityEngine;
using System.Collections;

public class last_scene5 : MonoBehaviour {
	public GameObject COlorShirt;
	// Use this for initialization
	IEnumerator Start () {
		TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.POSITION_RIGHT);

		yield return new WaitForSeconds (4);
		ralsanix.elnerex.sprite_on(COlorShirt);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			LoadingScene.SceneNumber = 0;
			Application.LoadLevel ("LoadingScene");
		}
		foreach (GameObject colors in GameObject.FindGameObjectsWithTag ("color")) {
			// At 0.001 per frame, a sprite starting at alpha 0 reaches 1 after 1000 frames, about
			// 17 seconds at 60 fps.
			colors.GetComponent<SpriteRenderer> ().color = new Color (255, 255, 255, colors.GetComponent<SpriteRenderer> ().color.a + 0.001f);
		}
	}
	void HOME () {
		GameObject.Find ("b.g63 (1)").GetComponent<AudioSource> ().Stop ();
		TeldetixAli.ShowUnityAd ();
		LoadingScene.SceneNumber = 0;
		Application.LoadLevel ("LoadingScene");
	}
}
