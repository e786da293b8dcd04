/*
 * On press, asks the DropSomethingListenerScript on m_objDrop, which is looked up once in Awake,
 * to drop a 500 coin.
 */
using UnityEngine;

public class Test_500CoinScript : MonoBehaviour {
	
	public GameObject m_objDrop;
	
	private DropSomethingListenerScript m_dropSomething;
	
	void Awake () {
		
		m_dropSomething = m_objDrop.GetComponent<DropSomethingListenerScript>();
	}
	void OnPress(bool bPressed){
		
		if(bPressed)
		{
			m_dropSomething.Drop500Coin();
			
		}
	}
}
