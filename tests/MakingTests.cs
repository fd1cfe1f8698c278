/*
 * Theory rows run one body over parallel cases: scenes 5 and 6 share the carousel with different
 * kite names, and kites 1 to 3 vary the bottles or outline dots. Cut touches every numbered dot of
 * a range through a format string, so the ranges and extra touches set the cutting order. Unlocks
 * are read back from PlayerPrefs, which gives 0 for a missing key.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// Jobs 10 to 13: the kite and rival choices, colour mixing, kite making and face design.
public class MakingTests
{
	[Theory]
	[InlineData (5, "kite2", "kite3")]
	[InlineData (6, "ckite2", "ckite3")]
	public void KiteChoiceMovesOneKiteAtATimeWithinItsEndsAndStoresThePick (int scene, string second, string third)
	{
		Game.Load (scene);
		Player.Run (2.4f);
		Assert.False (Game.On ("next_btn"));
		Player.Run (0.2f);
		Assert.True (Game.On ("next_btn") && Game.On ("kite1"));
		Assert.True (Game.Saw ("ad banner at TOP_CENTER"));

		// Each next slides one kite in, and 1.6 s later that kite stands at local x 0 with the
		// previous one at 9. At the third kite, next is hidden and off, so another click leaves
		// that kite centred.
		Player.Click ("next_btn");
		Player.Run (1.6f);
		Game.AssertAt (9f, 0.84f, Game.Find ("kite1").transform.localPosition);
		Game.AssertAt (0f, 0.84f, Game.Find (second).transform.localPosition);
		Player.Click ("next_btn");
		Player.Run (1.6f);
		Game.AssertAt (0f, 0.84f, Game.Find (third).transform.localPosition);
		Assert.False (Game.Shown ("next_btn") || Game.On ("next_btn"));
		Player.Click ("next_btn");
		Player.Run (1.6f);
		Game.AssertAt (0f, 0.84f, Game.Find (third).transform.localPosition);

		Player.Click ("back_btn");
		Player.Run (1.6f);
		Game.AssertAt (0f, 0.84f, Game.Find (second).transform.localPosition);

		Application.LoadLevel (scene);
		Player.Run (2.6f);
		Player.Click ("next_btn");
		Player.Run (1.6f);
		Game.AssertAt (0f, 0.84f, Game.Find (second).transform.localPosition);
		// Back then next, clicked 0.1 s apart, ends with kite1 centred and the second kite at -9,
		// so a next during the back slide is ignored. Back is hidden at the first kite.
		Player.Click ("back_btn");
		Player.Run (0.1f);
		Player.Click ("next_btn");
		Player.Run (1.5f);
		Game.AssertAt (0f, 0.84f, Game.Find ("kite1").transform.localPosition);
		Game.AssertAt (-9f, 0.84f, Game.Find (second).transform.localPosition);
		Assert.False (Game.Shown ("back_btn") || Game.On ("back_btn"));

		Player.Click ("kite1");
		Player.Run (0.1f);
		// Scene 5 stores the pick in making_kite_select and scene 6 in competitor_kite_select, and
		// the next scene index loads within 0.1 s.
		Assert.Equal (1, scene == 5 ? GameManager.Instance.making_kite_select : GameManager.Instance.competitor_kite_select);
		Assert.Equal (scene + 1, Application.loadedLevel);
	}

	[Fact]
	public void LockedKiteOpensOnlyForAnAdWatchedToTheEnd ()
	{
		// With no pick stored, clicking locked kite2 plays the rewarded popup and keeps its lock
		// sprite.
		GameManager.Instance.making_kite_select = 0;
		Game.Load (5);
		Player.Run (0.1f);
		Player.Click ("kite2");
		Assert.True (Game.Saw ("animation RewardedPopUp plays RewardedPop"));
		Assert.Equal ("lock", Game.Find ("kite2_video").GetComponent<SpriteRenderer> ().sprite.name);

		// Skipped and Failed ads leave the kite2 key at 0 and the button off. Only Finished stores
		// 1 and turns on both button and collider, and it still does not choose the kite.
		foreach (ShowResult result in new[] { ShowResult.Skipped, ShowResult.Failed }) {
			Player.MakeAdReady (result);
			Player.Run (0.1f);
			Player.Click ("kite2");
			Assert.Equal (0, PlayerPrefs.GetInt ("kite2"));
			Assert.False (Game.On ("kite2"));
		}
		Player.MakeAdReady (ShowResult.Finished);
		Player.Run (0.1f);
		Player.Click ("kite2");
		Assert.True (Game.Saw ("ad rewardedVideo shown"));
		Assert.Equal (1, PlayerPrefs.GetInt ("kite2"));
		Assert.True (Game.On ("kite2") && Game.ColliderOn ("kite2"));
		Assert.Equal (0, GameManager.Instance.making_kite_select);

		Application.LoadLevel ("maker_kite_selection");
		Player.Run (0.1f);
		// After a reload, the stored key alone keeps kite2 on and kite3 locked, and a click now
		// picks kite 2.
		Assert.True (Game.On ("kite2"));
		Assert.False (Game.On ("kite3"));
		Player.Click ("kite2");
		Player.Run (0.1f);
		Assert.Equal (2, GameManager.Instance.making_kite_select);
	}

	[Theory]
	[InlineData (1, "sorange,sgreen")]
	[InlineData (2, "sred,sgreen,spink")]
	[InlineData (3, "sorange,sgreen,spink")]
	public void ColourMixingPoursTheChosenKitesBottlesInOrder (int kite, string order)
	{
		string[] all = { "sred", "spink", "sgreen", "sorange" };
		GameManager.Instance.making_kite_select = kite;
		Game.Load (7);
		Player.Run (4.6f);
		Assert.True (Game.Saw ("ad banner at TOP_CENTER"));
		Player.Click ("machine_btn");
		Player.Run (0.9f);
		foreach (string bottle in order.Split (',')) {
			Player.Click ("back_lock");
			Player.Run (3.2f);
			foreach (string other in all)
				Assert.Equal (other == bottle, Game.On (other));
			// A wrong bottle is clicked first, sred when sgreen is due and sgreen otherwise. That
			// bottle is off, so only the following click pours.
			Player.Click (bottle == "sgreen" ? "sred" : "sgreen");
			Player.Click (bottle);
			Player.Run (5.2f);
			Player.Click ("front_lock1");
			Player.Run (2.6f);
			Assert.Equal (-9.62f, Game.Find ("Main").transform.localPosition.x, 2);
			Player.Click ("front_lock2");
			Player.Run (6.5f);
		}
		// tk2dButton logs "button front_lock1 on" each time it turns from off to on, so the count
		// equals the number of bottles poured; for example, 3 for kite 2.
		Assert.Equal (order.Split (',').Length, Player.Transcript.FindAll (line => line == "button front_lock1 on").Count);
		Assert.False (Game.On ("back_lock"));
		Game.Next (0.3f);
		Assert.Equal ("kite_making", Application.loadedLevelName);
	}

	[Fact]
	public void KiteMakingCutsFitsGluesDriesAndPressesKiteOne ()
	{
		GameManager.Instance.making_kite_select = 1;
		Game.Load (8);
		Player.Run (5.8f);
		Assert.True (Player.Drag ("cuttingMachine", "Main"));
		Player.Run (0.2f);
		// The first cut takes dots 1 to 46 of the outline, and 1.7 s later shapkite is under
		// Kite1.
		Cut ("Machine_Collider", "dot{0}", 1, 46);
		Player.Run (1.7f);
		Assert.Same (Game.Find ("Kite1").transform, Game.Find ("shapkite").transform.parent);
		Assert.True (Player.Drag ("cuttingMachine", "Main"));
		Player.Run (0.2f);
		// The second cut covers dots 1 to 89 and the unnumbered dot out of order: 49 to 88, 23 to
		// 48, dot, 1 to 21, 89, then 22.
		Cut ("Machine_Collider", "dot ({0})", 49, 88);
		Cut ("Machine_Collider", "dot ({0})", 23, 48);
		Player.Touch ("Machine_Collider", "dot");
		Cut ("Machine_Collider", "dot ({0})", 1, 21);
		Player.Touch ("Machine_Collider", "dot (89)");
		Player.Touch ("Machine_Collider", "dot (22)");
		Player.Run (1.8f);
		Assert.True (Game.Shown ("pieces_indicator"));

		Assert.True (Player.Drag ("1picec4", "shapkite"));
		Player.Run (1.1f);
		Assert.True (Player.Click ("on_btn"));
		Player.Run (0.2f);
		Cut ("nib", "1gule ({0})", 1, 24);
		Player.Run (1.1f);
		Assert.True (Player.Drag ("kite1_stick1", "shapkite"));
		Player.Run (1.2f);
		Player.Click ("dry_button");
		for (int pass = 1; pass <= 10; pass++)
			Cut ("drayer_machine", "1gule ({0})", 1, 24);
		Player.Run (1.1f);
		Player.Click ("machine_btn");
		// kite1_ready is checked hidden before each of the ten presses and shows only after the
		// tenth.
		for (int press = 1; press <= 10; press++) {
			Assert.False (Game.Shown ("kite1_ready"));
			Player.Drag ("presser_machine", "kite1_stick1");
		}
		Assert.True (Game.Shown ("kite1_ready"));
		Game.Next (1f);
		Assert.Equal ("design_selection", Application.loadedLevelName);
	}

	[Theory]
	[InlineData (2, "k2dot ({0})", 50, "kite_shape", "Kite2")]
	[InlineData (3, "k3shapeDot{0}", 36, "k3pink_shape", "Kite3")]
	public void KiteMakingCutsTheOutlineOfKitesTwoAndThree (int kite, string dots, int count, string shape, string holder)
	{
		GameManager.Instance.making_kite_select = kite;
		Game.Load (8);
		Player.Run (5.8f);
		Assert.True (Player.Drag ("cuttingMachine", "Main"));
		Player.Run (0.2f);
		// All dots but the last are cut, for example 1 to 49 for kite 2, and the cutter's collider
		// is off meanwhile. The last dot parents the shape to its holder within 1.7 s and brings
		// back the cutter and its indicator.
		Cut ("Machine_Collider", dots, 1, count - 1);
		Assert.False (Game.ColliderOn ("cuttingMachine"));
		Player.Touch ("Machine_Collider", string.Format (dots, count));
		Player.Run (1.7f);
		Assert.Same (Game.Find (holder).transform, Game.Find (shape).transform.parent);
		Assert.True (Game.ColliderOn ("cuttingMachine") && Game.Shown ("cutter_indicator"));
	}

	[Fact]
	public void FaceDesignStoresTheFaceAndHidesTheKitesOtherFaces ()
	{
		GameManager.Instance.making_kite_select = 2;
		Game.Load (9);
		Player.Run (3f);
		Assert.True (Game.Saw ("ad banner at TOP_CENTER"));
		Assert.False (Game.Shown ("kite2"));
		Player.Run (0.1f);
		Assert.True (Game.Shown ("kite2"));
		Assert.False (Game.Shown ("kite1") || Game.Shown ("kite3"));
		Player.Run (2f);
		// Only the last face clicked counts: kite2_withface becomes 2 and only k2face2 shows.
		Player.Click ("face1");
		Player.Click ("face2");
		Assert.Equal (2, GameManager.Instance.kite2_withface);
		Assert.True (Game.Shown ("k2face2"));
		Assert.False (Game.Shown ("k2face1") || Game.Shown ("k2face3"));
		Game.Next ();
		Assert.Equal ("kite_packing", Application.loadedLevelName);
	}

	// Each dot of the range touched once by the machine part.
	static void Cut (string part, string dots, int first, int last)
	{
		// Each touch must succeed, so a dot refused out of order fails the test at that dot.
		for (int dot = first; dot <= last; dot++)
			Assert.True (Player.Touch (part, string.Format (dots, dot)));
	}
}
