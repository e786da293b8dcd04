/*
 * On press, passes m_bNormal and m_TurnType to Test_Choose on the LuckyDrawResultScript found on
 * m_objLuck in Awake.
 */
using UnityEngine;

public class Test_SeLuckScript : MonoBehaviour {

	public GameObject m_objLuck;
	
	public bool m_bNormal;
	public LuckyDrawResultScript.TurnTableType m_TurnType;
	
	private LuckyDrawResultScript m_scLucy = null;
	
	void Awake () {
		
		m_scLucy = m_objLuck.GetComponent<LuckyDrawResultScript>();
		
	}
	
	void OnPress(bool bPressed){
		
		if(bPressed)
		{
			m_scLucy.Test_Choose(m_bNormal, m_TurnType);
		}
			
	}
}
