// The scene wiring, in place of Unity's scene files (shared/scenes.md): the build list in order, each
// scene building only what the scripts need before any of them runs: the object that carries each
// script, the fields the scene sets, the buttons and UI controls, tags and the colliders that start
// on. Every other object comes from GameObject.Find's blank placeholders.
using UnityEngine;

// A UI control of the scene: pressed, it sends its target one message; released, the other, if any.
public class Control : MonoBehaviour
{
	/// <summary>
	/// Every script on this object that has a method of the message's name receives it. A message
	/// that no script takes is logged as having no receiver.
	/// </summary>
	public GameObject target;
	/// <summary>
	/// pressed is sent on mouse down and released on mouse up. Either reaches this control only
	/// while its object is active and its collider is enabled.
	/// </summary>
	public string pressed, released;

	void OnMouseDown ()
	{
		target.SendMessage (pressed);
	}

	void OnMouseUp ()
	{
		// The exit pop-up's buttons leave released null, so they send nothing on mouse up; only
		// the steering sets it, to stop.
		if (released != null)
			target.SendMessage (released);
	}
}

public static class Scenes
{
	/// <summary>
	/// Each scene's build index is its place in this list, from main_menu at 0 to LoadingScene at
	/// 15. LoadLevel and LoadingScene.SceneNumber go by that index, so inserting or moving a line
	/// shifts the number of every later scene.
	/// </summary>
	public static void Add ()
	{
		// Each builder runs when its scene loads. By then the last scene's objects that were not
		// kept are destroyed, and the transcript is muted, so the SetActive and enabled changes
		// made here print nothing.
		Player.AddScene ("main_menu", MainMenu);
		Player.AddScene ("wood_collection", WoodCollection);
		Player.AddScene ("wood_cutter", WoodCutter);
		Player.AddScene ("paper_collection", PaperCollection);
		Player.AddScene ("paper_liquid", PaperLiquid);
		// The two selection scenes share one builder; they differ only in their script and in the
		// names of the kites locked behind a video.
		Player.AddScene ("maker_kite_selection", () => KiteChoice<maker_kite_selection6> ("kite2", "kite3"));
		Player.AddScene ("competitor_kite_selection", () => KiteChoice<competitor_kite_selection7> ("ckite2", "ckite3"));
		Player.AddScene ("color_mixing", ColorMixing);
		Player.AddScene ("kite_making", KiteMaking);
		Player.AddScene ("design_selection", DesignSelection);
		Player.AddScene ("kite_packing", KitePacking);
		Player.AddScene ("delivery_boxes", DeliveryBoxes);
		Player.AddScene ("kite_competition", KiteCompetition);
		Player.AddScene ("dhol_dance", DholDance);
		Player.AddScene ("last_scene", LastScene);
		// Unlike the others, this scene has no Main object: its one script goes on an object named
		// LoadingScene, whose Start loads the scene that SceneNumber names.
		Player.AddScene ("LoadingScene", () => new GameObject ("LoadingScene").AddComponent<LoadingScene> ());
	}

	static void MainMenu ()
	{
		MainScript<main_menu> ();
		// The exit pop-up script shares the Main object with the menu script, so a message sent to
		// Main reaches both.
		ExitPopUp exit = Get ("Main").AddComponent<ExitPopUp> ();
		exit.ExitPopBg = Get ("exit_popup");
		exit.playOfMainPage = Get ("play_button");
		exit.rateOfMainPage = Get ("Rate_Us");
		exit.moreFunOfMainPage = Get ("More_games");
		exit.buttonAudioSource = Get ("Clik").AddComponent<AudioSource> ();
		exit.buttonClickSound = new AudioClip ("button click");
		exit.RateUs_Android = "https://play.google.com/store/apps/details";
		exit.MoreFun_Android = "https://play.google.com/store/apps/developer";
		// Parented under the pop-up background, these four buttons go inactive whenever it is
		// hidden. Find then no longer finds them, so a click on them does nothing. Setting the
		// parent leaves their world positions as they were.
		foreach (string name in new[] { "YesButton", "NoButton", "rateButton", "moreFunButton" }) {
			Get (name).transform.parent = exit.ExitPopBg.transform;
			// Each button sends its own name to Main as the message; for example, a click on
			// NoButton sends NoButton.
			Control (name, "Main", name);
		}
		Get ("BgSound").AddComponent<BgSoundScript> ();
		Button ("play_button", "Main", "play_game");
		Button ("Rate_Us", "Main", "rate_us");
		Button ("More_games", "Main", "more_games");
	}

