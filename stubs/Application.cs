// Stand-in for the engine's static services: Application (levels, URLs, platform), Time, Input
// and Debug.
using System;

namespace UnityEngine
{
	public enum RuntimePlatform { LinuxPlayer, WindowsPlayer, OSXPlayer, IPhonePlayer, Android }

	public static class Application
	{
		// A desktop value unless the host sets another.
		public static RuntimePlatform platform { get; internal set; }

		public static int loadedLevel { get { return World.level; } }
		public static string loadedLevelName { get { return World.level < 0 ? "" : World.levels[World.level].Name; } }

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name) { World.pendingLevel = World.levels.FindIndex(l => l.Name == name); }

		public static void LoadLevel(int index) { World.pendingLevel = index; }

		public static void OpenURL(string url) { World.Event("url " + url); }
	}

	public static class Time
	{
		public static float deltaTime { get { return World.FrameTime; } }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
	}

	// The player's log: standard error, not the screen.
	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}
}
