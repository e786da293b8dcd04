// Stand-in for the part of Unity 4 that runs scripts (the engine is not available here): the objects of the level,
// messages by name to every script of an object, the Awake / OnEnable / OnDisable calls as objects and scripts turn
// on and off, and the end-of-frame destruction.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Scene
	{
		internal static List<GameObject> g_listObjects = new List<GameObject>();
		internal static List<Object> g_listDestroy = new List<Object>();
		internal static bool g_bBuilding = true;

		private static Dictionary<string, MethodInfo> g_dicMethods = new Dictionary<string, MethodInfo>();

		internal static IEnumerable<MonoBehaviour> Scripts()
		{
			foreach (GameObject obj in g_listObjects.ToArray())
			{
				foreach (Component component in obj.m_listComponents.ToArray())
				{
					if (component is MonoBehaviour && !component.m_bDestroyed)
					{
						yield return (MonoBehaviour)component;
					}
				}
			}
		}

		private static MethodInfo Find(Type type, string methodName)
		{
			string key = type.FullName + "." + methodName;
			MethodInfo method;
			if (!g_dicMethods.TryGetValue(key, out method))
			{
				for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (candidate.Name == methodName && candidate.GetParameters().Length <= 1)
						{
							method = candidate;
						}
					}
				}
				g_dicMethods[key] = method;
			}
			return method;
		}

		// Calls the script's method of that name, if it has one; false if not.
		internal static bool Call(MonoBehaviour script, string methodName, object value)
		{
			MethodInfo method = Find(script.GetType(), methodName);
			if (method == null)
			{
				return false;
			}
			object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
			try
			{
				method.Invoke(script, args);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return true;
		}

		internal static void Send(GameObject obj, string methodName, object value, bool bRequireReceiver)
		{
			if (!obj.activeInHierarchy)
			{
				return;
			}
			bool bReceived = false;
			foreach (Component component in obj.m_listComponents.ToArray())
			{
				if (component is MonoBehaviour && !component.m_bDestroyed)
				{
					bReceived |= Call((MonoBehaviour)component, methodName, value);
				}
			}
			if (!bReceived && bRequireReceiver)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal static void SendToAll(string methodName, object value)
		{
			foreach (MonoBehaviour script in Scripts())
			{
				if (script.gameObject.activeInHierarchy)
				{
					Call(script, methodName, value);
				}
			}
		}

		// After a change of active or enabled state: Awake for objects that are active for the first time, OnEnable or
		// OnDisable for scripts that came on or went off. Nothing wakes while the host builds a level.
		internal static void Refresh(GameObject obj)
		{
			if (g_bBuilding)
			{
				return;
			}
			foreach (Component component in obj.m_listComponents.ToArray())
			{
				MonoBehaviour script = component as MonoBehaviour;
				if (component is Animation)
				{
					((Animation)component).TurnOn(obj.activeInHierarchy && ((Animation)component).enabled && !component.m_bDestroyed);
				}
				if (script == null)
				{
					continue;
				}
				if (!script.m_bAwoken && obj.activeInHierarchy && !script.m_bDestroyed)
				{
					script.m_bAwoken = true;
					Call(script, "Awake", null);
				}
				bool bLive = script.m_bAwoken && obj.activeInHierarchy && script.enabled && !script.m_bDestroyed;
				if (bLive && !script.m_bLive)
				{
					script.m_bLive = true;
					Call(script, "OnEnable", null);
				}
				else if (!bLive && script.m_bLive)
				{
					script.m_bLive = false;
					Call(script, "OnDisable", null);
				}
				if (!obj.activeInHierarchy)
				{
					script.m_listCoroutines.Clear();
				}
			}
			foreach (Transform child in obj.transform)
			{
				Refresh(child.gameObject);
			}
		}

		internal static void DestroyNow(Object target)
		{
			if (target.m_bDestroyed)
			{
				return;
			}
			GameObject obj = target as GameObject;
			if ((object)obj == null)
			{
				Component component = (Component)target;
				component.m_bDestroyed = true;
				Refresh(component.gameObject);
				component.gameObject.m_listComponents.Remove(component);
				return;
			}
			foreach (Transform child in obj.transform)
			{
				DestroyNow(child.gameObject);
			}
			obj.m_bDestroyed = true;
			foreach (Component component in obj.m_listComponents)
			{
				component.m_bDestroyed = true;
			}
			Refresh(obj);
			if (obj.transform.m_parent != null)
			{
				obj.transform.m_parent.m_listChildren.Remove(obj.transform);
			}
			g_listObjects.Remove(obj);
		}
	}
}