	static void WoodCollection ()
	{
		wood_collection2 main = MainScript<wood_collection2> ();
		// Here the steering's move_forward and stop go to Main, while the paper and delivery
		// scenes point theirs at Truck_main.
		main.steering = Steering ("Main");
		main.front_tyrerun = Get ("front_tyrerun");
		main.back_tyrerun = Get ("back_tyrerun");
		GameObject[] wood = new GameObject[5];
		// wood1 to wood5 fill wood[0] to wood[4], and the same array is handed to the scripts on
		// both man and tanga.
		for (int i = 1; i <= 5; i++) {
			wood [i - 1] = Draggable ("wood" + i);
			wood [i - 1].tag = "wood_col";
		}
		foreach (string name in new[] { "man", "tanga" }) {
			Get (name).AddComponent<Collider_wOODcollection2> ().wood = wood;
			// A contact reaches scripts only when both sides have an enabled collider, so man and
			// tanga start with theirs on.
			ColliderOn (name);
		}
		ColliderOn ("backgrounds");
		Button ("next", "Main", "next_level");
	}

	static void WoodCutter ()
	{
		MainScript<wood_cutter3> ();
		Get ("machine").AddComponent<collider_woodcutter3> ();
		for (int i = 1; i <= 5; i++)
			Draggable ("wood" + i);
		Button ("on_btn", "Main", "on_btn");
		// Here next_level goes to the script on machine, not to Main; the paper, liquid and
		// kite-making scenes likewise send it to their collider object.
		Button ("next", "machine", "next_level");
	}

	static void PaperCollection ()
	{
		MainScript<paper_collection4> ();
		collider_paper4 truck = Get ("Truck_main").AddComponent<collider_paper4> ();
		truck.steering = Steering ("Truck_main");
		truck.front_tyrerun = Get ("tyre_front");
		truck.back_tyrerun = Get ("tyrer_back");
		Draggable ("pdust_bin");
		Draggable ("gdustbin");
		Draggable ("bdustbin");
		// stop1 and stop2 start with their colliders on, but a contact with either still needs the
		// other object's collider to be on.
		ColliderOn ("stop1");
		ColliderOn ("stop2");
		Button ("truck_back", "Main", "truck_backclick");
		Button ("next", "Truck_main", "next_level");
	}

	static void PaperLiquid ()
	{
		MainScript<paper_liquid5> ();
		Get ("liquid_drum").AddComponent<collider_paperLiquid5> ();
		foreach (string name in new[] { "ypaper", "bpaper", "rpaper" })
			Draggable (name).tag = "paper";
		Button ("on_btn", "Main", "on_btn_function");
		Button ("btn_front", "liquid_drum", "btn_front_function");
		Button ("lock", "liquid_drum", "lock_function");
		Button ("next", "liquid_drum", "next_level");
	}

	// The kite choice (5) and the rival choice (6): the second and third kites are locked behind a
	// rewarded video. The reward script sits after the kite's button, so the tap that unlocks a kite
	// does not pick it too.
	static void KiteChoice<T> (string second, string third) where T : MonoBehaviour
	{
		MainScript<T> ();
		Button ("next_btn", "Main", "change_kite_next");
		Button ("back_btn", "Main", "change_kite_back");
		Button ("kite1", "Main", "kite_selection1");
		Button (second, "Main", "kite_selection2");
		Button (third, "Main", "kite_selection3");
		Button ("next", "Main", "next_level");
		foreach (string kite in new[] { second, third }) {
			// Both locked kites share the one RewardedPopUp object, since Get returns the same
			// object for the same name.
			RewardedButtonGameObject locked = Get (kite).AddComponent<RewardedButtonGameObject> ();
			locked.videoIcon = Get (kite + "_video");
			locked.RewardedPopUp = Get ("RewardedPopUp");
			locked.lockIcon = new Sprite ("lock");
		}
	}

	static void ColorMixing ()
	{
		MainScript<color_mixing8> ();
		Button ("machine_btn", "Main", "on_machine");
		Button ("back_lock", "Main", "block");
		string[] bottles = { "sred", "spink", "sgreen", "sorange" };
		for (int b = 1; b <= 4; b++)
			Button (bottles [b - 1], "Main", "select_bottle", b);
		Button ("front_lock1", "Main", "flock1");
		Button ("front_lock2", "Main", "flock2");
		Button ("next", "Main", "next_level");
	}

