/*
 * Scene choices are preset on GameManager before Game.Load, and each test checks the banner
 * position logged for its scene. Carried objects are tracked by their parent: each is asserted
 * under one holder, then under another after a set wait.
 */
using UnityEngine;
using Xunit;

// Jobs 14 to 18: packing, delivery, the kite fight, the dhol dance and the last scene, and their ads.
public class LastLevelsTests
{
	[Fact]
	public void PackingCarriesTheChosenKiteWithItsFaceIntoTheBox ()
	{
		GameManager.Instance.making_kite_select = 3;
		GameManager.Instance.kite3_withface = 2;
		Game.Load (10);
		// Kite 3 with face 2 is chosen, so kite3_paking and kite3_f2 are the objects that move,
		// while kite1_f2 must stay unparented.
		Transform kite = Game.Find ("kite3_paking").transform, face = Game.Find ("kite3_f2").transform;
		Player.Run (2.6f);
		Assert.True (Game.Saw ("ad banner at TOP_CENTER"));
		Player.Click ("on_btn");
		Player.Run (0.6f);
		Assert.Same (Game.Find ("Image").transform, face.parent);
		Assert.Null (Game.Find ("kite1_f2").transform.parent);
		// The face joins the kite 2 s later. 3.6 s after that, Image is at local x of about 12.33,
		// the kite is under Main and box_front's collider is on.
		Player.Run (2f);
		Assert.Same (kite, face.parent);
		Assert.Same (Game.Find ("Image").transform, kite.parent);
		Player.Run (3.6f);
		Assert.Equal (12.33f, Game.Find ("Image").transform.localPosition.x, 2);
		Assert.Same (Game.Find ("Main").transform, kite.parent);
		Assert.True (Game.ColliderOn ("box_front"));

		// The drop parents the kite to box_upperPart, shows close_box and hides the box object
		// held by box_front's script.
		Assert.True (Player.Drag ("kite3_paking", "box_front"));
		Player.Run (1.2f);
		Assert.Same (Game.Find ("box_upperPart").transform, kite.parent);
		Assert.True (Game.Shown ("close_box"));
		Assert.False (Game.Find ("box_front").GetComponent<collider_packingM11> ().box.activeSelf);
		Game.Next (0.7f);
		Assert.Equal ("delivery_boxes", Application.loadedLevelName);
	}

	[Fact]
	public void DeliveryLoadsThreeBoxesInOrderThenDrivesTheRoad ()
	{
		Game.Load (11);
		collider_delievryBoxes12 truck = Game.Find ("Truck_main").GetComponent<collider_delievryBoxes12> ();
		Player.Run (4.7f);
		Assert.True (Game.Saw ("ad banner at TOP_CENTER"));
		Game.AssertAt (3.34f, -0.69f, truck.transform.localPosition);
		Player.Click ("truck_back");
		Player.Run (1.2f);
		// box2 is refused before box1. Each box then goes in order, while the next one's collider
		// stays off.
		Assert.False (Player.Drag ("box2", "Truck_main"));
		for (int box = 1; box <= 3; box++) {
			Assert.False (box < 3 && Game.ColliderOn ("box" + (box + 1)));
			Assert.True (Player.Drag ("box" + box, "Truck_main"));
			Player.Run (0.7f);
		}
		Player.Run (2f);
		Assert.True (truck.steering.activeSelf);
		Assert.Same (truck.transform, Game.Find ("box1").transform.parent);

		Player.Press ("steering");
		// Steering ends between 7.9 and 8.1 s, with Background at about -33.59.
		Player.Run (7.9f);
		Assert.True (truck.steering.activeSelf);
		Player.Run (0.2f);
		Assert.False (truck.steering.activeSelf);
		Game.AssertAt (-33.59f, 0f, Game.Find ("Background").transform.position);
		Game.Next (1f);
		Assert.Equal ("kite_competition", Application.loadedLevelName);
	}

