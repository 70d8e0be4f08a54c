// Stand-in for the iTween library: a small tween component, written from the game's own calls and driven by
// the stand-in engine's frames. Every ease type runs on one straight curve; each tween ends where it should.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeOutBounce }
	public enum LoopType { none, loop, pingPong }

	string kind;
	bool local;
	LoopType loop;
	Vector3 from, to, shake;
	Vector3[] path;
	float time, done;

	// Keys are read without regard to case: the game writes both "looptype" and "loopType".
	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		iTween tween = Launch (target, args, "move");
		tween.path = args["path"] as Vector3[];
		tween.to = tween.path != null ? tween.path[tween.path.Length - 1] : args["position"] is Vector3 position ? position : Axes (args, tween.from);
		tween.Timing (args);
	}

	public static void ScaleTo (GameObject target, Hashtable args) { To (Launch (target, args, "scale"), args); }
	public static void RotateTo (GameObject target, Hashtable args) { To (Launch (target, args, "rotate"), args); }
	public static void ShakeScale (GameObject target, Hashtable args) { Shake (Launch (target, args, "scale"), args); }
	public static void ShakeRotation (GameObject target, Hashtable args) { Shake (Launch (target, args, "rotate"), args); }

	public static void RotateBy (GameObject target, Hashtable args)
	{
		iTween tween = Launch (target, args, "rotate");
		// Adds the values as degrees, whereas iTween's RotateBy counts them in whole turns and
		// multiplies them by 360.
		tween.to = tween.from + Axes (args, Vector3.zero);
		tween.Timing (args);
	}

	public static void Stop (GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween> ())
			Destroy (tween);
	}

	// A new tween of a kind replaces the one of that kind running on the object.
	static iTween Launch (GameObject target, Hashtable args, string kind)
	{
		foreach (iTween old in target.GetComponents<iTween> ().Where (t => t.kind == kind))
			Destroy (old);
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.local = args["islocal"] is bool local && local;
		tween.loop = args["looptype"] is LoopType loop ? loop : LoopType.none;
		tween.from = tween.Get ();
		return tween;
	}

	static void To (iTween tween, Hashtable args)
	{
		tween.to = Axes (args, tween.from);
		tween.Timing (args);
	}

	static void Shake (iTween tween, Hashtable args)
	{
		tween.to = tween.from;
		tween.shake = Axes (args, Vector3.zero);
		tween.Timing (args);
	}

	static Vector3 Axes (Hashtable args, Vector3 v)
	{
		return new Vector3 (args["x"] is float x ? x : v.x, args["y"] is float y ? y : v.y, args["z"] is float z ? z : v.z);
	}

	void Timing (Hashtable args)
	{
		time = args["time"] is float t ? t : args["speed"] is float speed ? Vector3.Distance (from, to) / speed : 1f;
	}

	Vector3 Get () => kind == "move" ? (local ? transform.localPosition : transform.position) : kind == "scale" ? transform.localScale : transform.eulerAngles;

	void Set (Vector3 value)
	{
		if (kind == "scale")
			transform.localScale = value;
		else if (kind == "rotate")
			transform.eulerAngles = value;
		else if (local)
			transform.localPosition = value;
		else
			transform.position = value;
	}

	Vector3 At (float f)
	{
		if (path != null) {
			float s = f * (path.Length - 1);
			int i = Math.Min ((int)s, Math.Max (path.Length - 2, 0));
			return path.Length == 1 ? path[0] : Vector3.Lerp (path[i], path[i + 1], s - i);
		}
		// The shake is a fixed, fading sine wave of four cycles here, whereas iTween shakes to
		// random offsets.
		return Vector3.Lerp (from, to, f) + shake * ((1 - f) * MathF.Sin (f * 8 * MathF.PI));
	}

	void Update ()
	{
		done = time <= 0 ? 1 : Math.Min (1, done + Time.deltaTime / time);
		Set (At (done));
		if (done < 1)
			return;
		if (loop == LoopType.none) {
			Destroy (this);
			return;
		}
		done = 0;
		if (loop == LoopType.pingPong) {
			(from, to) = (to, from);
			if (path != null)
				path = path.Reverse ().ToArray ();
		}
	}
}

// Stand-in for iTween's path component: a named list of points on an object.
public class iTweenPath : MonoBehaviour
{
	public string pathName;
	public List<Vector3> nodes = new List<Vector3> ();

	public static Vector3[] GetPath (string requestedName)
	{
		return GameObject.all.SelectMany (g => g.GetComponents<iTweenPath> ()).Where (p => p.pathName == requestedName).Select (p => p.nodes.ToArray ()).FirstOrDefault ();
	}
}
