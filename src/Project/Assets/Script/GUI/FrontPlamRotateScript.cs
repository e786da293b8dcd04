using UnityEngine;


public class FrontPlamRotateScript : MonoBehaviour {

	private float m_offsetRotate;
	public float m_offset;
	void Awake () {
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		m_offsetRotate = m_offset * Time.deltaTime * 30.0f;
		this.gameObject.rigidbody.transform.Rotate(Vector3.up,m_offsetRotate);
	}
}
