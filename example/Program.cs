using System;
using UnityEngine;

// The host: registers the levels, starts at scene 0 (Main) and reads typed commands.
public static class Program
{
	public static void Main()
	{
		Levels.Register();
		Application.LoadLevel(0);
		Host.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
			Commands.Run(line);
	}
}
