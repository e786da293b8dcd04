/*
 * Opens or closes the test menu. An m_bEnter button shows m_panelTest and hides the enter button
 * and the drop and luck panels. An m_bLevel button hides the test panel and restores the enter
 * button.
 */
using UnityEngine;

public class Test_MenuEnterScript : MonoBehaviour {
	
	
	public bool m_bEnter;
	public bool m_bLevel;
	
	public GameObject	m_panelTest;
	public GameObject	m_objEnter;
	public GameObject	m_panelDrop;
	public GameObject	m_panelLuck;
	
	// Use this for initialization
	void Awake () 
	{
		// Only the enter instance hides the test panel at startup.
		if(m_bEnter)
		{
			m_panelTest.SetActiveRecursively(false);
		}
		
	}
	
	void OnPress(bool bPressed)
	{
		if(bPressed)
		{
			// Enter
			if(m_bEnter)
			{
				m_panelTest.SetActiveRecursively(true);
				m_objEnter.SetActiveRecursively(false);
				m_panelDrop.SetActiveRecursively(false);
				m_panelLuck.SetActiveRecursively(false);
			}
			
			// Close
			if(m_bLevel)
			{
				m_objEnter.SetActiveRecursively(true);
				m_panelTest.SetActiveRecursively(false);
			}
		
		}
	}
}
