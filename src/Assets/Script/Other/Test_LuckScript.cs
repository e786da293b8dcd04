/*
 * Toggle button that shows or hides m_panelLuck and its children on each press. The label reads
 * "Select Luck" while the panel is hidden and "Hidden Luck" while it is shown.
 */
using UnityEngine;

public class Test_LuckScript : MonoBehaviour {
	
	public GameObject m_panelLuck;
	public GameObject m_objLabel;
	
	private bool m_bDisplay = false;
	private UILabel m_scLabel = null;
	
	void Awake () {
		
		// The panel starts hidden to match m_bDisplay starting false.
		m_panelLuck.SetActiveRecursively(false);
		
		m_scLabel = m_objLabel.GetComponent<UILabel>();
		m_panelLuck.SetActiveRecursively(false);
	}
	
	void OnPress(bool bPressed){
		
		if(bPressed)
		{
			if(!m_bDisplay)
			{
				m_scLabel.text = "Hidden Luck";
				m_panelLuck.SetActiveRecursively(true);
				m_bDisplay = true;
			}
			else if(m_bDisplay)
			{
				m_scLabel.text = "Select Luck";
				m_panelLuck.SetActiveRecursively(false);
				m_bDisplay = false;
			}
		}
	}
}