	static void KiteMaking ()
	{
		MainScript<kite_making9> ();
		foreach (string name in new[] { "presser_machine", "cuttingMachine", "Machine_Collider", "shapkite", "kite_shape", "k3pink_shape", "nib", "drayer_machine" })
			Get (name).AddComponent<collider_kiteMaker9> ();
		foreach (string name in new[] { "cuttingMachine", "presser_machine", "drayer_machine", "1picec4", "right_piece", "left_piece",
			"k2Ppiece_right", "k2Ppiece_left", "k3_greenpieces", "k3_Orpiece1", "kite1_stick1", "k2Stick1", "k3_stick1" })
			Draggable (name);
		// The cut shapes are laid out in the assembly area that the camera pans to, off the pieces.
		foreach (string name in new[] { "ref_shapkite1", "ref_kite_shape", "ref_k3pink_shape" })
			Get (name).transform.position = new Vector3 (9.56f, 0f, 0f);
		// With no space, "dot{0}" names dot1 to dot46, objects apart from the "dot (n)" ones
		// below.
		Tag ("dot{0}", 1, 46, "kite1_dot");
		Tag ("dot ({0})", 49, 89, "kite1_pieces_dot");
		Tag ("dot ({0})", 23, 48, "kite1_pieces_dot2");
		// Tag includes both ends of its range. So dot (1) to dot (22) plus the plain dot make 23
		// objects tagged kite1_pieces_dot3, and the ranges 23 to 48 and 49 to 89 give the other
		// two tags without overlap.
		Get ("dot").tag = "kite1_pieces_dot3";
		Tag ("dot ({0})", 1, 22, "kite1_pieces_dot3");
		Tag ("k2dot ({0})", 1, 50, "kite2_shape_dots");
		Tag ("k2Gdot ({0})", 1, 41, "kite2_Gdots");
		Tag ("k2Pdot ({0})", 1, 46, "kite2_Pdots");
		Tag ("k3shapeDot{0}", 1, 36, "k3_pinkDots");
		Tag ("k3Gdot ({0})", 1, 52, "k3_GrDOots");
		Tag ("k3OrDot ({0})", 1, 30, "k3_orng_Dots");
		Tag ("1gule ({0})", 1, 24, "kite1_gluedot");
		Tag ("k2Glue ({0})", 1, 26, "k2_gluedot");
		Tag ("k3Glue ({0})", 1, 24, "k3_gluedot");
		// on_btn starts enabled, but the next line switches off the collider that Button has just
		// switched on. Clicking it does nothing until a script enables the collider, so the two
		// lines must stay in this order.
		Button ("on_btn", "nib", "glue_btn", null, true);
		Get ("on_btn").GetComponent<BoxCollider> ().enabled = false;
		Button ("dry_button", "drayer_machine", "drayer_machine");
		Button ("machine_btn", "presser_machine", "presser_machine");
		Button ("next", "presser_machine", "next_level");
	}

	static void DesignSelection ()
	{
		design_selection10 main = MainScript<design_selection10> ();
		// Three faces per kite: array holds kite 1's, array1 kite 2's and array2 kite 3's, in face
		// order.
		main.array = new[] { Get ("k1face1"), Get ("k1face2"), Get ("k1face3") };
		main.array1 = new[] { Get ("k2face1"), Get ("k2face2"), Get ("k2face3") };
		main.array2 = new[] { Get ("k3face1"), Get ("k3face2"), Get ("k3face3") };
		for (int f = 1; f <= 3; f++)
			Button ("face" + f, "Main", "kit_face_select", f);
		Button ("next", "Main", "next_level");
	}

	static void KitePacking ()
	{
		MainScript<kite_packing11> ();
		Get ("box_front").AddComponent<collider_packingM11> ().box = Get ("box");
		for (int k = 1; k <= 3; k++)
			Draggable ("kite" + k + "_paking");
		Button ("on_btn", "Main", "on_machine");
		Button ("next", "Main", "next_level");
	}

	static void DeliveryBoxes ()
	{
		MainScript<delivery_boxes12> ();
		collider_delievryBoxes12 truck = Get ("Truck_main").AddComponent<collider_delievryBoxes12> ();
		truck.steering = Steering ("Truck_main");
		truck.front_tyrerun = Get ("tyre_front");
		truck.back_tyrerun = Get ("tyrer_back");
		for (int i = 1; i <= 3; i++)
			Draggable ("box" + i);
		Button ("truck_back", "Main", "truck_backclick");
		Button ("next", "Truck_main", "next_level");
	}

