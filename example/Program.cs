// The start, in place of Unity's player: loads a scene of the build list (the main menu, 0, unless a
// build index is given), then reads the player's commands from standard input, one a line, until it
// ends or the game quits: wait SECONDS, click NAME, drag NAME ONTO, touch A B, key Escape, press NAME,
// release NAME, ad Finished|Skipped|Failed. A name with spaces goes in double quotes:
// touch Machine_Collider "dot (23)".
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Advertisements;

static class Program
{
	static void Main (string[] args)
	{
		Scenes.Add ();
		Application.LoadLevel (args.Length > 0 ? int.Parse (args [0]) : 0);
		string line;
		while (!Player.HasQuit && (line = Console.ReadLine ()) != null)
			if (line.Trim () != "" && !Play (Regex.Matches (line, "\"[^\"]*\"|\\S+").Select (m => m.Value.Trim ('"')).ToArray ()))
				Console.WriteLine ("nothing to do for: " + line);
	}

	static bool Play (string[] word)
	{
		float seconds;
		KeyCode key;
		ShowResult result;
		if (word [0] == "wait" && word.Length == 2 && float.TryParse (word [1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			Player.Run (seconds);
		else if (word [0] == "key" && word.Length == 2 && Enum.TryParse (word [1], out key))
			Player.Key (key);
		else if (word [0] == "ad" && word.Length == 2 && Enum.TryParse (word [1], out result))
			Player.MakeAdReady (result);
		else if (word.Length == 2 && word [0] == "click")
			return Player.Click (word [1]);
		else if (word.Length == 3 && word [0] == "drag")
			return Player.Drag (word [1], word [2]);
		else if (word.Length == 3 && word [0] == "touch")
			return Player.Touch (word [1], word [2]);
		else if (word.Length == 2 && word [0] == "press")
			return Player.Press (word [1]);
		else if (word.Length == 2 && word [0] == "release")
			return Player.Release (word [1]);
		else
			return false;
		return true;
	}
}
