using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's world is global, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A fresh world with the example's levels, played through the player's typed commands.
public abstract class Session
{
	readonly StringWriter output = new StringWriter();

	protected Session()
	{
		Host.Reset();
		Host.Out = output;
		Levels.Register();
	}

	// Types the commands and returns what they printed.
	protected string Type(params string[] lines)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string line in lines)
			Commands.Run(line);
		return output.ToString().Substring(from);
	}

	protected static GameObject Get(string path) { return Host.Find(path); }

	protected static int Tagged(string tag)
	{
		return Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().Count(g => g.tag == tag);
	}
}
