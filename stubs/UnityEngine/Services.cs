// Stand-in for Unity's static services: Input, Cursor, Application, Debug, PlayerPrefs, Random and
// Time. Input and Time are fed by the host's part (Player); the rest print to the transcript or keep
// values in memory.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		internal static KeyCode? held;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKey (KeyCode key)
		{
			return held == key;
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return held == key;
		}
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public static class Application
	{
		public static int loadedLevel { get { return Player.sceneIndex; } }

		public static string loadedLevelName { get { return Player.sceneName; } }

		// The load happens at the end of the frame, as in Unity.
		public static void LoadLevel (int index)
		{
			Player.Load (index);
		}

		public static void LoadLevel (string name)
		{
			Player.Load (Player.IndexOf (name));
		}

		public static void OpenURL (string url)
		{
			Player.Log ("URL opened: " + url);
		}

		// The run ends.
		public static void Quit ()
		{
			Player.Log ("quit");
			Player.HasQuit = true;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Player.Log ("Debug: " + message);
		}

		public static void LogWarning (object message)
		{
			Player.Log ("Debug warning: " + message);
		}

		public static void LogError (object message)
		{
			Player.Log ("Debug error: " + message);
		}
	}

	// Kept in memory: each run is a fresh install.
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random ();

		public static int Range (int min, int max)
		{
			return generator.Next (min, max);
		}
	}

	public static class Time
	{
		// Seconds since the game started, at the current frame.
		public static float time {
			get { return (float) Player.Time; }
		}
	}
}
