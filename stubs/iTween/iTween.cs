// Stand-in for the iTween tweening plug-in, own code written from the game's calls: MoveTo, RotateTo,
// RotateBy, ScaleTo and ShakeScale with time or speed, three ease types, loops and oncomplete, and
// Pause, Resume and Stop. Each tween is a component on its object, advanced by its Update.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeOutBounce,
		easeInOutBounce
	}

	public enum LoopType
	{
		none,
		loop,
		pingPong
	}

	string kind;
	Hashtable args;
	Vector3 from, to;
	Vector3[] path;
	bool local, paused, back;
	double time, elapsed;

	// Keys in any case; int and double values are taken as float.
	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			object value = args [i + 1];
			hash [((string) args [i]).ToLowerInvariant ()] = value is int || value is double ? Convert.ToSingle (value) : value;
		}
		return hash;
	}

	// To x, y, z or position, or along a path's nodes; islocal moves the local position. A path that
	// the scene lacks (null) moves nothing and still ends on time.
	public static void MoveTo (GameObject target, Hashtable args)
	{
		iTween tween = Launch (target, "move", args);
		Vector3 at = tween.local ? target.transform.localPosition : target.transform.position;
		Vector3[] nodes = args ["path"] as Vector3[];
		if (nodes != null) {
			tween.path = new[] { at }.Concat (nodes).ToArray ();
			tween.Begin (at, at);
		} else
			tween.Begin (at, args.ContainsKey ("position") ? (Vector3) args ["position"] : Axes (at, args, 0f));
	}

	// z and the other axes in degrees.
	public static void RotateTo (GameObject target, Hashtable args)
	{
		Vector3 at = target.transform.eulerAngles;
		Launch (target, "rotate", args).Begin (at, Axes (at, args, 0f));
	}

	// z and the other axes in whole turns.
	public static void RotateBy (GameObject target, Hashtable args)
	{
		Vector3 at = target.transform.eulerAngles;
		Launch (target, "rotate", args).Begin (at, Axes (at, args, 360f));
	}

	// An axis not named keeps its value.
	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Vector3 at = target.transform.localScale;
		Launch (target, "scale", args).Begin (at, Axes (at, args, 0f));
	}

	// Shakes about the start scale by the named amounts and ends there.
	public static void ShakeScale (GameObject target, Hashtable args)
	{
		Vector3 at = target.transform.localScale;
		Launch (target, "shake", args).Begin (at, Axes (new Vector3 (0f, 0f, 0f), args, 0f));
	}

	// These act on every tween of the object; a paused tween does not advance.
	public static void Pause (GameObject target)
	{
		foreach (iTween tween in Tweens (target))
			tween.paused = true;
	}

	public static void Resume (GameObject target)
	{
		foreach (iTween tween in Tweens (target))
			tween.paused = false;
	}

	public static void Stop (GameObject target)
	{
		foreach (iTween tween in Tweens (target))
			Destroy (tween);
	}

	static List<iTween> Tweens (GameObject target)
	{
		return target.components.OfType<iTween> ().ToList ();
	}

	// A new tween of the same kind on an object replaces the running one.
	static iTween Launch (GameObject target, string kind, Hashtable args)
	{
		foreach (iTween old in Tweens (target))
			if (old.kind == kind)
				Destroy (old);
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		tween.local = Equals (args ["islocal"], true);
		return tween;
	}

	// The named axes of args; turns 0 sets them, else it adds value times turns.
	static Vector3 Axes (Vector3 v, Hashtable args, float turns)
	{
		return new Vector3 (Axis (args, "x", v.x, turns), Axis (args, "y", v.y, turns), Axis (args, "z", v.z, turns));
	}

	static float Axis (Hashtable args, string key, float current, float turns)
	{
		if (!args.ContainsKey (key))
			return current;
		float value = (float) args [key];
		return turns == 0f ? value : current + value * turns;
	}

	static float Length (Vector3[] nodes)
	{
		float length = 0f;
		for (int i = 1; i < nodes.Length; i++)
			length += (nodes [i] - nodes [i - 1]).magnitude;
		return length;
	}

	// time, 1 s where none is given, or speed: units or degrees a second over the distance.
	void Begin (Vector3 start, Vector3 end)
	{
		from = start;
		to = end;
		float distance = path != null ? Length (path) : (end - start).magnitude;
		time = args.ContainsKey ("speed") ? distance / (float) args ["speed"] : args.ContainsKey ("time") ? (float) args ["time"] : 1f;
	}

	void Update ()
	{
		if (paused)
			return;
		elapsed += Player.FrameTime;
		if (elapsed >= time - 1e-6) {
			LoopType loop = args.ContainsKey ("looptype") ? (LoopType) args ["looptype"] : LoopType.none;
			if (loop == LoopType.none) {
				Apply (1f);
				Destroy (this);
				string message = args ["oncomplete"] as string;
				if (message != null)
					((args ["oncompletetarget"] as GameObject) ?? gameObject).SendMessage (message);
				return;
			}
			elapsed = time > 0 ? Math.Max (0, elapsed - time) : 0;
			if (loop == LoopType.pingPong)
				back = !back;
		}
		double part = time > 0 ? Math.Min (1, elapsed / time) : 1;
		Apply (Ease (back ? 1 - part : part));
	}

	float Ease (double part)
	{
		EaseType ease = args.ContainsKey ("easetype") ? (EaseType) args ["easetype"] : EaseType.linear;
		if (ease == EaseType.easeOutBounce)
			return Bounce (part);
		if (ease == EaseType.easeInOutBounce)
			return part < 0.5 ? (1f - Bounce (1 - part * 2)) * 0.5f : Bounce (part * 2 - 1) * 0.5f + 0.5f;
		return (float) part;
	}

	static float Bounce (double p)
	{
		const double n = 7.5625, d = 2.75;
		if (p < 1 / d)
			return (float) (n * p * p);
		if (p < 2 / d)
			return (float) (n * (p -= 1.5 / d) * p + 0.75);
		if (p < 2.5 / d)
			return (float) (n * (p -= 2.25 / d) * p + 0.9375);
		return (float) (n * (p -= 2.625 / d) * p + 0.984375);
	}

	void Apply (float part)
	{
		if (kind == "move") {
			Vector3 at = path != null ? Along (part) : Vector3.Lerp (from, to, part);
			if (local)
				transform.localPosition = at;
			else
				transform.position = at;
		} else if (kind == "rotate")
			transform.eulerAngles = Vector3.Lerp (from, to, part);
		else if (kind == "scale")
			transform.localScale = Vector3.Lerp (from, to, part);
		else
			transform.localScale = from + to * (float) (Math.Sin (part * Math.PI * 8) * (1 - part));
	}

	Vector3 Along (float part)
	{
		float left = Length (path) * part;
		for (int i = 1; i < path.Length; i++) {
			float step = (path [i] - path [i - 1]).magnitude;
			if (left <= step && step > 0f)
				return Vector3.Lerp (path [i - 1], path [i], left / step);
			left -= step;
		}
		return path [path.Length - 1];
	}
}
