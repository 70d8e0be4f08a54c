// The host's part of the game, which Unity's player does on a device: loads scene 0 on the stand-in engine and
// takes typed commands, one a line, until input ends, printing what the stand-ins report.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
	/// <summary>
	/// The first word of each entry is the command name that Do matches on, and the whole entry is
	/// what a malformed command prints as its usage.
	/// </summary>
	static readonly string[] usage = { "wait S", "click NAME", "drag NAME X Y S", "key Escape", "show NAME" };

	public static void Main ()
	{
		Start ();
		// Runs one command per line until ReadLine returns null at the end of input; the usage
		// list has no quit command.
		for (string line; (line = Console.ReadLine ()) != null; )
			Do (line);
	}

	public static void Start ()
	{
		Engine.Reset ();
		Scenes.Register ();
		Application.LoadLevel (0);
		// LoadLevel only marks scene 0 as pending, and this frame is what builds it, so the first
		// command already sees the scene's objects.
		Engine.Frame ();
	}

	public static void Do (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		string command = usage.FirstOrDefault (u => u.Split (' ')[0] == words[0]);
		if (command == null) {
			Engine.Report ("unknown command: " + words[0] + " (commands: " + string.Join (", ", usage) + ")");
			return;
		}
		string[] args = words.Skip (1).ToArray ();
		// Each command needs this many trailing numbers: three for drag (X, Y, seconds), one for
		// wait and none for the others.
		int count = words[0] == "drag" ? 3 : words[0] == "wait" ? 1 : 0;
		// Takes the last count words as numbers and the words before them as the name, so "drag
		// Big Piece 1 2 0.5" gives the name "Big Piece" and the numbers 1, 2 and 0.5. A word that
		// won't parse becomes NaN, and too few words give a short array; the check below catches
		// both.
		float[] numbers = args.Skip (Math.Max (args.Length - count, 0)).Select (w => float.TryParse (w, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : float.NaN).ToArray ();
		string name = string.Join (" ", args.Take (args.Length - count));
		GameObject target = Engine.Named (name);
		// Rejects a wrong count of numbers or a non-numeric one, a name given to wait, a missing
		// name on any other command, and any key but Escape.
		if (numbers.Length != count || numbers.Any (float.IsNaN) || (name.Length > 0) == (words[0] == "wait") || (words[0] == "key" && name != "Escape"))
			Engine.Report ("usage: " + command);
		else if (words[0] == "wait")
			Engine.Wait (numbers[0]);
		else if (words[0] == "key")
			Engine.Key (KeyCode.Escape);
		else if (target == null)
			Engine.Report ("no object named " + name);
		else if (words[0] == "click" && !Tap (target))
			Engine.Report (name + " can't be tapped now");
		else if (words[0] == "drag" && !Engine.Drag (target, new Vector3 (numbers[0], numbers[1]), numbers[2]))
			Engine.Report (name + " can't be pressed now");
		else if (words[0] == "show")
			Engine.Report (Show (target));
	}

	static bool Tap (GameObject target)
	{
		Button button = target.GetComponent<Button> ();
		// Where the object has a tk2dButton, that button decides the tap itself, ahead of any
		// Button.
		if (target.GetComponent<tk2dButton> () is tk2dButton tk)
			return tk.Tap ();
		if (button == null || !button.interactable || !target.activeInHierarchy)
			return false;
		button.onClick ();
		return true;
	}

	/// <summary>
	/// Builds one line such as "Piece: active, at (1, 2, 0), sprite blank, alpha 0.5, renderer on,
	/// collider off".
	/// </summary>
	static string Show (GameObject target)
	{
		SpriteRenderer sprite = target.GetComponent<SpriteRenderer> ();
		string state = target.name + ": " + (target.activeInHierarchy ? "active" : "inactive") + ", at " + target.transform.position;
		if (sprite != null)
			state += ", sprite " + (sprite.sprite == null ? "blank" : sprite.sprite.name) + ", alpha " + sprite.color.a.ToString ("0.##;-0.##;0", CultureInfo.InvariantCulture);
		state += Part ("renderer", sprite) + Part ("collider", target.GetComponent<Collider> ()) + Part ("button", target.GetComponent<tk2dButton> ()) + Part ("animator", target.GetComponent<Animator> ());
		if (target.GetComponent<Button> () is Button button)
			state += ", button " + (button.interactable ? "on" : "off");
		return state;
	}

	/// <summary>
	/// Adds nothing for a missing component, so the line lists only the parts the object has.
	/// </summary>
	static string Part (string what, Behaviour part) => part == null ? "" : ", " + what + (part.enabled ? " on" : " off");
}
