/*
 * Runs a dress-up screen in which picking an item swaps the sprite on a named body part and then
 * starts dressupSelectionButton. That coroutine shows selection_btn[selection_counter] and brings
 * in a pulsing clickButton. dressUpFunction then hides the previous grid, shows the chosen one,
 * hides that selection button and advances selection_counter, so item picks and grid changes
 * alternate step by step. grid_movement slides the items panel between two fixed positions. Escape
 * returns to scene 0 and next goes to scene 5, both through LoadingScene.
 */
using UnityEngine;
using System.Collections;
using Anima2D;
using UnityEngine.UI;

public class dressup4 : MonoBehaviour {
	public GameObject[] GRID;
	public GameObject[] selection_btn;
	public SpriteMesh[] SPRITESMesh;
	public Sprite[] CAPS;
	public Sprite[] SHIRT;
	public Sprite[] RLEG;
	public Sprite[] LLEG;
	public Sprite[] FACE;
	public Sprite[] GLASSES;
	public Sprite[] MUFLAR;
	public Sprite[] Textures;
	/// <summary>
	/// Starts at 0, so the first dressUpFunction call hides GRID[0].
	/// </summary>
	int prev_grid;
	/// <summary>
	/// Indexes selection_btn starting at 1 and only grows in dressUpFunction, so selection_btn
	/// needs an entry for every step the player can reach.
	/// </summary>
	int selection_counter =1;
	// Use this for initialization
	IEnumerator Start () {
		TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.POSITION_TOP);
		yield return new WaitForSeconds (1);
		ralsanix.elnerex.HorizontalItween_bounce_x	 ("grid", 2.34f);
		yield return new WaitForSeconds (1);

		ralsanix.elnerex.but_on ("textures1");
		ralsanix.elnerex.but_on ("textures3");
		ralsanix.elnerex.but_on ("textures5");
		ralsanix.elnerex.but_on ("textures7");
		ralsanix.elnerex.but_on ("textures9");
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			LoadingScene.SceneNumber = 0;
			Application.LoadLevel ("LoadingScene");
		}
	}
	/// <summary>
	/// One number picks both the button and the sprite, e.g. 3 hits "textures3" and puts
	/// Textures[3] on the shirt, so array slots must match the button name numbers.
	/// </summary>
	void TEXTURES_SHIRT(int textures123) {
		ralsanix.elnerex.click_2 ();
		ralsanix.elnerex.hit (GameObject.Find ("textures" + textures123));
		GameObject.Find ("textureonshirt").GetComponent<SpriteRenderer> ().sprite = Textures[textures123];
		ralsanix.elnerex.HorizontalItween_bounce_x ("clickButton", -3.86f);
	}
	IEnumerator dressupSelectionButton () {
		selection_btn [selection_counter].SetActive (true);
		alsalio_namespace.alsalio.HorizontalItween_bounce ("clickButton", -3.67f);
		yield return new WaitForSeconds (1);
		// The button is enabled only after the one-second wait, so it cannot be pressed while it
		// is still sliding in.
		GameObject.Find ("clickButton").GetComponent<tk2dButton>().enabled = true;
		iTween.ShakeScale (GameObject.Find ("clickButton"), iTween.Hash ("x",0.1f , "y", 0.1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// A move_g of 1 places items at x -34.5 and disables leftBtn, while 2 places it at x 38 and
	/// disables rightBtn. Any other value only plays the click.
	/// </summary>
	public void  grid_movement (int move_g) {
		ralsanix.elnerex.click_1 ();
		if (move_g == 1) {
			ralsanix.elnerex.hit (GameObject.Find ("leftBtn"));
			GameObject.Find("items").GetComponent<RectTransform> ().localPosition = new Vector3(-34.5f, -2.861e-06f, 0.0f);
			GameObject.Find("leftBtn").GetComponent<Button> ().interactable= false;
			GameObject.Find("rightBtn").GetComponent<Button> ().interactable= true;
		}
		if (move_g == 2) {
			ralsanix.elnerex.hit (GameObject.Find ("rightBtn"));
			GameObject.Find("items").GetComponent<RectTransform> ().localPosition = new Vector3(38f, -2.861e-06f, 0.0f);
			GameObject.Find("leftBtn").GetComponent<Button> ().interactable= true;
			GameObject.Find("rightBtn").GetComponent<Button> ().interactable= false;
		}
	} IEnumerator dressUpFunction (int dressup_sel) {
		ralsanix.elnerex.hit (GameObject.Find ("clickButton"));
		ralsanix.elnerex.click_6 ();
		// The old grid is hidden before the one-second wait and the new one is shown after it, so
		// no grid is visible while clickButton slides away.
		GRID [prev_grid].SetActive (false);
		alsalio_namespace.alsalio.HorizontalItween_bounce ("clickButton", -6.04f);
		yield return new WaitForSeconds (1);
		GRID [dressup_sel].SetActive (true);
		prev_grid = dressup_sel;
		// The button is hidden before the counter is incremented, so the next
		// dressupSelectionButton call shows the following button rather than the same one.
		selection_btn [selection_counter].SetActive (false);
		selection_counter ++;
	}

	public void capWear (int c_wear) {
		ralsanix.elnerex.click_2 ();
		GameObject.Find ("cap1").GetComponent<SpriteRenderer> ().sprite = CAPS [c_wear];
		// Started by name, so the string must match the coroutine's method name exactly.
		StartCoroutine ("dressupSelectionButton");
	}
	public void dressWear(int d_wear) {
		ralsanix.elnerex.click_2 ();
		GameObject.Find ("shirt").GetComponent<SpriteRenderer> ().sprite = SHIRT [d_wear];
		GameObject.Find ("leg-1").GetComponent<SpriteRenderer> ().sprite = RLEG [d_wear];
		GameObject.Find ("leg-2").GetComponent<SpriteRenderer> ().sprite = LLEG [d_wear];
		StartCoroutine ("dressupSelectionButton");
	}
	public void  faceChange (int f_change) {
		ralsanix.elnerex.click_2 ();
		GameObject.Find ("face").GetComponent<SpriteRenderer> ().sprite = FACE [f_change];
		StartCoroutine ("dressupSelectionButton");
	}
	public void glassChange (int g_change) {
		ralsanix.elnerex.click_2 ();
		GameObject.Find ("glass1").GetComponent<SpriteRenderer> ().sprite = GLASSES [g_change];
		StartCoroutine ("dressupSelectionButton");
	}
	public void muflarChange (int m_change) {
		ralsanix.elnerex.click_2 ();
		GameObject.Find ("muf1").GetComponent<SpriteRenderer> ().sprite = MUFLAR [m_change];
		StartCoroutine ("dressupSelectionButton");
	}
	void next () {
		LoadingScene.SceneNumber = 5;
		Application.LoadLevel ("LoadingScene");
	}
}
