/*
 * xUnit tests that drive the player through Player.Do command lines such as "click", "drag" and
 * "wait", then check object state and the text the engine reports. The constructor routes
 * Engine.Output into a list, so assertions read lines like "sound plays: …", "scene loaded: …" and
 * "ad: …". Most tests call Reach to start the player and load a numbered scene through
 * LoadingScene; a few call Engine.Reset and build their own objects to exercise one script alone.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine is one static world: the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so every test starts with an empty list.
	/// </summary>
	readonly List<string> said = new List<string> ();

	public GameTests ()
	{
		Engine.Output = said.Add;
	}

	static GameObject Obj (string name) => Engine.Named (name);
	static bool On<T> (string name) where T : Behaviour => Obj (name).GetComponent<T> ().enabled;

	static void Play (params string[] lines)
	{
		foreach (string line in lines)
			Player.Do (line);
	}

	// From the player's start, through LoadingScene, to the scene of that number.
	static void Reach (int scene)
	{
		Player.Start ();
		Engine.Frame ();
		LoadingScene.SceneNumber = scene;
		Application.LoadLevel ("LoadingScene");
		// The short wait lets LoadingScene's Start run and load the chosen level.
		Engine.Wait (0.1f);
	}

	/// <summary>
	/// Only private instance fields are found; GetField returns null for a missing or public field
	/// and SetValue then throws, and the boxed value needs a float field.
	/// </summary>
	static void Set (object script, string field, float value) => script.GetType ().GetField (field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue (script, value);

	[Fact]
	public void CameraScriptsFollowTheirTargetsWithinBounds ()
	{
		Engine.Reset ();
		GameObject packet = new GameObject ("close_packet"), girl = new GameObject ("GIRL");
		MonoBehaviour[] cameras = { new GameObject ("camera").AddComponent<camera_script> (), new GameObject ("camera2").AddComponent<camera_script_girl_move> () };
		foreach (MonoBehaviour camera in cameras) {
			Set (camera, "xMin", -1);
			Set (camera, "xMax", 1);
			Set (camera, "yMin", -2);
			Set (camera, "yMax", 2);
		}
		packet.transform.position = new Vector3 (0.5f, 5);
		girl.transform.position = new Vector3 (-4, 1.5f);
		Engine.Frame ();
		// The first camera tracks close_packet: x 0.5 is inside [-1, 1] while y 5 clamps to 2. The
		// second tracks GIRL: x -4 clamps to -1 and y 1.5 stays.
		Assert.Equal ("(0.5, 2, 0)", cameras[0].transform.position.ToString ());
		Assert.Equal ("(-1, 1.5, 0)", cameras[1].transform.position.ToString ());
	}

	[Fact]
	public void DragFollowsTheMouseAndGoesBackOnRelease ()
	{
		Engine.Reset ();
		new GameObject ("Main Camera", typeof (Camera)).tag = "MainCamera";
		new GameObject ("indicator1", typeof (SpriteRenderer));
		GameObject shower = new GameObject ("machine_part", typeof (Drag));
		Input.mousePosition = Vector3.zero;
		shower.SendMessage ("OnMouseDown");
		Assert.False (On<SpriteRenderer> ("indicator1"));
		Input.mousePosition = new Vector3 (2, 3);
		shower.SendMessage ("OnMouseDrag");
		Assert.Equal ("(2, 3, 0)", shower.transform.position.ToString ());
		shower.SendMessage ("OnMouseUp");
		// With the camera at the origin the mouse position is read as the world position, and
		// release puts the shower back at (0, 0, 0), where the press found it.
		Assert.Equal ("(0, 0, 0)", shower.transform.position.ToString ());
		Assert.True (On<SpriteRenderer> ("indicator1"));
	}

	[Fact]
	public void LoadingSceneLoadsTheSceneWhoseNumberWasSet ()
	{
		Engine.Reset ();
		SceneManager.builders["LoadingScene"] = () => new GameObject ("Main", typeof (LoadingScene));
		SceneManager.builders["3"] = () => new GameObject ("three");
		LoadingScene.SceneNumber = 3;
		Application.LoadLevel ("LoadingScene");
		Engine.Wait (0.1f);
		Assert.NotNull (GameObject.Find ("three"));
		// The loading scene's own objects are gone once the numbered scene loads.
		Assert.Null (GameObject.Find ("Main"));
	}

	[Fact]
	public void MenuIntroEnablesItsButtonsAndPlayGoesToCuttingWithTheMusicOn ()
	{
		Player.Start ();
		Play ("click button", "wait 12");
		// The tap at the start is refused and no load follows within 12 seconds; one second later
		// all three buttons are enabled.
		Assert.Equal ("button can't be tapped now", said[1]);
		Assert.DoesNotContain ("scene loaded: LoadingScene", said);
		Play ("wait 1");
		Assert.All (new[] { "button", "rate_us", "more_games" }, b => Assert.True (On<tk2dButton> (b)));
		Play ("click rate_us", "click more_games", "click button", "wait 0.1");
		Assert.Contains ("url opened: https://play.google.com/store/apps/details?id=com.galtebex.fashion.tailor.games.girls", said);
		Assert.Contains ("url opened: https://play.google.com/store/apps/developer?id=galtebex", said);
		// The last four lines must come in exactly this order.
		Assert.Equal (new[] { "sound plays: click_2", "scene loaded: LoadingScene", "scene loaded: 1", "ad: banner at POSITION_BOTTOM" }, said.Skip (said.Count - 4));
		Assert.True (Obj ("b.g63 (1)").GetComponent<AudioSource> ().isPlaying);
		Assert.Contains ("ad: banner at POSITION_RIGHT", said);
	}

	[Fact]
	public void LastSceneShowsTheShirtAndHomeGoesBackToTheMenu ()
	{
		Reach (5);
		Play ("wait 3.5");
		Assert.False (On<SpriteRenderer> ("COlorShirt"));
		Play ("wait 1");
		Assert.True (On<SpriteRenderer> ("COlorShirt"));
		Assert.True (Obj ("color (1)").GetComponent<SpriteRenderer> ().color.a > 0.2f);
		Play ("click HOME", "wait 0.1");
		// From the moment the music stops, the next three lines must be the full-screen ad and the
		// two loads, in order.
		Assert.Equal (new[] { "sound stops: b.g63 (1)", "ad: full-screen ad", "scene loaded: LoadingScene", "scene loaded: 0" }, said.SkipWhile (s => s != "sound stops: b.g63 (1)").Take (4));
	}

	[Fact]
	public void EachSceneAsksForItsBannerAtItsPosition ()
	{
		// Indexed by scene number, from the menu at 0 to the last scene at 5.
		string[] positions = { "RIGHT", "BOTTOM", "BOTTOM", "BOTTOM", "TOP", "RIGHT" };
		for (int scene = 0; scene < positions.Length; scene++) {
			Reach (scene);
			// The banner request must be the last line once each scene is reached.
			Assert.Equal ("ad: banner at POSITION_" + positions[scene], said.Last ());
		}
	}

	[Fact]
	public void EscapeReturnsToTheMenuFromCuttingStitchingDressUpAndLast ()
	{
		foreach (int scene in new[] { 1, 3, 4, 5 }) {
			Reach (scene);
			Play ("key Escape", "wait 0.1");
			Assert.NotNull (Obj ("Main").GetComponent<main_menu1> ());
		}
	}

	/// <summary>
	/// One dress through the cutting scene: shower on and dragged across, then the press, then
	/// fun_btn3. The first eight steps stop just before the press drag, so a test can do that drag
	/// itself and resume with Skip (8).
	/// </summary>
	static readonly string[] dress = { "click fun_btn1", "wait 1.5", "click OFF", "drag machine_part -4 4.41 5", "wait 1.5", "click fun_btn2", "wait 1.5", "click offp", "drag pressMachine 4 2.15 5", "wait 1.5", "click fun_btn3" };

	[Fact]
	public void CuttingSceneWashesIronsMarksAndCutsBothDressesThenGoesOn ()
	{
		Reach (1);
		Play ("wait 10");
		Play (dress.Take (8).ToArray ());
		Play ("drag pressMachine -0.5 2.15 2");
		float ironLayer = Obj ("ironLayer").GetComponent<SpriteRenderer> ().color.a;
		// Moving the press further across lowers ironLayer's alpha below the value read after the
		// first move.
		Play ("drag pressMachine 1.2 2.15 0.3");
		Assert.True (Obj ("ironLayer").GetComponent<SpriteRenderer> ().color.a < ironLayer);
		Play (dress.Skip (8).ToArray ());
		Play ("wait 19.5", "click fun_btn4", "wait 23");
		// After the first cut, dress2 is shown, dress1 hidden and fun_btn1 enabled again.
		Assert.True (Obj ("dress2").activeInHierarchy && !Obj ("dress1").activeInHierarchy);
		Assert.True (On<tk2dButton> ("fun_btn1"));
		Play (dress);
		Play ("wait 9.5", "click fun_btn4", "wait 17");
		// One counted part and one "Fantastic" per dress.
		Assert.Equal (2, Obj ("Main").GetComponent<cuttingSceneScript2> ().dressPartCounter);
		Assert.True (Obj ("dress2").activeInHierarchy);
		Assert.Equal (2, said.Count (s => s == "sound plays: Fantastic"));
		Play ("click clickButton", "wait 0.1");
		Assert.Contains ("scene loaded: 2", said);
	}

	[Fact]
	public void ShowerCountsEachDropOnceWhenFullyWetAndEndsAtTheTwentyFirst ()
	{
		Reach (1);
		// The slow partial drag leaves drop (10) partly wet: alpha between 0.5 and 1, collider
		// still on.
		Play ("wait 10", "drag machine_part -4 4.41 5", "click fun_btn1", "wait 1.5", "click OFF", "drag machine_part -4 4.41 1.6");
		float alpha = Obj ("drop (10)").GetComponent<SpriteRenderer> ().color.a;
		Assert.True (alpha > 0.5f && alpha < 1);
		Assert.True (On<BoxCollider> ("drop (10)"));
		Play ("drag machine_part -2.55 4.41 9");
		// The sweep to -2.55 counts drops through the twentieth, turning their colliders off, but
		// stops short of drop (21) at x -3.2, so the task is not yet done.
		Assert.False (On<BoxCollider> ("drop (20)"));
		Assert.True (On<BoxCollider> ("drop (21)"));
		Assert.DoesNotContain ("sound plays: Fantastic", said);
		Assert.False (On<tk2dButton> ("fun_btn2"));
		Play ("drag machine_part -4 4.41 5", "wait 1.5");
		// Passing over counted drops again still yields exactly one "Fantastic".
		Assert.Single (said, "sound plays: Fantastic");
		Assert.True (On<tk2dButton> ("fun_btn2"));
	}

	[Fact]
	public void JoiningNeedsAllEightShirtPiecesThenBothLegs ()
	{
		Reach (2);
		Play ("wait 2.5", "click btn_1", "wait 1.5", "drag shirt -2 1.5 1", "drag f_piece1 -2 1.5 1");
		// The second Reach rebuilds the scene, and the static shirtCount reads 0 afterwards, so
		// the first run's drops do not carry over.
		Reach (2);
		Play ("wait 2.5", "click btn_2", "click btn_1", "wait 1.5", "drag shirt 5 5 1");
		// A drop far from joinCollider puts the shirt at (1.75, 2, 0) and counts nothing.
		Assert.Equal ("(1.75, 2, 0)", Obj ("shirt").transform.position.ToString ());
		Assert.Equal (0, colliderJoin.shirtCount);
		foreach (string piece in new[] { "shirt", "f_piece1", "f_piece2", "f_piece3", "f_piece4", "f_piece5", "f_piece6" })
			Play ("drag " + piece + " -2 1.5 1");
		Play ("wait 1.5");
		// Seven of the eight pieces are not enough to enable btn_2.
		Assert.False (On<tk2dButton> ("btn_2"));
		Play ("drag f_piece7 -2 1.5 1", "wait 1.5");
		Assert.True (On<tk2dButton> ("btn_2"));
		Play ("click btn_2", "wait 1.5", "drag leg-1 -2 1.5 1", "wait 2.5");
		Assert.False (On<tk2dButton> ("clickButton"));
		Play ("drag leg-2 -2 1.5 1", "wait 2.5", "click clickButton", "wait 0.1");
		Assert.Contains ("scene loaded: 3", said);
	}

	[Fact]
	public void StitchingCountsEachDotOnceThroughBothPieces ()
	{
		Reach (3);
		Play ("wait 4", "click btn_1", "wait 1.5", "click on_btn", "drag PIECESSHIRT1 1 0 2");
		GameObject[] dots = GameObject.FindGameObjectsWithTag ("draw_dots");
		// Partway across some dots are hidden but which_dress is still 1; the rest of the sweep
		// finishes the first piece.
		Assert.Contains (dots, d => !d.GetComponent<SpriteRenderer> ().enabled);
		Assert.Equal (1, Obj ("Main").GetComponent<stitching_dress3> ().which_dress);
		Play ("drag PIECESSHIRT1 6 0 4", "wait 1.5");
		Assert.All (dots, d => Assert.False (d.GetComponent<SpriteRenderer> ().enabled));
		Assert.Equal (2, Obj ("Main").GetComponent<stitching_dress3> ().which_dress);
		Assert.Single (said, "sound plays: Amazing you did it");
		Assert.False (Obj ("PIECESSHIRT1").activeInHierarchy);
		Play ("click btn_2", "wait 1.5", "drag PIECESSHIRT 7 0 4", "wait 1", "click clickButton", "wait 0.1");
		Assert.Contains ("scene loaded: 4", said);
	}

	[Fact]
	public void DressUpSetsEachPickByItsIndexThenGoesToTheLastScene ()
	{
		Reach (4);
		Play ("wait 2.5", "click textures3", "click rightBtn");
		// textures3 gives "texture 3", so the button's number indexes Textures directly.
		Assert.Equal ("texture 3", Obj ("textureonshirt").GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal (new[] { true, false }, new[] { "leftBtn", "rightBtn" }.Select (b => Obj (b).GetComponent<UnityEngine.UI.Button> ().interactable));
		// rightBtn moves items from x -34.5 to 38 and swaps which arrow is interactable.
		Assert.Equal (38f, Obj ("items").transform.localPosition.x);
		Play ("click leftBtn");
		Assert.Equal (new[] { false, true }, new[] { "leftBtn", "rightBtn" }.Select (b => Obj (b).GetComponent<UnityEngine.UI.Button> ().interactable));
		Assert.Equal (-34.5f, Obj ("items").transform.localPosition.x);
		string[] picks = { "caps (2)", "dresses (3)", "faces (1)", "glasses (4)", "mufflers (2)" };
		for (int k = 1; k <= 5; k++)
			Play ("click selection_btn" + k, "wait 1.5", "click " + picks[k - 1], "wait 1.5");
		// A dress pick sets the shirt and both legs to the same index, here 3.
		Assert.Equal (new[] { "cap 2", "shirt 3", "right leg 3", "left leg 3", "face 1", "glasses 4", "muffler 2" }, new[] { "cap1", "shirt", "leg-1", "leg-2", "face", "glass1", "muf1" }.Select (n => Obj (n).GetComponent<SpriteRenderer> ().sprite.name));
		Play ("click selection_btn6", "wait 0.1");
		Assert.Contains ("scene loaded: 5", said);
	}
}
