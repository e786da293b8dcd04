// Stand-in for Unity 4's physics types (the engine is not available here). There is no physics world: a raycast hits
// nothing, contacts and triggers come as the messages the host or a test sends (OnCollisionEnter with a Collision,
// OnTriggerEnter with a Collider), and a non-kinematic rigidbody only moves by its velocity each frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			enabled = ((Collider)source).enabled;
		}
	}

	public class BoxCollider : Collider
	{
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		private GameObject m_gameObject;
		private ContactPoint[] m_contacts;

		// What hit, and where.
		public Collision(GameObject other, Vector3 point)
		{
			m_gameObject = other;
			m_contacts = new ContactPoint[1];
			m_contacts[0].point = point;
		}

		public GameObject gameObject
		{
			get { return m_gameObject; }
		}

		public ContactPoint[] contacts
		{
			get { return m_contacts; }
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool useGravity = true;
		public bool isKinematic;

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			Rigidbody template = (Rigidbody)source;
			velocity = template.velocity;
			angularVelocity = template.angularVelocity;
			useGravity = template.useGravity;
			isKinematic = template.isKinematic;
		}
	}

	public struct Ray
	{
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			return false;
		}
	}
}
