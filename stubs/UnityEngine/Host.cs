// The host's part of this stand-in for Unity 4: what Unity's player does around the game's scripts, in one small
// class that the tests and the example drive. It builds and wakes a level, steps frames with a fixed step, feeds
// the input of the next frame, delivers focus, builds what Application.LoadLevel asks for, seeds Random, picks
// Application.platform, points PlayerPrefs at a file and clears everything between tests.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		public const float FrameStep = 1.0f / 30.0f;

		private static Dictionary<int, Action> g_dicLevels = new Dictionary<int, Action>();

		// What the game asked of the player: a quit, a web page.
		public static bool HasQuit;
		public static string OpenedURL;

		// Everything gone, the engine as at its start: objects built from now on wait for WakeLevel.
		public static void Clear()
		{
			foreach (GameObject obj in Scene.g_listObjects)
			{
				obj.m_bDestroyed = true;
			}
			Scene.g_listObjects.Clear();
			Scene.g_listDestroy.Clear();
			Scene.g_bBuilding = true;
			g_dicLevels.Clear();
			Time.timeScale = 1;
			Input.g_listKeys.Clear();
			Input.g_listButtonsUp.Clear();
			Input.g_listTouches.Clear();
			Application.g_platform = RuntimePlatform.LinuxPlayer;
			Application.g_iLoadedLevel = 0;
			Application.g_iLevelToLoad = -1;
			PlayerPrefs.Load(null);
			Random.g_random = new System.Random(0);
			HasQuit = false;
			OpenedURL = null;
		}

		// A template (prefab): never in the level itself, only its copies are.
		public static GameObject Prefab(string name)
		{
			GameObject obj = new GameObject(name);
			obj.m_bPrefab = true;
			return obj;
		}

		// The level is built: its objects wake as at a scene load.
		public static void WakeLevel(int level)
		{
			Application.g_iLoadedLevel = level;
			Scene.g_bBuilding = false;
			foreach (GameObject obj in Scene.g_listObjects.ToArray())
			{
				if (obj.transform.parent == null)
				{
					Scene.Refresh(obj);
				}
			}
		}

		public static void RegisterLevel(int level, Action build)
		{
			g_dicLevels[level] = build;
		}

		public static void Seed(int seed)
		{
			Random.g_random = new System.Random(seed);
		}

		public static void SetPlatform(RuntimePlatform platform)
		{
			Application.g_platform = platform;
		}

		public static void UsePrefsFile(string path)
		{
			PlayerPrefs.Load(path);
		}

		// Input for the next frame.
		public static void PressKey(KeyCode key)
		{
			Input.g_listKeys.Add(key);
		}

		public static void ReleaseMouse(int button)
		{
			Input.g_listButtonsUp.Add(button);
		}

		public static void Touch(Vector2 position, TouchPhase phase)
		{
			Touch touch = new Touch();
			touch.position = position;
			touch.phase = phase;
			Input.g_listTouches.Add(touch);
		}

		public static void Focus(bool focus)
		{
			Scene.SendToAll("OnApplicationFocus", focus);
		}

		public static void Run(float seconds)
		{
			Step((int)Math.Ceiling(seconds / FrameStep));
		}

		// Each frame: Start for scripts new to the loop, Update, coroutines, animations, rigidbodies, then what was
		// destroyed goes and a level asked for is built.
		public static void Step(int frames = 1)
		{
			for (int i = 0; i < frames; i++)
			{
				foreach (MonoBehaviour script in Scene.Scripts())
				{
					if (script.m_bLive && !script.m_bStarted)
					{
						script.m_bStarted = true;
						Scene.Call(script, "Start", null);
					}
				}
				foreach (MonoBehaviour script in Scene.Scripts())
				{
					if (script.m_bLive && script.m_bStarted)
					{
						Scene.Call(script, "Update", null);
					}
				}
				foreach (MonoBehaviour script in Scene.Scripts())
				{
					foreach (System.Collections.IEnumerator routine in script.m_listCoroutines.ToArray())
					{
						if (!routine.MoveNext())
						{
							script.m_listCoroutines.Remove(routine);
						}
					}
				}
				foreach (GameObject obj in Scene.g_listObjects.ToArray())
				{
					Animation animation = obj.animation;
					if (animation != null && animation.enabled && obj.activeInHierarchy)
					{
						animation.Advance(Time.deltaTime);
					}
					Rigidbody body = obj.rigidbody;
					if (body != null && !body.isKinematic && obj.activeInHierarchy)
					{
						obj.transform.position = obj.transform.position + body.velocity * Time.deltaTime;
					}
				}
				EndFrame();
			}
		}

		private static void EndFrame()
		{
			foreach (Object obj in Scene.g_listDestroy.ToArray())
			{
				Scene.DestroyNow(obj);
			}
			Scene.g_listDestroy.Clear();
			Input.g_listKeys.Clear();
			Input.g_listButtonsUp.Clear();
			Input.g_listTouches.Clear();
			int level = Application.g_iLevelToLoad;
			if (level >= 0)
			{
				foreach (GameObject obj in Scene.g_listObjects.ToArray())
				{
					if (obj.transform.parent == null)
					{
						Scene.DestroyNow(obj);
					}
				}
				Scene.g_bBuilding = true;
				Action build;
				if (g_dicLevels.TryGetValue(level, out build))
				{
					build();
				}
				Application.g_iLevelToLoad = -1;
				WakeLevel(level);
			}
		}
	}
}
