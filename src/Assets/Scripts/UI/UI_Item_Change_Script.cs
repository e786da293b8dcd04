/*
 * Switches the item screen between its weapon tab and its other-items tab when one of two paired
 * tab buttons is clicked. Awake takes either the weapon manager or the other-items manager from
 * m_obj_ItemDisplay, chosen by m_bFocusWepon. OnClick tells the shared brace control which tab has
 * focus, then shows and enters the chosen display. It also moves the down-navigation link from the
 * paired button onto this one, resets the control and swaps both tab textures.
 */
using UnityEngine;

public class UI_Item_Change_Script : MonoBehaviour {
	
	public GameObject m_obj_ItemDisplay;
	public GameObject m_obj_ItemCancel;
	public bool m_bFocusWepon;
	public GameObject m_obj_ItemChangeOther;
	public Texture m_texDisplay;
	public Texture m_texCancel;
	
	private UITexture m_scTexDisplay;
	private UITexture m_scTexCancel;
	
	public GameObject m_obj_ButtonAudio;
	public GameObject m_objControl;
	
	private UI_Item_WeaponManage_Script m_scWeaponManager;
	private UI_Item_Brace_Script m_scControl;
	private UI_Item_OtherManage_Script m_scOtherManager;

	public UIButtonKeys selectOnDown;
	
	private UIButtonKeys myUIButtonKeys;
	private UIButtonKeys otherUIButtonKeys;
	
	// Use this for initialization
	void Awake () {
		m_scTexDisplay = gameObject.GetComponent<UITexture>();
		m_scTexCancel = m_obj_ItemChangeOther.GetComponent<UITexture>();
		m_scControl = m_objControl.GetComponent<UI_Item_Brace_Script>();
		// Only the manager that matches this tab's kind is fetched, so the other manager field
		// stays null.
		if(m_bFocusWepon)
		{
			m_scWeaponManager = m_obj_ItemDisplay.GetComponent<UI_Item_WeaponManage_Script>();
		}
		else
		{
			m_scOtherManager = m_obj_ItemDisplay.GetComponent<UI_Item_OtherManage_Script>();
		}

		otherUIButtonKeys = m_obj_ItemChangeOther.GetComponent<UIButtonKeys>();
		myUIButtonKeys = gameObject.GetComponent<UIButtonKeys>();
	}
	
	void Start () {
		
	}
	
	void OnClick()
	{
		if(m_bFocusWepon)
		{
			m_scControl.m_bFocusWeapon = true;
		}
		else
		{
			m_scControl.m_bFocusWeapon = false;
		}
		
		m_obj_ButtonAudio.audio.Play();
		
		m_obj_ItemDisplay.SetActiveRecursively(true);
		
		if(m_bFocusWepon)
		{
			m_scWeaponManager.EnterState();
		}
		else
		{
			m_scOtherManager.EnterState();
		}

		if(myUIButtonKeys)
		{
			myUIButtonKeys.selectOnDown = selectOnDown;
		}

		// The paired button's down link is parked in its own script's selectOnDown and then
		// cleared, so only the active tab can navigate down. The paired button puts the link back
		// from there when it is clicked.
		if(otherUIButtonKeys)
		{
			UI_Item_Change_Script otherQuitScript = otherUIButtonKeys.gameObject.GetComponent<UI_Item_Change_Script>();
			if(otherUIButtonKeys.selectOnDown != null)
			{

				otherQuitScript.selectOnDown = otherUIButtonKeys.selectOnDown;
				otherUIButtonKeys.selectOnDown = null;
			}
		}
		
		m_scControl.ResetState();
		
		m_scTexDisplay.mainTexture = m_texDisplay;
		m_scTexCancel.mainTexture = m_texCancel;
		m_obj_ItemCancel.SetActiveRecursively(false);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
