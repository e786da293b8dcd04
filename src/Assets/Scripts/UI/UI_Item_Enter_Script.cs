/*
 * Opens and closes the item menu as a modal screen over the game. Awake hides the menu and keeps
 * the main camera, its audio listener and its UI camera on, with the item camera's turned off.
 * OnClick plays a sound, shows the weapon display, enters the weapon state, pauses time and hands
 * the camera, the MainCamera tag and UI input over to the item camera. DoExit reverses the camera
 * swap, restores the time scale from GlobalVariableScript.g_CurrentTime, resets the brace control,
 * hides the menu and restores the default back-key handler. It reaches its fields through the
 * static Instance, which Awake sets.
 */
using UnityEngine;

public class UI_Item_Enter_Script : MonoBehaviour {
	
	public static UI_Item_Enter_Script Instance;

	public GameObject m_objItemMenu;
		
	public GameObject m_objDamage;
	public GameObject m_objOther;
	
	public GameObject m_objMenu;
	public GameObject m_objWeaponButton;
	public GameObject m_objOtherButton;
	
	public GameObject m_objControl;
	public GameObject m_Audio_Exit;
	
	public Camera m_camItem;
	public Camera m_camMain;

	public GameObject m_ButtonManager;

	public Texture m_texWeapon;
	public Texture m_texOther;
		
	AudioListener m_ItemListen;
	AudioListener m_MainListen;
	
	UICamera m_Main_UI;
	UICamera m_Item_UI;
	
	UITexture m_uitWeapon;
	UITexture m_uitOther;

	UI_Item_Brace_Script m_scBrace;
	UI_Item_WeaponManage_Script m_scWeapon;

	public Camera m_camGift;
	public GameObject m_objGiftEnter;
	private UIGiftScript m_scGiftEnter;

	public GameObject activedObj;

	public bool m_bSlected;
	
	void Awake () 
	{
		m_scGiftEnter = m_objGiftEnter.GetComponent<UIGiftScript>();
				
		m_objItemMenu.SetActiveRecursively(false);
	
		m_ItemListen = m_camItem.GetComponent<AudioListener>();
		m_ItemListen.enabled = false;
		
		
		m_camItem.enabled = false;
		
		
		m_MainListen = m_camMain.GetComponent<AudioListener>();
		m_MainListen.enabled = true;
		
		
		m_camMain.enabled = true;
		
		m_Item_UI = m_camItem.GetComponent<UICamera>();
		m_Main_UI = m_camMain.GetComponent<UICamera>();
		
		m_Item_UI.enabled = false;
		m_Main_UI.enabled = true;
		
		m_uitWeapon = m_objWeaponButton.GetComponent<UITexture>();
		m_uitOther = m_objOtherButton.GetComponent<UITexture>();
		
		// The button sound volume is read once here from PlayerProperties.
		m_ButtonManager.audio.volume = PlayerProperties.getCurrentAudio_Volume();

		m_scBrace = m_objControl.GetComponent<UI_Item_Brace_Script>();
		m_scWeapon = m_objDamage.GetComponent<UI_Item_WeaponManage_Script>();
		Instance = this; // Static Singleton
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnClick()
	{
		m_ButtonManager.audio.Play();
		
		m_scBrace.m_bFocusWeapon = true;

		
		m_objItemMenu.active = true;
		m_objMenu.SetActiveRecursively(true);
		m_objDamage.SetActiveRecursively(true);
		
		if(m_objOther.active)
		{
			m_objOther.SetActiveRecursively(false);
		}
	
		m_scWeapon.EnterState();
		
		m_uitWeapon.mainTexture = m_texWeapon;
		m_uitOther.mainTexture = m_texOther;

		m_bSlected = true;

		UICamera.selectedObject = activedObj;

		// While the menu is open, the back key is routed to DoExit.
		BackKeyProcess.Instance.SetBackKeyProcessFunc(Instance.DoExit);
		m_bSlected = false;
		
		// A time scale of zero pauses time-driven game updates while the menu is open; DoExit
		// restores the scale.
		Time.timeScale = 0;
		
		m_camItem.enabled = true;
		m_camMain.enabled = false;
		
		// Moving the MainCamera tag makes Camera.main resolve to the item camera.
		m_camItem.tag = "MainCamera";
		m_camMain.tag = "Untagged";
		
		m_Item_UI.enabled = true;
		m_Main_UI.enabled = false;
	}
	
	void OnPress (bool isPressed) {
	 	
	}

	public void DoExit()
	{
		Instance.m_Audio_Exit.audio.Play();

		Instance.m_camItem.enabled = false;
		Instance.m_camMain.enabled = true;
		
		Time.timeScale = GlobalVariableScript.g_CurrentTime;
		
		Instance.m_ItemListen.enabled = false;
		Instance.m_MainListen.enabled = true;
		
		Instance.m_camItem.tag = "Untagged";
		Instance.m_camMain.tag = "MainCamera";

		Instance.m_Item_UI.enabled = false;
		Instance.m_Main_UI.enabled = true;
		
		Instance.m_objGiftEnter.collider.enabled = false;
		Instance.m_scBrace.ResetState();
		Instance.m_objItemMenu.SetActiveRecursively(false);
		UICamera.selectedObject = gameObject;

		BackKeyProcess.Instance.SetBackKeyProcessFunc(BackKeyProcess.Instance.DefaultBackkeyProcessFunc);
	}
}