	[Fact]
	public void KiteFightWithTenPullsCutsTheRival ()
	{
		GameManager.Instance.making_kite_select = 2;
		GameManager.Instance.kite2_withface = 3;
		GameManager.Instance.competitor_kite_select = 3;
		Game.Load (12);
		Player.Run (0.1f);
		Assert.True (Game.Saw ("ad banner at TOP_RIGHT"));
		// The chosen kite 2 with face 3 shows as sprite Uk2f3 on look3, and rival kite 3 shows as
		// sprite kite3 on kite1.
		Assert.Equal ("Uk2f3", Game.Find ("look3").GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("kite3", Game.Find ("kite1").GetComponent<SpriteRenderer> ().sprite.name);
		Duel ();
		for (int pull = 1; pull <= 10; pull++)
			Player.Click ("hold_button");
		// After ten pulls, kite1 loses its parent by 9.7 s and is under Main 0.3 s later, and only
		// tharadp is logged as hidden.
		Player.Run (9.7f);
		Assert.Null (Game.Find ("kite1").transform.parent);
		Player.Run (0.3f);
		Assert.Same (Game.Find ("Main").transform, Game.Find ("kite1").transform.parent);
		Assert.True (Game.Saw ("sprite tharadp hidden"));
		Assert.False (Game.Saw ("sprite theradi hidden"));
		Game.Next (5.4f);
		Assert.Equal ("dhol_dance", Application.loadedLevelName);
	}

	[Fact]
	public void KiteFightAfterPullingBackWithFewerPullsLosesThePlayersKite ()
	{
		Game.Load (12);
		Duel (true);
		for (int pull = 1; pull <= 9; pull++)
			Player.Click ("hold_button");
		// With the pull-back and nine pulls the outcome flips: look3 loses its parent and theradi
		// is hidden instead.
		Player.Run (9.7f);
		Assert.Null (Game.Find ("look3").transform.parent);
		Player.Run (0.3f);
		Assert.Same (Game.Find ("Main").transform, Game.Find ("look3").transform.parent);
		Assert.Null (Game.Find ("kite1").transform.parent);
		Assert.True (Game.Saw ("sprite theradi hidden"));
		Assert.False (Game.Saw ("sprite tharadp hidden"));
	}

	[Fact]
	public void DholDanceGoesToTheLastSceneWhoseHomeButtonAsksForAnAdAndGoesHome ()
	{
		Game.Load (13);
		Player.Run (5.9f);
		Assert.True (Game.Saw ("ad banner at TOP_CENTER"));
		Assert.False (Game.On ("next"));
		Game.Next (0.2f);
		Assert.Equal ("last_scene", Application.loadedLevelName);
		// home_btn comes on between 2.3 and 2.5 s. The transcript is cleared first, so the checks
		// see only the click's lines: a full-screen ad and no LoadingScene, with main_menu loaded
		// 0.3 s later.
		Player.Run (2.3f);
		Assert.False (Game.On ("home_btn"));
		Player.Run (0.2f);
		Player.Transcript.Clear ();
		Player.Click ("home_btn");
		Assert.True (Game.Saw ("ad full-screen"));
		Assert.False (Game.Saw ("scene LoadingScene loaded"));
		Player.Run (0.3f);
		Assert.Equal ("main_menu", Application.loadedLevelName);
	}

	// Up, then (after pulling back with left, which brings right back alone) right once it comes on:
	// the duel starts with the hold button on.
	static void Duel (bool pullBack = false)
	{
		Player.Click ("up_button");
		Player.Run (3.1f);
		// Up turns on down, right and left within 3.1 s.
		Assert.True (Game.On ("down_button") && Game.On ("right_btn") && Game.On ("left_button"));
		if (pullBack) {
			Player.Click ("left_button");
			Assert.False (Game.On ("right_btn") || Game.On ("down_button") || Game.On ("left_button"));
			Player.Run (3.1f);
		}
		Player.Click ("right_btn");
		Player.Run (3.1f);
		// Callers click hold_button next, so it must be on here.
		Assert.True (Game.On ("hold_button"));
	}
}
