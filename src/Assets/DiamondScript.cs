/*
 * Grants exp once when the gem reaches an AddPoint trigger, and uses the same settle-and-freeze
 * logic as the coins; no points are added here.
 */
using UnityEngine;

public class DiamondScript : MonoBehaviour {
	public bool m_isGreenGem;
	public bool m_isBlueGem;
	public bool m_isRedGem;
	public bool m_bAdd = false;
    public GameObject m_Parti;
    Vector3 m_vecPosition;
	// Use this for initialization
	void Start () {
	    m_vecPosition = gameObject.transform.position;
	}

    void OnTriggerEnter(Collider other)
    {
        // Exp grows by g_AddPointNum plus g_fWeaponExp, once per gem, because m_bAdd is set first.
        if (other.gameObject.tag == "AddPoint" && !m_bAdd)
        {
            m_bAdd = true;
            //增加技能经验
            PlayerProperties.g_CurrentLVExp = (PlayerProperties.g_CurrentLVExp + GlobalVariableScript.g_AddPointNum) + PlayerProperties.g_fWeaponExp;
        }
    }
	// Update is called once per frame
	void Update () {
		if(gameObject.transform.position.y < -50f)
		{
			m_bAdd = false;
            // m_Parti is destroyed together with the gem once the gem falls below y -50.
            Destroy(m_Parti);
			Destroy(gameObject);
		}

		if(gameObject.transform.position.z < -8.079216f) 
		{
			// A nearly still gem (under 0.1 in z and y) loses gravity and is pinned; a later push
			// above 0.1 restores gravity.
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
	}
}
