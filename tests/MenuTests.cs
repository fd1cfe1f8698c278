/*
 * Exercises the game's menu scenes through a test harness. Game loads a scene by index, finds
 * objects and checks positions. Player advances time, clicks, presses keys and drags, and keeps a
 * transcript that the tests search. Each test loads a scene first, and most run time forward
 * before interacting, because buttons only respond once the intro has finished.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Jobs 1 to 5: the main menu, the exit pop-up, the music, dragging, and the scene chain with Back.
public class MenuTests
{
	[Fact]
	public void IntroSwitchesTheButtonsOnThenRateMoreGamesAndPlayGoOn ()
	{
		Game.Load (0);
		// After 7 seconds the banner has shown, but the play button is still off and a click hits
		// nothing. Another 0.6 seconds finishes the intro.
		Player.Run (7f);
		Assert.True (Game.Saw ("ad banner at TOP_LEFT"));
		Assert.False (Game.On ("play_button"));
		Assert.False (Player.Click ("nothing"));
		Player.Run (0.6f);
		Game.AssertAt (-0.09f, 1.98f, Game.Find ("title").transform.localPosition);
		Game.AssertAt (-3.21f, 0.52f, Game.Find ("big_character").transform.localPosition);
		Game.AssertAt (3.41f, -2.39f, Game.Find ("play_button").transform.localPosition);
		foreach (string button in new[] { "play_button", "Rate_Us", "More_games" })
			Assert.True (Game.On (button));

		Player.Click ("Rate_Us");
		Player.Click ("More_games");
		// StartsWith is used so the id value at the end of the URL is not pinned.
		Assert.Contains (Player.Transcript, line => line.StartsWith ("URL opened: https://play.google.com/store/apps/details?id="));
		Assert.Contains (Player.Transcript, line => line.StartsWith ("URL opened: https://play.google.com/store/apps/developer?id="));
		Player.Click ("play_button");
		Player.Run (0.1f);
		Assert.Equal ("wood_collection", Application.loadedLevelName);
		// Play goes through LoadingScene before wood_collection, and 0.1 seconds is enough for
		// both loads.
		Assert.True (Player.Transcript.IndexOf ("scene LoadingScene loaded") < Player.Transcript.IndexOf ("scene wood_collection loaded"));
	}

	[Fact]
	public void EscapeOpensTheExitPopUpNoClosesItYesQuits ()
	{
		Game.Load (0);
		// Clicks on YesButton and NoButton miss at first, so the pop-up starts hidden.
		Assert.False (Player.Click ("YesButton"));
		Assert.False (Player.Click ("NoButton"));
		Player.Run (8f);
		ExitPopUp exit = Game.Script<ExitPopUp> ();
		Player.Key (KeyCode.Escape);
		Assert.True (exit.ExitPopBg.activeSelf);
		Assert.False (exit.playOfMainPage.activeSelf || exit.rateOfMainPage.activeSelf || exit.moreFunOfMainPage.activeSelf);

		Assert.True (Player.Click ("NoButton"));
		Assert.False (exit.ExitPopBg.activeSelf);
		Assert.True (exit.playOfMainPage.activeSelf && exit.rateOfMainPage.activeSelf && exit.moreFunOfMainPage.activeSelf);

		// The pop-up is reopened so its rate and more-fun buttons can be clicked. Quitting is
		// checked only after those clicks.
		Player.Key (KeyCode.Escape);
		Player.Click ("rateButton");
		Player.Click ("moreFunButton");
		Assert.True (Game.Saw ("URL opened: " + exit.RateUs_Android));
		Assert.True (Game.Saw ("URL opened: " + exit.MoreFun_Android));
		Assert.False (Player.HasQuit);
		Player.Click ("YesButton");
		Assert.True (Player.HasQuit);
		Assert.True (Game.Saw ("sound Clik plays button click"));
	}

	[Fact]
	public void MusicOutlivesSceneLoads ()
	{
		Game.Load (0);
		GameObject music = Game.Find ("BgSound");
		Player.Run (8f);
		Player.Click ("play_button");
		Player.Run (0.1f);
		Assert.Equal ("wood_collection", Application.loadedLevelName);
		// Assert.True uses Unity's bool conversion on the GameObject, so it fails if the music
		// object was destroyed. Assert.Same proves the found object is the same instance.
		Assert.True (music);
		Assert.Same (music, Game.Find ("BgSound"));
		Assert.False (Game.Find ("title") == null);
	}

	[Fact]
	public void DraggedObjectFollowsThePointerAndComesBackOnRelease ()
	{
		Game.Load (2);
		Player.Run (5f);
		Player.Click ("on_btn");
		GameObject wood = Game.Find ("wood1");
		Drag drag = wood.GetComponent<Drag> ();
		List<Vector3> moves = new List<Vector3> ();
		int downs = 0, ups = 0;
		drag.ActionDownEvent += () => downs++;
		drag.ActionMoveEvent += () => moves.Add (wood.transform.position);
		drag.ActionUpEvent += () => ups++;
		Vector3 start = wood.transform.position;

		// The drag fires one down, one up and several move events. The last move lands at (0,
		// 3.97), and on release the wood returns to its start, which is also GameManager's
		// old_position.
		Assert.True (Player.Drag ("wood1", "callout_word"));
		Assert.Equal (1, downs);
		Assert.Equal (1, ups);
		Assert.True (moves.Count > 1);
		Game.AssertAt (0f, 3.97f, moves [moves.Count - 1]);
		Assert.Equal (start, wood.transform.position);
		Assert.Equal (start, GameManager.Instance.old_position);
	}

	[Fact]
	public void EachLevelsNextGoesToTheNextSceneAndBackToTheMenu ()
	{
		// Scene 14 is the last one, so it only gets the Escape check.
		for (int scene = 1; scene <= 14; scene++) {
			Game.Load (scene);
			Player.Key (KeyCode.Escape);
			Player.Run (0.02f);
			Assert.Equal ("main_menu", Application.loadedLevelName);
			if (scene == 14)
				break;

			Game.Load (scene);
			// The next button is enabled by hand, and Game.Next is expected to load scene index
			// scene + 1.
			Game.Find ("next").GetComponent<tk2dButton> ().enabled = true;
			Game.Next ();
			Assert.Equal (scene + 1, Application.loadedLevel);
		}
	}
}
