// Stand-in for the tween library iTween: MoveTo, ScaleTo, ScaleFrom and Hash, doing real linear
// tweens over time, stepped once a frame by the stand-in engine. A new tween of the same kind on an
// object replaces the one it had.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween
{
	public enum EaseType { linear }

	class Tween
	{
		internal GameObject target;
		internal bool scale;
		internal Vector3 from, to;
		internal float time, elapsed;
	}

	static readonly List<Tween> tweens = new List<Tween>();

	// Pairs keys and values: Hash("position", v, "time", t, "easeType", e).
	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	// Moves the object's position there over "time" seconds (a float or an int).
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Start(target, false, target.transform.position, (Vector3)args["position"], Convert.ToSingle(args["time"]));
	}

	public static void ScaleTo(GameObject target, Vector3 scale, float time)
	{
		Start(target, true, target.transform.localScale, scale, time);
	}

	// Sets that scale now and tweens back to the scale the object had.
	public static void ScaleFrom(GameObject target, Vector3 scale, float time)
	{
		Vector3 had = target.transform.localScale;
		target.transform.localScale = scale;
		Start(target, true, scale, had, time);
	}

	static void Start(GameObject target, bool scale, Vector3 from, Vector3 to, float time)
	{
		tweens.RemoveAll(t => t.target == target && t.scale == scale);
		tweens.Add(new Tween { target = target, scale = scale, from = from, to = to, time = time });
	}

	internal static void Step(float deltaTime)
	{
		foreach (Tween t in tweens.ToArray())
		{
			if (!t.target)
			{
				tweens.Remove(t);
				continue;
			}
			if (!t.target.activeInHierarchy)
				continue;
			t.elapsed += deltaTime;
			float k = t.time <= 0 ? 1 : Math.Min(1, (t.elapsed + 1e-5f) / t.time);
			Vector3 value = Vector3.Lerp(t.from, t.to, k);
			if (t.scale)
				t.target.transform.localScale = value;
			else
				t.target.transform.position = value;
			if (k >= 1)
				tweens.Remove(t);
		}
	}

	internal static void Clear() { tweens.Clear(); }
}
