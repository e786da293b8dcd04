/*
 * A click closes the item menu by calling UI_Item_Enter_Script.Instance.DoExit, which restores the
 * main camera, the time scale and the back-key handler. Awake caches this object's camera
 * components and brace script and publishes itself through the static Instance.
 */
using UnityEngine;

public class UI_Item_Leave_Script : MonoBehaviour {
	
	public static UI_Item_Leave_Script Instance;
	
	public GameObject m_objItem;
	public Camera m_camItem;
	public Camera m_camMain;
	
	public GameObject m_Audio_Exit;

	
	AudioListener m_ItemListen;
	AudioListener m_MainListen;

	public GameObject m_objGiftEnter;

	public GameObject m_objControl;
	private UI_Item_Brace_Script m_scBrace;
	
	UICamera m_Main_UI;
	UICamera m_Item_UI;
	
	// Use this for initialization
	void Awake () {
		m_ItemListen = m_camItem.GetComponent<AudioListener>();
		m_MainListen = m_camMain.GetComponent<AudioListener>();

		
		m_Item_UI = m_camItem.GetComponent<UICamera>();
		m_Main_UI = m_camMain.GetComponent<UICamera>();

		m_scBrace = m_objControl.GetComponent<UI_Item_Brace_Script>();
		
		Instance = this; // Static Singleton
	}
	
	void OnClick () 
	{
		UI_Item_Enter_Script.Instance.DoExit();
	}	
}
