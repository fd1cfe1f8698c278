/*
 * Each test loads a scene through Game.Load, advances time in chosen slices and asserts on sprite,
 * button and collider flags, parents, positions and the transcript. Paired Run calls straddle a
 * change, so they pin the state just before it and just after it, for example 17.9 s then 0.2 s
 * around the end of a drive. The last test drops objects out of their turn and expects each one
 * refused.
 */
using UnityEngine;
using Xunit;

// Jobs 6 to 9: wood collection, wood cutter, paper collection and paper recycling.
public class FirstLevelsTests
{
	[Fact]
	public void WoodCollectionDrivesToTheManLoadsFiveLogsAndDrivesOn ()
	{
		Game.Load (1);
		wood_collection2 main = Game.Script<wood_collection2> ();
		Transform backgrounds = Game.Find ("backgrounds").transform;
		// At 14.4 s the banner is already logged but a press on the steering still fails. 0.2 s
		// later steering is active, so it appears between 14.4 and 14.6 s.
		Player.Run (14.4f);
		Assert.True (Game.Saw ("ad banner at TOP_LEFT"));
		Assert.False (Player.Press ("steering"));
		Player.Run (0.2f);
		Assert.True (main.steering.activeSelf);
		// AssertAt checks only x and y, each to two decimal places, so any x that rounds to 0.72
		// passes.
		Game.AssertAt (0.72f, 0f, Game.Find ("tanga").transform.position);
		Assert.Equal (0f, backgrounds.position.x);

		// Holding steering for 2 s moves the backgrounds left. After release, another second must
		// leave x unchanged, so they move only while steering is held.
		Assert.True (Player.Press ("steering"));
		Player.Run (2f);
		Assert.True (Player.Release ("steering"));
		float x = backgrounds.position.x;
		Assert.True (x < 0f);
		Player.Run (1f);
		Assert.Equal (x, backgrounds.position.x);

		Assert.True (Player.Touch ("man", "backgrounds"));
		Assert.False (main.steering.activeSelf);
		Assert.True (Game.Shown ("indicator"));
		// Logs go in order 1 to 5. After each drop the loaded copy woodNt shows, and the loose log
		// loses both its sprite and its collider.
		for (int log = 1; log <= 5; log++) {
			Game.Find ("wood" + log).GetComponent<SpriteRenderer> ().enabled = true;
			Assert.True (Player.Drag ("wood" + log, "tanga"));
			Assert.True (Game.Shown ("wood" + log + "t"));
			Assert.False (Game.Shown ("wood" + log) || Game.ColliderOn ("wood" + log));
		}
		Assert.Same (Game.Find ("tanga").transform, Game.Find ("wood3").transform.parent);
		Assert.True (main.steering.activeSelf);

		Player.Press ("steering");
		// Steering stays active through 17.9 s of driving and is gone by 18.1 s, with the
		// backgrounds stopped at about -19.11.
		Player.Run (17.9f);
		Assert.True (main.steering.activeSelf);
		Player.Run (0.2f);
		Assert.False (main.steering.activeSelf);
		Game.AssertAt (-19.11f, 0f, backgrounds.position);
		Player.Run (5.3f);
		Assert.False (Game.On ("next"));
		Player.Run (0.3f);
		Assert.True (Game.Shown ("next"));
		Game.Next ();
		Assert.Equal (2, LoadingScene.SceneNumber);
		Assert.Equal ("wood_cutter", Application.loadedLevelName);
	}

