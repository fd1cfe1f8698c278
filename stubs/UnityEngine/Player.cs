// Stand-in for Unity's player loop: not Unity's API but the host's part, used by example/ and tests/.
// It holds the build list, runs fixed frames of 0.02 s (pending Starts, then Updates, then the
// coroutines that are due; a scene load asked for in a frame happens at its end), finds messages by
// name, plays the player's taps, presses, drags, contacts and keys, and keeps the transcript.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.Advertisements;

namespace UnityEngine
{
	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double due;
		internal int frame;
	}

	public static class Player
	{
		internal const double FrameTime = 0.02;
		const int DragFrames = 5;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static readonly List<KeyValuePair<string, Action>> buildList = new List<KeyValuePair<string, Action>> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static int frame, busy;
		static int? pendingLoad;
		static bool building;
		internal static int sceneIndex = -1;
		internal static string sceneName;

		// One line per event, without its time: what the console shows after the time.
		public static readonly List<string> Transcript = new List<string> ();

		// Application.Quit was called: the run ends.
		public static bool HasQuit { get; internal set; }

		internal static double Time { get { return frame * FrameTime; } }

		// Appends a scene to the build list; its build index is the order added.
		public static void AddScene (string name, Action build)
		{
			buildList.Add (new KeyValuePair<string, Action> (name, build));
		}

		// A fresh install: no scenes, objects, saved values, ready ads or transcript, and time 0.
		public static void Reset ()
		{
			objects.Clear ();
			coroutines.Clear ();
			buildList.Clear ();
			Transcript.Clear ();
			PlayerPrefs.ints.Clear ();
			Advertisement.ready = null;
			Input.held = null;
			frame = busy = 0;
			pendingLoad = null;
			HasQuit = false;
			sceneIndex = -1;
			sceneName = null;
		}

		// The player's `ad RESULT`, or a test's own call, makes the next rewarded video ready with the
		// result it names.
		public static void MakeAdReady (ShowResult result)
		{
			Advertisement.ready = result;
		}

		public static void Run (float seconds)
		{
			Act (() => {
				for (int i = (int) Math.Round (seconds / FrameTime); i > 0; i--)
					Frame ();
			});
		}

		// Mouse down, a frame, mouse up; only an object with an enabled collider gets mouse messages.
		public static bool Click (string name)
		{
			return Mouse ("click", name, "OnMouseDown", "OnMouseUp");
		}

		// Mouse down, or mouse up, alone: the steering is held between them.
		public static bool Press (string name)
		{
			return Mouse ("press", name, "OnMouseDown");
		}

		public static bool Release (string name)
		{
			return Mouse ("release", name, "OnMouseUp");
		}

		// Mouse down on the object, the mouse moves onto the other's position over a few frames; where
		// that moved the object onto the other's position the two touch. A frame passes, mouse up, and
		// where the object stands then is printed.
		public static bool Drag (string name, string onto)
		{
			Act (Starts);
			GameObject g = GameObject.Find (name), target = GameObject.Find (onto);
			if (!Hit (g) || target == null)
				return false;
			Log ("drag " + name + " onto " + onto);
			Act (() => {
				Vector3 from = g.transform.position, to = target.transform.position;
				Input.mousePosition = from;
				Send (g, "OnMouseDown", null, false);
				for (int i = 1; i <= DragFrames; i++) {
					Input.mousePosition = Vector3.Lerp (from, to, i / (float) DragFrames);
					Send (g, "OnMouseDrag", null, false);
					Frame ();
				}
				if (!OnSpot (g, from) && OnSpot (g, target.transform.position))
					Contact (g, target);
				Frame ();
				Send (g, "OnMouseUp", null, false);
			});
			Log (name + " at " + g.transform.position);
			return true;
		}

		// The physics stand-in: when both have an enabled collider, each object's behaviours get
		// OnTriggerEnter with the other's collider.
		public static bool Touch (string a, string b)
		{
			Act (Starts);
			GameObject first = GameObject.Find (a), second = GameObject.Find (b);
			if (!Hit (first) || !Hit (second))
				return false;
			Log ("touch " + a + " " + b);
			Act (() => Contact (first, second));
			return true;
		}

		// The key is down for one frame.
		public static void Key (KeyCode key)
		{
			Log ("key " + key);
			Act (() => {
				Input.held = key;
				Frame ();
				Input.held = null;
			});
		}

		// The mouse messages in turn on the object, a frame between each two.
		static bool Mouse (string verb, string name, params string[] messages)
		{
			Act (Starts);
			GameObject g = GameObject.Find (name);
			if (!Hit (g))
				return false;
			Log (verb + " " + name);
			Act (() => {
				Input.mousePosition = g.transform.position;
				for (int i = 0; i < messages.Length; i++) {
					if (i > 0)
						Frame ();
					Send (g, messages [i], null, false);
				}
			});
			return true;
		}

		internal static void Log (string text)
		{
			if (building)
				return;
			Transcript.Add (text);
			Console.WriteLine (Time.ToString ("F2", CultureInfo.InvariantCulture).PadLeft (7) + "  " + text);
		}

		internal static int IndexOf (string name)
		{
			return buildList.FindIndex (scene => scene.Key == name);
		}

		internal static void Load (int index)
		{
			pendingLoad = index;
			if (busy == 0)
				Flush ();
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add (c);
			Step (c);
			return c;
		}

		// Calls the method of that name on every script of the object, private ones too; one that
		// returns IEnumerator runs as a coroutine of its script. Unity logs a message nobody takes.
		internal static bool Send (GameObject g, string name, object value, bool required)
		{
			bool received = false;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour> ().ToList ())
				if (!b.gone)
					received |= Call (b, name, value);
			if (required && !received)
				Log ("SendMessage " + name + " has no receiver");
			return received;
		}

		static bool Call (MonoBehaviour b, string name, object value)
		{
			MethodInfo method;
			if (!methods.TryGetValue ((b.GetType (), name), out method))
				methods [(b.GetType (), name)] = method = Find (b.GetType (), name);
			if (method == null)
				return false;
			object result;
			try {
				result = method.Invoke (b, method.GetParameters ().Length == 1 ? new[] { value } : null);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
			IEnumerator routine = result as IEnumerator;
			if (routine != null)
				b.StartCoroutine (routine);
			return true;
		}

		static MethodInfo Find (Type type, string name)
		{
			for (; type != typeof (MonoBehaviour); type = type.BaseType) {
				MethodInfo method = type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault (m => m.Name == name && m.GetParameters ().Length <= 1);
				if (method != null)
					return method;
			}
			return null;
		}

		static void Act (Action action)
		{
			busy++;
			try {
				action ();
			} finally {
				busy--;
			}
			if (busy == 0)
				Flush ();
		}

		static void Frame ()
		{
			busy++;
			frame++;
			Starts ();
			foreach (MonoBehaviour b in Live ().ToList ())
				if (!b.gone && b.enabled)
					Call (b, "Update", null);
			foreach (Coroutine c in coroutines.ToList ())
				if (c.frame < frame && c.due <= Time + 1e-6)
					Step (c);
			busy--;
			Flush ();
		}

		// The Starts still pending, also run before a tap, press, drag or touch reaches the scene.
		static void Starts ()
		{
			List<MonoBehaviour> pending;
			while ((pending = Live ().Where (b => !b.started).ToList ()).Count > 0)
				foreach (MonoBehaviour b in pending) {
					b.started = true;
					if (!b.gone)
						Call (b, "Start", null);
				}
		}

		static IEnumerable<MonoBehaviour> Live ()
		{
			return objects.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<MonoBehaviour> ()).Where (b => b.enabled);
		}

		// Runs a coroutine to its next yield: null waits for the next frame, WaitForSeconds for the first
		// frame at least that much later. It ends with its script or object.
		static void Step (Coroutine c)
		{
			if (c.owner.gone || !c.routine.MoveNext ()) {
				coroutines.Remove (c);
				return;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.frame = frame;
			c.due = Time + (wait != null ? wait.seconds : 0);
		}

		static void Flush ()
		{
			while (pendingLoad != null) {
				int index = pendingLoad.Value;
				pendingLoad = null;
				foreach (GameObject g in objects.Where (g => !g.kept).ToList ())
					Object.Destroy (g);
				sceneIndex = index;
				sceneName = buildList [index].Key;
				building = true;
				try {
					buildList [index].Value ();
				} finally {
					building = false;
				}
				Log ("scene " + sceneName + " loaded");
			}
		}

		static bool Hit (GameObject g)
		{
			return g != null && g.GetComponent<BoxCollider> ().enabled;
		}

		// The object stands on that spot of the screen (x and y).
		static bool OnSpot (GameObject g, Vector3 spot)
		{
			Vector3 at = g.transform.position;
			return Math.Abs (at.x - spot.x) < 0.01 && Math.Abs (at.y - spot.y) < 0.01;
		}

		static void Contact (GameObject a, GameObject b)
		{
			if (!Hit (a) || !Hit (b))
				return;
			Send (a, "OnTriggerEnter", b.GetComponent<BoxCollider> (), false);
			Send (b, "OnTriggerEnter", a.GetComponent<BoxCollider> (), false);
		}
	}
}