	static void KiteCompetition ()
	{
		kite_competition13 main = MainScript<kite_competition13> ();
		main.kite1 = new Sprite ("kite1");
		main.kite2 = new Sprite ("kite2");
		main.kite3 = new Sprite ("kite3");
		main.Uk1f1 = new Sprite ("Uk1f1");
		main.Uk1f2 = new Sprite ("Uk1f2");
		main.Uk2f1 = new Sprite ("Uk2f1");
		main.Uk2f2 = new Sprite ("Uk2f2");
		main.Uk2f3 = new Sprite ("Uk2f3");
		main.Uk3f1 = new Sprite ("Uk3f1");
		main.Uk3f2 = new Sprite ("Uk3f2");
		main.Uk3f3 = new Sprite ("Uk3f3");
		// Only up_button starts enabled. The five buttons send kie_fly with 1 to 5: up, down,
		// right, left and hold, in that order.
		Button ("up_button", "Main", "kie_fly", 1, true);
		Button ("down_button", "Main", "kie_fly", 2);
		Button ("right_btn", "Main", "kie_fly", 3);
		Button ("left_button", "Main", "kie_fly", 4);
		Button ("hold_button", "Main", "kie_fly", 5);
		Button ("next", "Main", "next_level");
		// GetComponent gives these objects a blank renderer that is switched off, so without these
		// two lines both would start hidden.
		Get ("tharadp").GetComponent<SpriteRenderer> ().enabled = true;
		Get ("theradi").GetComponent<SpriteRenderer> ().enabled = true;
	}

	static void DholDance ()
	{
		MainScript<dhol_dance14> ();
		Button ("next", "Main", "next_level");
	}

	static void LastScene ()
	{
		MainScript<last_scene15> ();
		Button ("home_btn", "Main", "home_btn");
	}

	// Find makes the blank placeholder where the scene has no such object yet.
	static GameObject Get (string name)
	{
		// A name that exists only on inactive objects gives null here, so each builder fetches an
		// object before hiding it.
		return GameObject.Find (name);
	}

	static T MainScript<T> () where T : MonoBehaviour
	{
		// Each builder calls this first. If any Get ("Main") ran earlier, Find would make a blank
		// Main that comes first in the list, and scripts and messages meant for Main would land on
		// that blank object.
		return new GameObject ("Main").AddComponent<T> ();
	}

	// The steering, hidden until a script shows it: held, it drives the driver on.
	static GameObject Steering (string driver)
	{
		GameObject g = Control ("steering", driver, "move_forward", "stop");
		// The steering is hidden last because once it is inactive, Get ("steering") gives null, so
		// Control must wire it first. A press on it does nothing until a script shows it again.
		g.SetActive (false);
		return g;
	}

	// A UI control with its collider on.
	static GameObject Control (string name, string target, string pressed, string released = null)
	{
		Control control = Get (name).AddComponent<Control> ();
		control.target = Get (target);
		control.pressed = pressed;
		control.released = released;
		ColliderOn (name);
		return control.gameObject;
	}

	static void ColliderOn (string name)
	{
		// If the object has no BoxCollider yet, GetComponent adds a blank one that is switched
		// off, and this line switches it on. Only an enabled collider lets a click, press, drag or
		// touch reach the object.
		Get (name).GetComponent<BoxCollider> ().enabled = true;
	}

	// Its collider stays off until a script switches it on. It lies off the origin, where the
	// placeholders it is dragged onto stand, so that a drag moves it.
	static GameObject Draggable (string name)
	{
		GameObject g = Get (name);
		g.AddComponent<Drag> ();
		// Every draggable starts on this one spot. A drag moves the mouse from here to its target
		// in five steps, so for a target at the origin each step is (1.2, 0.6).
		g.transform.position = new Vector3 (-6f, -3f, 0f);
		return g;
	}

	static void Tag (string format, int first, int last, string tag)
	{
		// Each name missing from the scene is made as a blank object before it is tagged.
		for (int i = first; i <= last; i++)
			Get (string.Format (format, i)).tag = tag;
	}

	// A tk2dButton switched off unless on, with its collider on.
	static void Button (string name, string target, string message, object value = null, bool on = false)
	{
		tk2dButton button = Get (name).AddComponent<tk2dButton> ();
		button.targetObject = Get (target);
		button.messageName = message;
		button.messageValue = value;
		button.enabled = on;
		ColliderOn (name);
	}
}
