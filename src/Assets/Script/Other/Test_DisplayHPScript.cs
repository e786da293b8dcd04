/*
 * Toggle button that shows or hides m_objTestHP and its children on each press. m_bDisplay tracks
 * the current state, and the label is set to the action the next press will take.
 */
using UnityEngine;

public class Test_DisplayHPScript : MonoBehaviour {
	
	public GameObject m_objTestHP;
	public GameObject m_objLabel;
	
	private UILabel m_scLabel = null;
	
	private bool m_bDisplay = false;
	
	void Awake () {
		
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
				m_scLabel.text = "Hidden HP";
				m_objTestHP.SetActiveRecursively(true);
				m_bDisplay = true;
			}
			else if(m_bDisplay)
			{
				m_scLabel.text = "Display HP";
				m_objTestHP.SetActiveRecursively(false);
				m_bDisplay = false;
			}
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
