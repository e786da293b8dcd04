/*
 * Label showing the monster's current and total HP each frame, truncated to integers, e.g. "37 /
 * 120".
 */
using UnityEngine;

public class Test_HPScript : MonoBehaviour {
	
	public GameObject m_objMonster = null;
	
	private monsterScript m_scMonster = null;
	private UILabel m_scLabel = null;

	void Awake () {
		m_scLabel = this.gameObject.GetComponent<UILabel>();
		m_scMonster = m_objMonster.GetComponent<monsterScript>();
		// The label starts hidden until something else activates this object.
		this.gameObject.active = false;
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		m_scLabel.text = (int)m_scMonster.Test_CurrentHp()+ " / " + 
			(int)m_scMonster.Test_SumHp();
	
	}
}
