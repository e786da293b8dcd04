// Stand-in for Unity 4's Transform (the engine is not available here): position, rotation and scale relative to a
// parent, the children in order, and the moves the game's scripts make.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Keeps a local position, rotation and scale under an optional parent and derives the world
	/// values from the parent chain; unlike Unity, setting the parent keeps the world position and
	/// rotation but leaves the local scale as it was.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		internal Transform m_parent;
		internal List<Transform> m_listChildren = new List<Transform>();

		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return m_parent; }
			set
			{
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				if (m_parent != null)
				{
					m_parent.m_listChildren.Remove(this);
				}
				m_parent = value;
				if (value != null)
				{
					value.m_listChildren.Add(this);
				}
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		private Vector3 lossyScale
		{
			get { return m_parent == null ? localScale : Vector3.Scale(m_parent.lossyScale, localScale); }
		}

		public Vector3 position
		{
			get { return m_parent == null ? localPosition : m_parent.TransformPoint(localPosition); }
			set
			{
				if (m_parent == null)
				{
					localPosition = value;
					return;
				}
				Vector3 local = Quaternion.Inverse(m_parent.rotation) * (value - m_parent.position);
				Vector3 scale = m_parent.lossyScale;
				localPosition = new Vector3(Divide(local.x, scale.x), Divide(local.y, scale.y), Divide(local.z, scale.z));
			}
		}

		public Quaternion rotation
		{
			get { return m_parent == null ? localRotation : m_parent.rotation * localRotation; }
			set { localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 up
		{
			get { return rotation * Vector3.up; }
		}

		private Vector3 TransformPoint(Vector3 point)
		{
			return position + rotation * Vector3.Scale(lossyScale, point);
		}

		private static float Divide(float value, float scale)
		{
			return scale == 0 ? 0 : value / scale;
		}

		// Rotates about an axis of its own, by degrees.
		public void Rotate(Vector3 axis, float angle)
		{
			localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
		}

		// Moves along its own axes.
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			rotation = Quaternion.LookRotation(worldPosition - position, worldUp);
		}

		public void DetachChildren()
		{
			foreach (Transform child in m_listChildren.ToArray())
			{
				child.parent = null;
			}
		}

		public int GetChildCount()
		{
			return m_listChildren.Count;
		}

		public IEnumerator GetEnumerator()
		{
			return m_listChildren.ToArray().GetEnumerator();
		}

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			Transform template = (Transform)source;
			localPosition = template.localPosition;
			localRotation = template.localRotation;
			localScale = template.localScale;
		}
	}
}
