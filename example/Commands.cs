/*
 * Splits each typed line into words and dispatches on the first word and the argument count to one
 * command, which acts through Host and reports any problem as a line written to Host.Out. Run
 * guards the whole dispatch against unparsable numbers, Execute rejoins argument words into object
 * paths, and Show with RotationZ formats one object's state.
 */
using System;
using System.Globalization;
using UnityEngine;

// The player's typed commands: load, wait, click, drag, enter, stay, exit, show, platform.
public static class Commands
{
	static void Say(string line) { Host.Out.WriteLine(line); }

	/// <summary>
	/// Uses the invariant culture, so 0.5 parses the same on every locale; text that is not a
	/// number throws FormatException, which Run turns into a message.
	/// </summary>
	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	/// <summary>
	/// Reports a missing object itself and returns null, so callers only need to skip their action.
	/// </summary>
	static GameObject Object(string path)
	{
		GameObject found = Host.Find(path);
		if (found == null)
			Say("no object " + path);
		return found;
	}

	public static void Run(string line)
	{
		// Runs of spaces collapse, so "  click  Main Camera " gives click, Main, Camera; a blank
		// line gives no words and does nothing.
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		try
		{
			Execute(words[0], words);
		}
		catch (FormatException)
		{
			Say("not a number in: " + line);
		}
	}

	// Names may hold spaces ("Main Camera"), so a PATH is the rest of the words; two PATHs are split
	// where both name an object.
	static void Execute(string command, string[] words)
	{
		int count = words.Length - 1;
		// Rejoined with single spaces, so a spaced name such as Main Camera becomes one path
		// again.
		string rest = string.Join(" ", words, 1, count);
		if (command == "load" && count == 1)
		{
			Application.LoadLevel(words[1]);
			Host.Frame();
			// The load only happens after a frame; if the running level then has another name, the
			// requested one did not load.
			if (Application.loadedLevelName != words[1])
				Say("no level " + words[1]);
		}
		else if (command == "wait" && count == 1)
			Host.Run(Number(words[1]));
		else if (command == "click" && count >= 1)
		{
			GameObject go = Object(rest);
			if (go != null && !Host.Click(go))
				Say(rest + " takes no click now");
		}
		else if (command == "drag" && count >= 3)
		{
			// The last two words are the numbers and the path is everything before them: "drag
			// speed_controll 10 20" has count 3, path speed_controll, numbers words[2] and
			// words[3].
			string path = string.Join(" ", words, 1, count - 2);
			GameObject go = Object(path);
			if (go != null && !Host.Drag(go, Number(words[count - 1]), Number(words[count])))
				Say(path + " takes no drag now");
		}
		else if ((command == "enter" || command == "stay" || command == "exit") && count >= 2)
		{
			GameObject a = null, b = null;
			// Tries each split point from the left, taking the first split words for a and the
			// rest for b, and stops at the first split where both are found; for "enter TRAIN_1
			// Main Camera", split 1 already succeeds.
			for (int split = 1; split < count && (a == null || b == null); split++)
			{
				a = Host.Find(string.Join(" ", words, 1, split));
				b = Host.Find(string.Join(" ", words, 1 + split, count - split));
			}
			if (a == null || b == null)
				Say("no objects " + rest);
			else if (!(command == "enter" ? Host.Enter(a, b) : command == "stay" ? Host.Stay(a, b) : Host.Exit(a, b)))
				Say("no contact: both need to be active with an enabled collider");
		}
		else if (command == "show" && count >= 1)
		{
			GameObject go = Object(rest);
			if (go != null)
				Say(Show(go));
		}
		else if (command == "platform" && count == 1)
		{
			// Enum.TryParse matches names case-sensitively and also accepts a numeric string.
			if (Enum.TryParse(words[1], out RuntimePlatform platform))
				Host.Platform = platform;
			else
				Say("no platform " + words[1] + " (" + string.Join(", ", Enum.GetNames(typeof(RuntimePlatform))) + ")");
		}
		else
			Say("unknown command: " + string.Join(" ", words) + " (load, wait, click, drag, enter, stay, exit, show, platform)");
	}

	// The turn about z in degrees, as show prints it.
	public static double RotationZ(Quaternion q)
	{
		// For a turn only about z, q is (0, 0, sin(θ/2), cos(θ/2)), so twice the atan2 gives θ; a
		// 270 degree turn gives 2 × 135 = 270, which is folded to -90.
		double z = 2 * Math.Atan2(q.z, q.w) * 180 / Math.PI;
		return z > 180 ? z - 360 : z;
	}

	// The object's active state, position, scale, rotation z, and where present the animation
	// state, sound, sprite, collider and camera size.
	public static string Show(GameObject go)
	{
		Transform t = go.transform;
		string text = string.Format(CultureInfo.InvariantCulture, "{0}: active {1}, position {2}, scale {3}, rotation z {4:0.#}",
			go.name, go.activeInHierarchy ? "yes" : go.activeSelf ? "yes (parent inactive)" : "no", t.position, t.localScale, RotationZ(t.rotation));
		var animator = go.GetComponent<Animator>();
		if (animator != null)
			text += ", animation " + (animator.state ?? "none") + (animator.enabled ? "" : " (off)");
		var sound = go.GetComponent<AudioSource>();
		if (sound != null)
			text += ", sound " + (sound.isPlaying ? "playing" : "stopped") + (sound.enabled ? "" : " (off)");
		var renderer = go.GetComponent<SpriteRenderer>();
		if (renderer != null)
			text += ", sprite " + (renderer.sprite == null ? "none" : renderer.sprite.name) + (renderer.enabled ? "" : " (hidden)");
		var collider = go.GetComponent<Collider2D>();
		if (collider != null)
			text += ", collider " + (collider.enabled ? "on" : "off");
		var camera = go.GetComponent<Camera>();
		if (camera != null)
			text += string.Format(CultureInfo.InvariantCulture, ", camera size {0:0.##}", camera.orthographicSize);
		return text;
	}
}
