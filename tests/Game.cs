using System.Linq;
using UnityEngine;
using Xunit;

// The engine is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Starts a scene the way the game does, on a fresh install with example's scene wiring, and reads
// the state the scripts leave.
static class Game
{
	public static void Load (int scene)
	{
		Player.Reset ();
		Scenes.Add ();
		LoadingScene.SceneNumber = scene;
		Application.LoadLevel ("LoadingScene");
		Player.Run (0.02f);
		Assert.Equal (scene, Application.loadedLevel);
	}

	public static GameObject Find (string name)
	{
		return GameObject.Find (name);
	}

	public static bool Shown (string name)
	{
		return Find (name).GetComponent<SpriteRenderer> ().enabled;
	}

	public static bool On (string button)
	{
		return Find (button).GetComponent<tk2dButton> ().enabled;
	}

	public static bool ColliderOn (string name)
	{
		return Find (name).GetComponent<BoxCollider> ().enabled;
	}

	public static bool Saw (string line)
	{
		return Player.Transcript.Contains (line);
	}

	public static T Script<T> () where T : MonoBehaviour
	{
		return Find ("Main").GetComponent<T> ();
	}

	// Waits, then presses next and waits for the loads that follow.
	public static void Next (float wait = 0f)
	{
		Player.Run (wait);
		Assert.True (On ("next"));
		Player.Click ("next");
		Player.Run (2.6f);
	}

	public static void AssertAt (float x, float y, Vector3 at)
	{
		Assert.Equal (x, at.x, 2);
		Assert.Equal (y, at.y, 2);
	}
}
