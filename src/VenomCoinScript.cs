/*
 * Freezes a coin in place once it is past a z threshold and its z and y speeds are both under 0.1,
 * by zeroing its velocity, turning gravity off and recording its position. The coin is destroyed,
 * not pooled, after it falls below y -50.
 */
using UnityEngine;

public class VenomCoinScript : MonoBehaviour 
{
	Vector3 m_vecPosition;

	// Use this for initialization
	void Start () 
	{
		m_vecPosition = this.gameObject.transform.position;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(this.gameObject.transform.position.y < -50.0f)
		{
			Destroy(this.gameObject);
		}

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
				// The coin is pinned only while its z is past the threshold. A push faster than
				// 0.1 on z or y turns gravity back on and releases it.
				this.gameObject.transform.position = m_vecPosition;
			
				if(Mathf.Abs(this.gameObject.rigidbody.velocity.z) > 0.1f || Mathf.Abs(this.gameObject.rigidbody.velocity.y) > 0.1f)
				{
					this.gameObject.rigidbody.useGravity = true;
				}
			}
		}
	}
}
