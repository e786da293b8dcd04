// Stand-in for Unity 4's GameObject (the engine is not available here): components, the active state of a
// hierarchy, messages by name, and the component shortcuts of the Unity 4 API.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public sealed class GameObject : Object
	{
		internal List<Component> m_listComponents = new List<Component>();
		internal bool m_bPrefab;
		private bool m_bActiveSelf = true;
		private Transform m_transform;

		/// <summary>
		/// Any string is accepted here, while Unity rejects a tag that is not defined in the
		/// project.
		/// </summary>
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			m_transform = new Transform();
			m_transform.m_gameObject = this;
			m_listComponents.Add(m_transform);
			Scene.g_listObjects.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public Transform transform
		{
			get { return m_transform; }
		}

		public bool activeSelf
		{
			get { return m_bActiveSelf; }
		}

		// A template built by the host (a prefab) is never in the level.
		public bool activeInHierarchy
		{
			get
			{
				if (!m_bActiveSelf || m_bPrefab || m_bDestroyed)
				{
					return false;
				}
				return m_transform.parent == null || m_transform.parent.gameObject.activeInHierarchy;
			}
		}

		public bool active
		{
			get { return activeInHierarchy; }
			set { SetActive(value); }
		}

		public void SetActive(bool value)
		{
			m_bActiveSelf = value;
			Scene.Refresh(this);
		}

		public void SetActiveRecursively(bool state)
		{
			SetActiveSelf(this, state);
			Scene.Refresh(this);
		}

		private static void SetActiveSelf(GameObject obj, bool state)
		{
			obj.m_bActiveSelf = state;
			foreach (Transform child in obj.transform)
			{
				SetActiveSelf(child.gameObject, state);
			}
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in m_listComponents)
			{
				if (component is T)
				{
					return (T)component;
				}
			}
			return null;
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			T found = GetComponent<T>();
			if (found != null)
			{
				return found;
			}
			foreach (Transform child in transform)
			{
				if (child.gameObject.activeInHierarchy)
				{
					found = child.gameObject.GetComponentInChildren<T>();
					if (found != null)
					{
						return found;
					}
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component
		{
			T component = (T)AddComponent(typeof(T));
			Scene.Refresh(this);
			return component;
		}

		internal Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type, true);
			component.m_gameObject = this;
			m_listComponents.Add(component);
			return component;
		}

		// Sent to every script of the object, private methods included; an inactive object gets nothing.
		public void SendMessage(string methodName)
		{
			Scene.Send(this, methodName, null, true);
		}

		public void SendMessage(string methodName, object value)
		{
			Scene.Send(this, methodName, value, true);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			Scene.Send(this, methodName, value, options == SendMessageOptions.RequireReceiver);
		}

		public Animation animation
		{
			get { return GetComponent<Animation>(); }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public Collider collider
		{
			get { return GetComponent<Collider>(); }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		// The copy of this object and its children for Instantiate, its components not yet filled in.
		internal GameObject Clone(Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.m_bActiveSelf = m_bActiveSelf;
			copy.transform.m_parent = parent;
			if (parent != null)
			{
				parent.m_listChildren.Add(copy.transform);
			}
			map[this] = copy;
			map[transform] = copy.transform;
			foreach (Component component in m_listComponents)
			{
				if (component != transform)
				{
					map[component] = copy.AddComponent(component.GetType());
				}
			}
			foreach (Transform child in transform)
			{
				child.gameObject.Clone(copy.transform, map);
			}
			return copy;
		}
	}
}
