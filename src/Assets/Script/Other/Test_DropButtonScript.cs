/*
 * Toggle button that shows or hides m_panelDrop and its children on each press. The label names
 * the action the next press will take.
 */
using UnityEngine;

public class Test_DropButtonScript : MonoBehaviour {
	
	public GameObject m_panelDrop;
	public GameObject m_objLabel;
	
	private bool m_bDisplay = false;
	private UILabel m_scLabel = null;
	
	void Awake () {
		
		// Hiding the panel at startup keeps it in step with m_bDisplay starting false.
		m_panelDrop.SetActiveRecursively(false);
		
		m_scLabel = m_objLabel.GetComponent<UILabel>();
	}

	// Use this for initialization
	void Start () {
		
	}
	void OnPress(bool bPressed){
		
		if(bPressed)
		{
			if(!m_bDisplay)
			{
				m_scLabel.text = "Hidden Drop";
				m_panelDrop.SetActiveRecursively(true);
				m_bDisplay = true;
			}
			else if(m_bDisplay)
			{
				m_scLabel.text = "Display Drop";
				m_panelDrop.SetActiveRecursively(false);
				m_bDisplay = false;
			}
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
