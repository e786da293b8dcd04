// Stand-in for Unity 4's Component and Behaviour (the engine is not available here): the object a component sits on
// and the shortcuts to its siblings.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_gameObject;

		public GameObject gameObject
		{
			get { return m_gameObject; }
		}

		public Transform transform
		{
			get { return m_gameObject.transform; }
		}

		public override string name
		{
			get { return m_gameObject.name; }
			set { m_gameObject.name = value; }
		}

		public string tag
		{
			get { return m_gameObject.tag; }
			set { m_gameObject.tag = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return m_gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return m_gameObject.GetComponentInChildren<T>();
		}

		public void SendMessage(string methodName)
		{
			m_gameObject.SendMessage(methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			m_gameObject.SendMessage(methodName, value);
		}

		public Animation animation
		{
			get { return m_gameObject.animation; }
		}

		public AudioSource audio
		{
			get { return m_gameObject.audio; }
		}

		public Renderer renderer
		{
			get { return m_gameObject.renderer; }
		}

		public Collider collider
		{
			get { return m_gameObject.collider; }
		}

		public Rigidbody rigidbody
		{
			get { return m_gameObject.rigidbody; }
		}

		// Instantiate: take over the template's state; references into the template's hierarchy go through map.
		internal virtual void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
		}
	}

	public class Behaviour : Component
	{
		private bool m_bEnabled = true;

		public bool enabled
		{
			get { return m_bEnabled; }
			set
			{
				m_bEnabled = value;
				Scene.Refresh(gameObject);
			}
		}

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			m_bEnabled = ((Behaviour)source).m_bEnabled;
		}
	}
}
