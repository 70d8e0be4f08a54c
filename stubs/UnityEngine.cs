// Stand-in for the Unity engine, which can't run here: a plain world of GameObjects that runs the game's
// scripts frame by frame (Start, Update, LateUpdate, coroutines, SendMessage, triggers, mouse, scene loads).
// Nothing is drawn; what a player would see or hear off the screen is printed through Engine.Report.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class SerializeField : Attribute {}

	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent (Type type) { this.type = type; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3 (0, 0, 0);
		public static Vector3 one => new Vector3 (1, 1, 1);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float f) => new Vector3 (a.x * f, a.y * f, a.z * f);
		public static float Distance (Vector3 a, Vector3 b) => MathF.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) => a + (b - a) * t;
		public override string ToString () => string.Format (System.Globalization.CultureInfo.InvariantCulture, "({0:0.##;-0.##;0}, {1:0.##;-0.##;0}, {2:0.##;-0.##;0})", x, y, z);
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public static implicit operator Color (Color32 c) => new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max) => value < min ? min : value > max ? max : value;
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static KeyCode keyDown;
		public static bool GetKeyDown (KeyCode key) => key == keyDown;
	}

	public static class Time
	{
		public static int frameCount;
		/// <summary>
		/// Fixed at a sixtieth of a second in this stub, whereas Unity measures the real time of
		/// each frame.
		/// </summary>
		public static float deltaTime => 1f / 60;
		public static float time => frameCount / 60f;
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Cursor { public static bool visible = true; }

	public static class Debug { public static void Log (object message) => Engine.Report ("log: " + message); }

	public static class Application
	{
		public static void LoadLevel (string name) { SceneManager.pending = name; }
		public static void LoadLevel (int index) { LoadLevel (index.ToString ()); }
		/// <summary>
		/// Only prints the address here, unlike Unity, which opens it.
		/// </summary>
		public static void OpenURL (string url) { Engine.Report ("url opened: " + url); }
	}

	/// <summary>
	/// This stub doesn't overload ==, so a destroyed object doesn't compare equal to null, unlike
	/// in Unity.
	/// </summary>
	public class Object
	{
		public virtual string name { get; set; }
		public static void Destroy (Object obj) { Engine.Destroy (obj); }
		public static void DontDestroyOnLoad (Object obj) { (obj as GameObject ?? ((Component)obj).gameObject).kept = true; }
	}

	public class Sprite : Object {}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept, destroyed;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }
		public GameObject gameObject => this;

		public GameObject (string name, params Type[] types)
		{
			this.name = name;
			transform = types.Contains (typeof (RectTransform)) ? new RectTransform () : new Transform ();
			Attach (transform);
			all.Add (this);
			foreach (Type type in types.Where (t => !typeof (Transform).IsAssignableFrom (t)))
				AddComponent (type);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// This stub sends no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public T[] GetComponents<T> () => components.OfType<T> ().ToArray ();
		public T AddComponent<T> () where T : Component => (T)AddComponent (typeof (T));

		public Component AddComponent (Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (!components.Any (c => required.type.IsInstanceOfType (c)))
					AddComponent (required.type);
			return Attach ((Component)Activator.CreateInstance (type));
		}

		Component Attach (Component component)
		{
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public static GameObject Find (string name) => all.FirstOrDefault (g => g.name == name && g.activeInHierarchy);
		public static GameObject[] FindGameObjectsWithTag (string tag) => all.Where (g => g.tag == tag && g.activeInHierarchy).ToArray ();

		public void SendMessage (string methodName, object value = null)
		{
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour> ())
				if (!script.destroyed)
					script.Call (methodName, value);
		}
	}

	public class Component : Object
	{
		internal bool destroyed;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class Transform : Component
	{
		Transform parentTransform;
		public Vector3 localPosition, eulerAngles;
		public Vector3 localScale = Vector3.one;

		public Vector3 position
		{
			// Only adds the parent's position and ignores its rotation and scale, which Unity
			// takes into account.
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		public Transform parent
		{
			get => parentTransform;
			set { Vector3 world = position; parentTransform = value; position = world; }
		}
	}

	public class RectTransform : Transform {}

	public class Camera : Behaviour
	{
		public static Camera main => GameObject.FindGameObjectsWithTag ("MainCamera").Select (g => g.GetComponent<Camera> ()).FirstOrDefault (c => c != null);
		/// <summary>
		/// Returns the point unchanged, whereas Unity projects it through the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 point) => point;
	}

	public class Collider : Behaviour {}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one, center;
	}

	public class Rigidbody : Component { public bool useGravity; }

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
		public int sortingOrder;
		public bool flipX, flipY;
	}

	public class Animator : Behaviour
	{
		public string state;
		public void Rebind () { state = null; }
		public void Play (string stateName) { state = stateName; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public void Play () { isPlaying = true; Engine.Report ("sound plays: " + name); }
		public void Stop () { isPlaying = false; Engine.Report ("sound stops: " + name); }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class MonoBehaviour : Behaviour
	{
		class Routine { public IEnumerator steps; public float wake; }

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		readonly List<Routine> routines = new List<Routine> ();
		internal bool started;

		public void StartCoroutine (string methodName) { Call (methodName, null); }

		public void StartCoroutine (IEnumerator steps)
		{
			Routine routine = new Routine { steps = steps };
			routines.Add (routine);
			Step (routine);
		}

		void Step (Routine routine)
		{
			if (!routine.steps.MoveNext ())
				routines.Remove (routine);
			else
				routine.wake = Time.time + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
		}

		internal void RunRoutines ()
		{
			foreach (Routine routine in routines.ToList ())
				if (routine.wake <= Time.time && !destroyed && !gameObject.destroyed)
					Step (routine);
		}

		// Calls the method of that name, public or not, with the value where it takes one; an IEnumerator it returns runs as a coroutine.
		internal void Call (string methodName, object value)
		{
			if (!methods.TryGetValue ((GetType (), methodName), out MethodInfo method))
				methods[(GetType (), methodName)] = method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// A missing method is skipped silently here, whereas Unity's SendMessage logs an error
			// by default when no receiver has it.
			if (method == null)
				return;
			object result = method.Invoke (this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters ().Length == 0 ? null : new[] { value }, null);
			if (result is IEnumerator steps)
				StartCoroutine (steps);
		}
	}

	// The host's side of the engine: the player and the tests drive the world through it.
	public static class Engine
	{
		public static Action<string> Output = Console.WriteLine;
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)> ();

		public static void Report (string line) { Output (line); }

		public static void Reset ()
		{
			foreach (GameObject g in GameObject.all.ToList ())
				Destroy (g);
			Time.frameCount = 0;
			SceneManager.pending = null;
		}

		// The object of that name, an active one first.
		public static GameObject Named (string name) => GameObject.Find (name) ?? GameObject.all.FirstOrDefault (g => g.name == name);

		static bool Runs (MonoBehaviour script) => script.enabled && !script.destroyed && !script.gameObject.destroyed && script.gameObject.activeInHierarchy;

		public static void Frame ()
		{
			Time.frameCount++;
			List<MonoBehaviour> live = GameObject.all.Where (g => g.activeInHierarchy).SelectMany (g => g.GetComponents<MonoBehaviour> ()).ToList ();
			foreach (MonoBehaviour script in live.Where (s => !s.started && Runs (s))) {
				script.started = true;
				script.Call ("Start", null);
			}
			Triggers ();
			foreach (MonoBehaviour script in live.Where (Runs))
				script.Call ("Update", null);
			foreach (MonoBehaviour script in live)
				script.RunRoutines ();
			foreach (MonoBehaviour script in live.Where (Runs))
				script.Call ("LateUpdate", null);
			Input.keyDown = KeyCode.None;
			if (SceneManager.pending != null)
				SceneManager.Load ();
		}

		public static void Wait (float seconds)
		{
			for (int i = 0; i < (int)MathF.Round (seconds * 60); i++)
				Frame ();
		}

		public static void Key (KeyCode key)
		{
			Input.keyDown = key;
			Frame ();
		}

		static bool Pressable (GameObject g) => !g.destroyed && g.activeInHierarchy && g.GetComponent<Collider> () is Collider c && c.enabled;

		// Presses on the object, moves the mouse to the point over the time given, a frame at a time, and lets go.
		public static bool Drag (GameObject g, Vector3 to, float seconds)
		{
			if (!Pressable (g))
				return false;
			Vector3 from = g.transform.position;
			Input.mousePosition = from;
			g.SendMessage ("OnMouseDown");
			int frames = Math.Max (1, (int)MathF.Round (seconds * 60));
			for (int i = 1; i <= frames; i++) {
				Input.mousePosition = Vector3.Lerp (from, to, i / (float)frames);
				if (Pressable (g))
					g.SendMessage ("OnMouseDrag");
				Frame ();
			}
			if (Pressable (g))
				g.SendMessage ("OnMouseUp");
			return true;
		}

		static void Triggers ()
		{
			BoxCollider[] colliders = GameObject.all.Where (g => g.activeInHierarchy).SelectMany (g => g.GetComponents<BoxCollider> ()).Where (c => c.enabled).ToArray ();
			Vector3[] centers = colliders.Select (c => c.transform.position + c.center).ToArray ();
			HashSet<(BoxCollider, BoxCollider)> now = new HashSet<(BoxCollider, BoxCollider)> ();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++)
					if (MathF.Abs (centers[i].x - centers[j].x) * 2 < colliders[i].size.x + colliders[j].size.x && MathF.Abs (centers[i].y - centers[j].y) * 2 < colliders[i].size.y + colliders[j].size.y)
						now.Add ((colliders[i], colliders[j]));
			foreach ((BoxCollider a, BoxCollider b) in now) {
				if (!a.enabled || !b.enabled || a.gameObject.destroyed || b.gameObject.destroyed)
					continue;
				string message = touching.Contains ((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
				a.gameObject.SendMessage (message, b);
				b.gameObject.SendMessage (message, a);
			}
			touching = now;
		}

		internal static void Destroy (Object obj)
		{
			if (obj is Component component) {
				component.destroyed = true;
				// Takes effect at once in this stub, whereas Unity destroys at the end of the
				// frame.
				component.gameObject.components.Remove (component);
			} else if (obj is GameObject g) {
				foreach (GameObject child in GameObject.all.Where (o => o.transform.parent != null && o.transform.parent.gameObject == g).ToList ())
					Destroy (child);
				g.destroyed = true;
				GameObject.all.Remove (g);
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The player registers a builder for each scene, by its index and by its name.
		public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		internal static string pending;

		internal static void Load ()
		{
			string scene = pending;
			pending = null;
			if (!builders.TryGetValue (scene, out Action build)) {
				Engine.Report ("scene " + scene + " isn't built");
				return;
			}
			foreach (GameObject g in GameObject.all.Where (o => !o.kept).ToList ())
				Engine.Destroy (g);
			Engine.Report ("scene loaded: " + scene);
			build ();
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour { public float fillAmount = 1; }

	public class Button : MonoBehaviour
	{
		public bool interactable = true;
		/// <summary>
		/// A plain delegate here, whereas Unity's onClick is an event object with listeners.
		/// </summary>
		public Action onClick;
	}
}
