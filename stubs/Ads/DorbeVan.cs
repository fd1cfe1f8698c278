// Stand-in for the DorbeVan ad wrapper (banner and full-screen ads). No ad service is here: it prints
// what ad would show.
using UnityEngine;

public static class DorbeVan
{
	public enum TeldetixAdPostion
	{
		TOP_LEFT,
		TOP_CENTER,
		TOP_RIGHT
	}

	public static void ShowAddBanner (TeldetixAdPostion position)
	{
		Player.Log ("ad banner at " + position);
	}

	public static void ShowUnityAd ()
	{
		Player.Log ("ad full-screen");
	}
}
