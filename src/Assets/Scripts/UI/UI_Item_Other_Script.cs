/*
 * Opens the confirmation menu for a non-weapon item and hands the confirm button's script this
 * button's item type and the object to activate on success. Clicks are ignored while this object's
 * collider is disabled.
 */
using UnityEngine;

public class UI_Item_Other_Script : MonoBehaviour {

	public GameObject m_objOtherSureMenu;
	public GameObject m_objButton;
	public GameObject m_objAudio;
	
	public UI_Item_OtherManage_Script.Other_Type m_eOtherType;
	public GameObject activeObjInScucess;
	private UI_Item_SureButton_Script m_scOtherSureButton;
	
	void Awake()
	{
		m_scOtherSureButton = m_objButton.GetComponent<UI_Item_SureButton_Script>();
	}
	
	void Start()
	{
		
	}
	
	void OnClick()
	{
		if(!gameObject.collider.enabled)
		{
			return;
		}

		m_objAudio.audio.Play();
		m_objOtherSureMenu.SetActiveRecursively(true);
		m_scOtherSureButton.m_eOtherType = m_eOtherType;
		m_scOtherSureButton.activeObjInScucess = activeObjInScucess;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