	[Fact]
	public void WoodCutterCutsTheFiveLogsIntoPieces ()
	{
		Game.Load (2);
		Player.Run (4.4f);
		Assert.True (Game.Saw ("ad banner at TOP_LEFT"));
		// A click at 4.4 s does nothing. A click 0.2 s later shows ON and turns on_btn off.
		Player.Click ("on_btn");
		Assert.False (Game.Shown ("ON"));
		Player.Run (0.2f);
		Player.Click ("on_btn");
		Assert.True (Game.Shown ("ON"));
		Assert.False (Game.On ("on_btn"));
		// Log n leaves pieces 5n-4 to 5n after 8.5 s; for example, log 2 shows pieces 6 to 10.
		// Piece 5n+1 stays hidden, and only logs 1 to 4 turn on the next log's collider.
		for (int log = 1; log <= 5; log++) {
			Assert.True (Player.Drag ("wood" + log, "machine"));
			Player.Run (8.5f);
			for (int piece = log * 5 - 4; piece <= log * 5; piece++)
				Assert.True (Game.Shown ("wood-picec" + piece + " (1)"));
			Assert.False (Game.Shown ("wood-picec" + (log * 5 + 1) + " (1)"));
			Assert.Equal (log < 5, Game.ColliderOn ("wood" + (log + 1)));
		}
		Game.Next (2.5f);
		Assert.Equal ("paper_collection", Application.loadedLevelName);
	}

	[Fact]
	public void PaperCollectionTipsThreeBinsIntoTheTruckBetweenDrives ()
	{
		Game.Load (3);
		string[] bins = { "pdust_bin", "gdustbin", "bdustbin" };
		string[][] papers = { new[] { "paper1", "paper2", "paper3", "paper4" }, new[] { "gpaper" }, new[] { "bpaper1", "bpaper2", "bpaper3" } };
		// Bins are placed at x = -3, -2 and -1, so each drop starts from a known spot that the bin
		// must return to after tipping.
		for (int bin = 0; bin < 3; bin++)
			Game.Find (bins [bin]).transform.position = new Vector3 (-3f + bin, -2f, 0f);
		collider_paper4 truck = Game.Find ("Truck_main").GetComponent<collider_paper4> ();
		Transform backgrounds = Game.Find ("backgorunds").transform;
		Player.Run (6.3f);
		Assert.True (Game.Saw ("ad banner at TOP_LEFT"));
		Game.AssertAt (1.10f, -1.52f, truck.transform.localPosition);

		for (int bin = 0; bin < 3; bin++) {
			Assert.True (Game.On ("truck_back"));
			Player.Click ("truck_back");
			Player.Run (1.2f);
			Assert.True (Game.ColliderOn (bins [bin]));
			// For the first two bins, the next bin's collider must still be off. For the last bin,
			// the && skips the check.
			Assert.False (bin < 2 && Game.ColliderOn (bins [bin + 1]));
			Vector3 spot = Game.Find (bins [bin]).transform.position;
			Assert.True (Player.Drag (bins [bin], "Truck_main"));
			Player.Run (4.4f);
			foreach (string paper in papers [bin])
				Assert.Same (truck.transform, Game.Find (paper).transform.parent);
			Assert.Equal (spot, Game.Find (bins [bin]).transform.position);
			Assert.Equal (0f, Game.Find (bins [bin]).transform.eulerAngles.z);
			Assert.True (truck.steering.activeSelf);

			// Between bins the truck drives 1 s to stop1 or stop2, and touching the stop halts
			// both steering and the backgrounds. After the third bin the drive runs to its end.
			Player.Press ("steering");
			if (bin < 2) {
				Player.Run (1f);
				Assert.True (Player.Touch ("Truck_main", "stop" + (bin + 1)));
				Assert.False (truck.steering.activeSelf);
				float x = backgrounds.position.x;
				Player.Run (0.2f);
				Assert.Equal (x, backgrounds.position.x);
			}
		}
		Player.Run (7.9f);
		Assert.True (truck.steering.activeSelf);
		Player.Run (0.2f);
		Assert.False (truck.steering.activeSelf);
		Game.AssertAt (-37.8f, 0f, backgrounds.position);
		Game.Next (1f);
		Assert.Equal ("paper_liquid", Application.loadedLevelName);
	}

