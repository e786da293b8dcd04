/*
 * On press, drops through the DropSomethingListenerScript on m_objDrop: a dead coin, a double
 * coin, or a present of m_CurrentType.
 */
using UnityEngine;

public class Test_DropSomethingScript : MonoBehaviour {
	
	public PresentDirectory_Singeleton.PresentType m_CurrentType;
	
	public bool m_bDead;
	public bool m_bDouble;
	
	public GameObject m_objDrop;
	
	private DropSomethingListenerScript m_dropSomething;
	
	void Awake () {
		m_dropSomething = m_objDrop.GetComponent<DropSomethingListenerScript>();
	}

	void OnPress(bool bPressed){
		
		if(bPressed)
		{
			// m_bDead is checked first, so it wins if both flags are set. A present is dropped
			// only when neither flag is set.
			if(m_bDead)
			{
				m_dropSomething.DropDeadCoin();
			}
			else if(m_bDouble)
			{
				m_dropSomething.DropDoubleCoin();
			}
			else
			{
				m_dropSomething.DropPresent(m_CurrentType);
			}
			
		}
	}
}
