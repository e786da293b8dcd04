using UnityEngine;

public class UI_Item_We_Rotate : MonoBehaviour {
	
	float m_offsetRotate = 0.0f;
	public float m_offset;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Degrees per frame: 2 at 60 fps turns 120 degrees a second.
		this.gameObject.transform.Rotate(Vector3.forward, m_offset);
	}
}
