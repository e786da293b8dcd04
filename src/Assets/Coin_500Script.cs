/*
 * Scores a coin once when it touches an AddPoint trigger, and holds it still once it settles past
 * a z limit.
 */
using UnityEngine;

public class Coin_500Script : MonoBehaviour {
	public int m_iAddPoint;
	bool m_bAdd = false;
	Vector3 m_vecPosition;
	// Use this for initialization
	void Start () {
		m_vecPosition = gameObject.transform.position;
	}

    void OnTriggerEnter(Collider collider)
    {
        if (!m_bAdd && collider.gameObject.tag == "AddPoint")
        {
            // With m_iAddPoint 5 and g_AddPointNum 2, score and g_AddCoinInTime each rise by 10;
            // m_bAdd blocks repeat scoring.
            PlayerProperties.g_GlobalPoint += m_iAddPoint * GlobalVariableScript.g_AddPointNum;
            GlobalVariableScript.g_AddCoinInTime += GlobalVariableScript.g_AddPointNum * m_iAddPoint;
            m_bAdd = true;
        }
    }

	// Update is called once per frame
	void Update () {
		// Past the z limit, a coin that nearly stops (below 0.1 in z and y) loses gravity and is
		// pinned where it stopped; a push above 0.1 gives gravity back.
		if(gameObject.transform.position.z < -8.079216f) 
		{
			if(rigidbody.useGravity) 
			{
				if(Mathf.Abs(rigidbody.velocity.z) < 0.1f && Mathf.Abs(rigidbody.velocity.y) < 0.1f) 
				{
					rigidbody.velocity = Vector3.zero;
					rigidbody.useGravity = false;
					m_vecPosition = gameObject.transform.position;
				}
			}
			else if(!rigidbody.useGravity) 
			{
				gameObject.transform.position = m_vecPosition;
				if(Mathf.Abs(rigidbody.velocity.z) > 0.1f || Mathf.Abs(rigidbody.velocity.y) > 0.1f) 
				{
					rigidbody.useGravity = true;
				}
			}
		}
		// This applies anywhere, so a coin without gravity stays at its last recorded position,
		// which is initially its Start position.
		if(!rigidbody.useGravity) {
			gameObject.transform.position = m_vecPosition;
		}
		if(gameObject.transform.position.y < -50f)
		{
			m_bAdd = false;
			Destroy(gameObject);
		}
	}
}
