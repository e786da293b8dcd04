/*
 * Keeps a pooled coin in place once it has come to rest past a z threshold, and returns it to the
 * pool after it falls below y -50. Past the threshold, a coin whose z and y speeds are both under
 * 0.1 is frozen: its velocity is zeroed, gravity is turned off and its position is recorded.
 */
using UnityEngine;

public class NormalCoinScript : MonoBehaviour 
{
	Vector3 m_Force;
	Vector3 m_vecPosition;

	public bool m_isSpecialEffect;

	// Use this for initialization
	void Start () 
	{
		m_vecPosition = this.gameObject.transform.position;
	}

	void OnCollisionEnter(Collision other) 
	{		
		// A collision removes every child object attached to the coin.
		if(this.gameObject.transform.GetChildCount() > 0)
		{
			foreach(Transform child in this.gameObject.GetComponentInChildren<Transform>())
			{
				Destroy(child.gameObject);
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if(this.gameObject.transform.position.z < -8.079216f)
		{
			if(this.gameObject.rigidbody.useGravity)
			{
				if(Mathf.Abs(this.gameObject.rigidbody.velocity.z) < 0.1f)
				{
					if(Mathf.Abs(this.gameObject.rigidbody.velocity.y) < 0.1f)
					{
						this.gameObject.rigidbody.velocity = Vector3.zero;
						this.gameObject.rigidbody.useGravity = false;
						
						m_vecPosition = this.gameObject.transform.position;
					}
				}
			}
			else if(!this.gameObject.rigidbody.useGravity)
			{
				this.gameObject.transform.position = m_vecPosition;
					
				// A push faster than 0.1 on z or y turns gravity back on, so the next frame stops
				// pinning the coin.
				if(Mathf.Abs(this.gameObject.rigidbody.velocity.z) > 0.1f || Mathf.Abs(this.gameObject.rigidbody.velocity.y) > 0.1f)
				{
					this.gameObject.rigidbody.useGravity = true;
				}
			}
		}
		// The coin is pinned on every frame while gravity is off, wherever its z is.
		if(!this.gameObject.rigidbody.useGravity)
		{
			this.gameObject.transform.position = m_vecPosition;
		}
		
		if(this.gameObject.transform.position.y < -50.0f)
		{
			NormalCoinStack_Singleton.Instance.Push(this.gameObject);
		}
	}
}
