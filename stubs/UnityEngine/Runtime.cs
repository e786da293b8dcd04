// Stand-in for Unity 4's Time, Input, Screen, Debug and Application (the engine is not available here). Input is what
// the host fed for the current frame; a level load is done by the builder the host registered for it; no browser
// opens and no process ends here: the host records the URL and the quit.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;

		// The host's fixed frame step times the time scale.
		public static float deltaTime
		{
			get { return Host.FrameStep * timeScale; }
		}
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		internal static List<KeyCode> g_listKeys = new List<KeyCode>();
		internal static List<int> g_listButtonsUp = new List<int>();
		internal static List<Touch> g_listTouches = new List<Touch>();

		public static bool GetKeyDown(KeyCode key)
		{
			return g_listKeys.Contains(key);
		}

		public static bool GetMouseButtonUp(int button)
		{
			return g_listButtonsUp.Contains(button);
		}

		public static int touchCount
		{
			get { return g_listTouches.Count; }
		}

		public static Touch GetTouch(int index)
		{
			return g_listTouches[index];
		}
	}

	public static class Screen
	{
		public static int width
		{
			get { return 1280; }
		}

		public static int height
		{
			get { return 720; }
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		IPhonePlayer,
		Android
	}

	public static class Application
	{
		internal static RuntimePlatform g_platform = RuntimePlatform.LinuxPlayer;
		internal static int g_iLoadedLevel;
		internal static int g_iLevelToLoad = -1;

		public static RuntimePlatform platform
		{
			get { return g_platform; }
		}

		public static int loadedLevel
		{
			get { return g_iLoadedLevel; }
		}

		public static bool isLoadingLevel
		{
			get { return g_iLevelToLoad >= 0; }
		}

		// The level is built at the end of the frame.
		public static void LoadLevel(int index)
		{
			g_iLevelToLoad = index;
		}

		public static void LoadLevelAsync(int index)
		{
			g_iLevelToLoad = index;
		}

		public static void Quit()
		{
			Scene.SendToAll("OnApplicationQuit", null);
			Host.HasQuit = true;
		}

		public static void OpenURL(string url)
		{
			Host.OpenedURL = url;
		}
	}
}
