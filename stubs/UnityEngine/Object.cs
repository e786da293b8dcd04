// Stand-in for Unity 4's UnityEngine.Object (the engine is not available here): names, Instantiate, Destroy,
// and the "fake null" of a destroyed object that the game's scripts test with `== null` and `if (obj)`.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool m_bDestroyed;
		private string m_name = "";

		public virtual string name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public static bool operator ==(Object a, Object b)
		{
			bool bNullA = (object)a == null || a.m_bDestroyed;
			bool bNullB = (object)b == null || b.m_bDestroyed;
			if (bNullA || bNullB)
			{
				return bNullA == bNullB;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null;
		}

		public override bool Equals(object other)
		{
			return this == (other as Object);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		// An active copy of the template and its children; scripts are new instances with the template's public fields,
		// and references into the template's own hierarchy point at the copy's counterparts.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject template = original is GameObject ? (GameObject)original : ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = template.Clone(null, map);
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Key is Component)
				{
					((Component)pair.Value).CopyFrom((Component)pair.Key, map);
				}
			}
			copy.name = template.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Scene.Refresh(copy);
			return map[original];
		}

		// As in Unity the object goes at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (obj != null && !Scene.g_listDestroy.Contains(obj))
			{
				Scene.g_listDestroy.Add(obj);
			}
		}
	}
}
