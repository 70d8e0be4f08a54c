// The game's scenes, which Unity keeps as scene files: each builder makes blank placeholder objects under the
// names that the scripts find, with the components they get, in the state the scripts imply, and the scripts.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Common makes one object with an AudioSource per name; the tests see these names in lines
	/// such as "sound plays: Fantastic".
	/// </summary>
	static readonly string[] sounds = { "click_1", "click_2", "click_3", "click_4", "click_5", "click_6", "Amazing you did it", "Fantastic", "Great job", "chalk", "laser-2 (1)", "showerS", "ironS", "sewing" };

	/// <summary>
	/// Numbered scenes are keyed by their number as text, which is how LoadingScene.SceneNumber = 3
	/// reaches the builder under "3" in the loading test.
	/// </summary>
	public static void Register ()
	{
		SceneManager.builders["LoadingScene"] = () => Common (typeof (LoadingScene));
		SceneManager.builders["0"] = Menu;
		SceneManager.builders["1"] = Cutting;
		SceneManager.builders["2"] = Joining;
		SceneManager.builders["3"] = Stitching;
		SceneManager.builders["4"] = DressUp;
		SceneManager.builders["5"] = Last;
	}

	static GameObject Make (string name, float x, float y, params Type[] types)
	{
		GameObject made = new GameObject (name, types);
		made.transform.position = new Vector3 (x, y);
		return made;
	}

	/// <summary>
	/// The same x and y are written again as localPosition after parenting, so they end up relative
	/// to the parent: "shirt" at (5, 2) under PIECESSHIRT1 at (12, 0) sits at world (17, 2).
	/// </summary>
	static GameObject Make (string name, float x, float y, Transform parent, params Type[] types)
	{
		GameObject made = Make (name, x, y, types);
		made.transform.parent = parent;
		made.transform.localPosition = new Vector3 (x, y);
		return made;
	}

	/// <summary>
	/// Disables the object's T and returns the object so calls nest; T must already be on it.
	/// </summary>
	static GameObject Off<T> (GameObject made) where T : Behaviour
	{
		made.GetComponent<T> ().enabled = false;
		return made;
	}

	static GameObject Tagged (GameObject made, string tag, float size)
	{
		made.tag = tag;
		made.GetComponent<BoxCollider> ().size = new Vector3 (size, size);
		return made;
	}

	// A 2D Toolkit button that sends its message with the int to the target; it starts disabled.
	static tk2dButton Tk2d (string name, float x, float y, GameObject target, string message, int arg = 0, params Type[] more)
	{
		// Extra component types come first, then SpriteRenderer and tk2dButton; with no extras the
		// object has only those two.
		tk2dButton button = Make (name, x, y, more.Append (typeof (SpriteRenderer)).Append (typeof (tk2dButton)).ToArray ()).GetComponent<tk2dButton> ();
		button.targetObject = target;
		button.messageName = message;
		button.messageArg = arg;
		// A disabled button's Tap sends nothing, so callers that want one live at once enable it
		// again, as OFF, offp, the selection buttons and HOME do.
		button.enabled = false;
		return button;
	}

	static Button Ui (string name, float x, float y, Transform parent, Action onClick)
	{
		Button button = Make (name, x, y, parent, typeof (RectTransform), typeof (Button)).GetComponent<Button> ();
		button.onClick = onClick;
		return button;
	}

	/// <summary>
	/// Names run from 0 to count - 1, so Sprites("cap", 5) gives "cap 0" to "cap 4".
	/// </summary>
	static Sprite[] Sprites (string name, int count) => Enumerable.Range (0, count).Select (i => new Sprite { name = name + " " + i }).ToArray ();

	// What every scene has: the camera, the sounds and the hit particle that the helpers play, and "Main" with the scene's script.
	static GameObject Common (Type script)
	{
		Make ("Main Camera", 0, 0, typeof (Camera)).tag = "MainCamera";
		Make ("Hit_03", 0, 0, typeof (ParticleSystem));
		foreach (string sound in sounds)
			Make (sound, 0, 0, typeof (AudioSource));
		return Make ("Main", 0, 0, script);
	}

	static void Menu ()
	{
		GameObject main = Common (typeof (main_menu1));
		// The music object is made only when none exists, so rebuilding the menu keeps one copy;
		// the menu test finds it still playing after the load into the cutting scene.
		if (GameObject.Find ("b.g63 (1)") == null)
			Make ("b.g63 (1)", 0, 0, typeof (AudioSource), typeof (BgSoundScript));
		main.GetComponent<main_menu1> ().CHaracter = Make ("CHaracter", -9, -1, typeof (SpriteRenderer));
		Off<Animator> (Make ("mainLogo", 0, 7, typeof (SpriteRenderer), typeof (Animator)));
		Tk2d ("button", 0, -7, main, "play_game").transform.parent = Make ("PLAY", 0, -7, typeof (SpriteRenderer)).transform;
		Tk2d ("rate_us", -3, -7, main, "rate_us");
		Tk2d ("more_games", 3, -7, main, "more_games");
	}

	static void Cutting ()
	{
		GameObject main = Common (typeof (cuttingSceneScript2));
		// Slot 0 is null so dress numbers 1 and 2 index the array directly.
		Transform dress = Make ("DRESS", 0, 8).transform;
		GameObject[] dresses = { null, Make ("dress1", 0, 0, dress), Make ("dress2", 0, 0, dress) };
		string[][] pieces = { null, new[] { "piece1", "piece2", "piece3", "piece4", "f_piece1", "f_piece2", "f_piece3", "f_piece4", "f_piece5", "f_piece6" }, new[] { "piece1", "piece2", "piece3", "piece4", "piece5", "leg-1" } };
		main.GetComponent<cuttingSceneScript2> ().DRESSES_SEL = dresses;
		for (int d = 1; d <= 2; d++) {
			// 343 lines form 7 rows of 49: column i % 49 steps 0.1 right from x -2.4 and row i /
			// 49 steps 0.3 down from y 1, so i = 50 lands at local (-2.3, 0.7).
			for (int i = 0; i < 343; i++)
				Off<BoxCollider> (Off<SpriteRenderer> (Tagged (Make ("line (" + (i + 1) + ")", -2.4f + 0.1f * (i % 49), 1 - 0.3f * (i / 49), dresses[d].transform, typeof (SpriteRenderer), typeof (BoxCollider)), "draw_dots", 0.05f)));
			for (int i = 0; i < pieces[d].Length; i++)
				Make (pieces[d][i], 0.5f * i - 2.5f, -1.5f, dresses[d].transform, typeof (SpriteRenderer));
			// Deactivated only after its children are made, so the whole dress starts hidden.
			dresses[d].SetActive (false);
		}
		// The drops run leftward from x 3.4 in steps of 0.33, so drop (21) sits at -3.2; alpha 0
		// keeps each invisible until the shower raises it.
		for (int i = 0; i < 21; i++)
			Tagged (Make ("drop (" + (i + 1) + ")", 3.4f - 0.33f * i, 2.15f, typeof (SpriteRenderer), typeof (BoxCollider)), "water_drop", 0.2f).GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		for (int z = 1; z <= 4; z++)
			Off<Animator> (Tk2d ("fun_btn" + z, -12, 4 - 1.5f * z, main, "functionality_btns", z, typeof (Animator)).gameObject);
		// Enabled buttons with disabled colliders: Tap refuses while a present collider is
		// disabled, so OFF (machinesOn 1) and offp (machinesOn 2) work only once their collider is
		// turned on.
		Off<BoxCollider> (Tk2d ("OFF", 6, -3, main, "machinesOn", 1, typeof (BoxCollider)).gameObject).GetComponent<tk2dButton> ().enabled = true;
		Off<BoxCollider> (Tk2d ("offp", -6, -3, main, "machinesOn", 2, typeof (BoxCollider)).gameObject).GetComponent<tk2dButton> ().enabled = true;
		Tk2d ("clickButton", 0, -8, main, "next");
		// The water collider and both particle systems are children of the shower, so they move
		// with it when it is dragged.
		Transform shower = Off<BoxCollider> (Make ("machine_part", 12, 4.41f, typeof (SpriteRenderer), typeof (Drag))).transform;
		Off<BoxCollider> (Make ("water_collider", 0, -2.26f, shower, typeof (BoxCollider), typeof (cuttingCollider2)));
		for (int i = 1; i <= 2; i++)
			Make ("water_shower" + i, i - 1.5f, -1, shower, typeof (ParticleSystem));
		Off<BoxCollider> (Make ("pressMachine", -12, 2.15f, typeof (SpriteRenderer), typeof (Drag), typeof (cuttingCollider2)));
		// Of these seven sprites only ironLayer and redCloth start visible.
		foreach (string name in new[] { "ON", "onp", "indicator1", "indicator2", "laser", "ironLayer", "redCloth" })
			Make (name, 0, 0, typeof (SpriteRenderer)).GetComponent<SpriteRenderer> ().enabled = name == "ironLayer" || name == "redCloth";
		Make ("Steam", -3.38f, 2, typeof (ParticleSystem));
		foreach (string machine in new[] { "sketching-machine", "cutter_machine" })
			Off<Animator> (Make (machine, 0, -6, typeof (SpriteRenderer), typeof (Animator), typeof (BoxCollider), typeof (cuttingCollider2)));
	}

	static void Joining ()
	{
		GameObject main = Common (typeof (joinClothes));
		GameObject[] clothes = { null, Make ("PIECESSHIRT1", 12, 0), Make ("PIECESSHIRT", 12, 0) };
		main.GetComponent<joinClothes> ().ONDRESS = clothes;
		string[] shirt = { "shirt", "f_piece1", "f_piece2", "f_piece3", "f_piece4", "f_piece5", "f_piece6", "f_piece7" };
		// Shirt pieces alternate between local x 5 and 6 and step 0.6 down from y 2, with
		// colliders off; the legs below keep theirs on.
		for (int i = 0; i < 8; i++)
			Off<BoxCollider> (Tagged (Make (shirt[i], 5 + i % 2, 2 - 0.6f * i, clothes[1].transform, typeof (SpriteRenderer), typeof (Drag)), "shirt_j", 0.5f));
		for (int i = 1; i <= 2; i++)
			Tagged (Make ("leg-" + i, 6, 3 - 2 * i, clothes[2].transform, typeof (SpriteRenderer), typeof (Drag)), "pant_j", 0.5f);
		clothes[1].SetActive (false);
		clothes[2].SetActive (false);
		// These three share (-2, 1.5), the point the joining test drags every piece to.
		Make ("joinCollider", -2, 1.5f, typeof (BoxCollider), typeof (colliderJoin));
		Make ("clothesHit", -2, 1.5f, typeof (ParticleSystem));
		Off<SpriteRenderer> (Make ("indicator", -2, 1.5f, typeof (SpriteRenderer)));
		for (int i = 1; i <= 2; i++)
			Tk2d ("btn_" + i, 12, 2 - 2 * i, main, "selectDress", i);
		Tk2d ("clickButton", 0, -8, main, "next");
	}

	static void Stitching ()
	{
		GameObject main = Common (typeof (stitching_dress3));
		GameObject[] pieces = { null, Make ("PIECESSHIRT1", -12, 0, typeof (SpriteRenderer), typeof (Drag)), Make ("PIECESSHIRT", -12, 0, typeof (SpriteRenderer), typeof (Drag)) };
		main.GetComponent<stitching_dress3> ().ONDRESS = pieces;
		for (int p = 1; p <= 2; p++) {
			// The same 7 by 49 grid as the cutting lines, from x -5.3 with rows 0.2 apart, but
			// renderers stay on; the stitching test finds them turned off as the piece is dragged.
			for (int i = 0; i < 343; i++)
				Tagged (Make ("dot (" + (i + 1) + ")", -5.3f + 0.1f * (i % 49), 0.6f - 0.2f * (i / 49), pieces[p].transform, typeof (SpriteRenderer), typeof (BoxCollider)), "draw_dots", 0.04f);
			// The piece's own collider goes off and it starts inactive.
			Off<BoxCollider> (pieces[p]).SetActive (false);
		}
		Off<BoxCollider> (Off<Animator> (Make ("needle", 0, 0, typeof (SpriteRenderer), typeof (Animator), typeof (BoxCollider), typeof (stitching_collider3)))).GetComponent<BoxCollider> ().size = new Vector3 (0.3f, 1.6f);
		Off<Animator> (Make ("CHALKDOTS", 0, 0, typeof (Animator)));
		Make ("sew_machine", 0, 9, typeof (SpriteRenderer));
		Tk2d ("on_btn", 5, -3, main, "onMachine");
		for (int i = 1; i <= 2; i++)
			Tk2d ("btn_" + i, 12, 2 - 2 * i, main, "selectDress", i);
		Tk2d ("clickButton", 0, -8, main, "next");
	}

	static void DressUp ()
	{
		GameObject main = Common (typeof (dressup4));
		dressup4 dressup = main.GetComponent<dressup4> ();
		dressup.Textures = Sprites ("texture", 10);
		dressup.CAPS = Sprites ("cap", 5);
		dressup.SHIRT = Sprites ("shirt", 5);
		dressup.RLEG = Sprites ("right leg", 5);
		dressup.LLEG = Sprites ("left leg", 5);
		dressup.FACE = Sprites ("face", 5);
		dressup.GLASSES = Sprites ("glasses", 5);
		dressup.MUFLAR = Sprites ("muffler", 5);
		Transform grid = Make ("grid", 12, 0).transform;
		Transform items = Make ("items", -34.5f, 0, grid, typeof (RectTransform)).transform;
		string[] panels = { "textures", "caps", "dresses", "faces", "glasses", "mufflers" };
		string[] wear = { null, "capWear", "dressWear", "faceChange", "glassChange", "muflarChange" };
		// GRID follows panels order, so GRID[0] holds the texture buttons and GRID[k] the panel
		// used after selection_btn k.
		dressup.GRID = panels.Select (p => Make (p, 0, 0, items)).ToArray ();
		// t takes 1, 3, 5, 7 and 9, so only odd-numbered textures get a button, each sending its
		// own number.
		for (int t = 1; t <= 9; t += 2)
			Tk2d ("textures" + t, t, 2, main, "TEXTURES_SHIRT", t).transform.parent = dressup.GRID[0].transform;
		for (int p = 1; p < panels.Length; p++) {
			for (int n = 1; n <= 4; n++) {
				// A for loop's variable is shared by all its iterations, so the lambda captures
				// these per-iteration copies; reading p and n directly would give their values
				// after the loops end. For example "caps (2)" sends capWear with 2.
				string message = wear[p];
				int item = n;
				Ui (panels[p] + " (" + n + ")", 2 * n, 2, dressup.GRID[p].transform, () => main.SendMessage (message, item));
			}
			dressup.GRID[p].SetActive (false);
		}
		foreach (string part in new[] { "textureonshirt", "cap1", "shirt", "leg-1", "leg-2", "face", "glass1", "muf1" })
			Make (part, -4, 0, typeof (SpriteRenderer));
		// With no target its Tap fails; it only parents the six selection buttons, which sit at
		// the same spot.
		Transform next = Tk2d ("clickButton", -12, -3, null, null).transform;
		// Seven slots so k from 1 to 6 indexes directly; the first five send dressUpFunction with
		// k, the sixth sends next, and only selection_btn1 starts active.
		dressup.selection_btn = new GameObject[7];
		for (int k = 1; k <= 6; k++) {
			dressup.selection_btn[k] = Tk2d ("selection_btn" + k, -12, -3, main, k < 6 ? "dressUpFunction" : "next", k).gameObject;
			dressup.selection_btn[k].GetComponent<tk2dButton> ().enabled = true;
			dressup.selection_btn[k].transform.parent = next;
			dressup.selection_btn[k].SetActive (k == 1);
		}
		// grid_movement gets 1 for left and 2 for right; leftBtn starts not interactable.
		Ui ("leftBtn", -6, -4, grid, () => dressup.grid_movement (1)).interactable = false;
		Ui ("rightBtn", 6, -4, grid, () => dressup.grid_movement (2));
	}

	static void Last ()
	{
		GameObject main = Common (typeof (last_scene5));
		// Starts hidden; the last-scene test finds it shown between 3.5 and 4.5 seconds in.
		main.GetComponent<last_scene5> ().COlorShirt = Off<SpriteRenderer> (Make ("COlorShirt", 0, 0, typeof (SpriteRenderer)));
		for (int i = 1; i <= 3; i++) {
			GameObject color = Make ("color (" + i + ")", 2 * i - 4, -2, typeof (SpriteRenderer));
			color.tag = "color";
			color.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		}
		// HOME is live from the start, unlike Tk2d's disabled default.
		Tk2d ("HOME", -7, 4, main, "HOME").enabled = true;
	}
}
