/*
 * Queues one dead-type skill entry per coin when it reaches an AddPoint trigger. It freezes the
 * coin after it settles past a z limit, as Coin_500Script does, but adds no score.
 */
using UnityEngine;

public class DeadCoinScript : MonoBehaviour {

	public bool m_isPush = false;
	Vector3 m_vecPosition;

	void Awake () {
	}

	// Use this for initialization
	void Start () {

		m_vecPosition = gameObject.transform.position;
	}

	void OnTriggerEnter( Collider other )
	{
		// m_isPush keeps the entry from being queued twice.
		if (other.tag == "AddPoint" && !m_isPush)
		{
			GlobalVariableScript.g_queDeadTypeCoin.Enqueue(GlobalVariableScript.sSkillType.g_eDead);
			m_isPush = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Destroy takes effect at the end of the frame, so the freeze checks below still run this
		// frame.
		if (gameObject.transform.position.y < -50f)
		{
			m_isPush = false;
			Destroy(gameObject);
		}

		// Unlike Coin_500Script, there is no pinning outside this block.
		if (gameObject.transform.position.z < -8.079216f)
		{
			if (rigidbody.useGravity)
			{
				if (Mathf.Abs(rigidbody.velocity.z) < 0.1f)
				{
					if (Mathf.Abs(rigidbody.velocity.y) < 0.1f)
					{
						rigidbody.velocity = Vector3.zero;
						rigidbody.useGravity = false;
						m_vecPosition = gameObject.transform.position;
					}
				}
			}
			else if (!rigidbody.useGravity)
			{
				gameObject.transform.position = m_vecPosition;
				if (Mathf.Abs(rigidbody.velocity.z) > 0.1f || Mathf.Abs(rigidbody.velocity.y) > 0.1f)
				{
					rigidbody.useGravity = true;
				}
			}
		}
	}
}