	[Fact]
	public void PaperRecyclingTakesThreeSheetsThenPumpsAndDrains ()
	{
		// The counter is preset to 3 but must read 1 by 0.02 s after the load, so the scene sets
		// its own starting value.
		GameManager.Instance.paper_counter = 3;
		Game.Load (4);
		Player.Run (0.02f);
		Assert.Equal (1, GameManager.Instance.paper_counter);
		Assert.True (Game.Saw ("ad banner at TOP_LEFT"));
		Player.Run (4.6f);
		string[] sheets = { "ypaper", "bpaper", "rpaper" };
		for (int sheet = 0; sheet < 3; sheet++) {
			Assert.True (Game.On ("on_btn"));
			Player.Click ("on_btn");
			Player.Run (3.1f);
			Game.AssertAt (2.52f, -1.166f, Game.Find (sheets [sheet]).transform.position);
			Assert.True (Player.Drag (sheets [sheet], "liquid_drum"));
			Player.Run (1.1f);
			// After each drop the counter reads 2, then 3, then still 3.
			Assert.Equal (System.Math.Min (sheet + 2, 3), GameManager.Instance.paper_counter);
		}
		Assert.False (Game.On ("on_btn"));
		Game.AssertAt (8.29f, 0f, Game.Find ("tk2dCamera").transform.position);
		Assert.True (Game.On ("btn_front"));

		// lock comes on between 7.2 and 7.4 s after btn_front. 3.1 s after lock is clicked,
		// liquid_paper has drained to a y scale of 0.
		Player.Click ("btn_front");
		Player.Run (7.2f);
		Assert.False (Game.On ("lock"));
		Player.Run (0.2f);
		Player.Click ("lock");
		Player.Run (2.1f);
		Assert.True (Game.On ("next"));
		Player.Run (1f);
		Assert.Equal (0f, Game.Find ("liquid_paper").transform.localScale.y);
		Game.Next ();
		Assert.Equal ("maker_kite_selection", Application.loadedLevelName);
	}

	[Fact]
	public void LogsBinsAndSheetsAreTakenOnlyInTheirTurn ()
	{
		// Game.Load resets the player each time, so one test covers four scenes, each with an
		// object dropped out of its turn.
		Game.Load (1);
		Player.Run (15f);
		Player.Touch ("man", "backgrounds");
		Assert.False (Player.Drag ("wood2", "tanga"));
		Assert.False (Game.Shown ("wood1t") || Game.Shown ("wood2t"));
		Assert.True (Player.Drag ("wood1", "tanga"));
		Assert.False (Game.Shown ("wood2t"));
		Player.Touch ("man", "backgrounds");
		Player.Drag ("wood1", "tanga");
		Assert.False (Game.Shown ("wood2t"));

		Game.Load (2);
		Player.Run (5f);
		Player.Click ("on_btn");
		Assert.False (Player.Drag ("wood2", "machine"));
		Player.Drag ("wood1", "machine");
		Player.Run (8f);
		Assert.False (Player.Drag ("wood2", "machine"));
		Assert.False (Game.Shown ("wood-picec6 (1)"));

		Game.Load (3);
		Player.Run (6.3f);
		Assert.False (Player.Drag ("pdust_bin", "Truck_main"));
		Player.Click ("truck_back");
		Player.Run (1.2f);
		Assert.False (Player.Drag ("gdustbin", "Truck_main"));
		Assert.False (Game.Find ("gpaper").transform.parent != null);

		Game.Load (4);
		Player.Run (4.6f);
		Player.Click ("on_btn");
		Player.Run (3.1f);
		Assert.False (Player.Drag ("bpaper", "liquid_drum"));
		Player.Drag ("ypaper", "liquid_drum");
		Player.Run (0.2f);
		Assert.False (Player.Drag ("bpaper", "liquid_drum"));
		Assert.Equal (2, GameManager.Instance.paper_counter);
	}
}
