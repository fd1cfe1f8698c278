using UnityEngine;

/// <summary>
/// Carries the player's choices from scene to scene: one instance for the whole run.
/// </summary>
public class GameManager
{
	public static readonly GameManager Instance = new GameManager ();

	public Vector3 old_position;
	public Vector3 back_truck_door;
	public Vector3 dust_bin_position;

	public int making_kite_select;
	public int competitor_kite_select;
	public int kite1_withface;
	public int kite2_withface;
	public int kite3_withface;
	public int paper_counter;
}
