/*
 * Confirms or cancels an item choice in a dialog. In confirm mode the button takes the UI
 * selection while enabled and gives it back when disabled. A click plays the sound, asks the
 * weapon or other manager on m_objFocus to update, may redirect where the selection returns, then
 * hides m_objParent. In cancel mode a click only plays the sound and hides m_objParent. In confirm
 * mode, Update also hides the dialog once m_objFocus goes inactive.
 */
using UnityEngine;

public class UI_Item_SureButton_Script : MonoBehaviour {
	
	public bool m_bFocusWepon;

	public bool m_bCancel;
	public GameObject m_objParent;
	public GameObject m_objFocus;

	public int m_iWeponLevel;
	public bool m_bPresent;

	public GameObject m_objAudioManager;
	public UI_Item_OtherManage_Script.Other_Type m_eOtherType;
	public GameObject activeObjInScucess;
	
	private UI_Item_WeaponManage_Script m_scWepon;
	private UI_Item_OtherManage_Script m_scOther;
	
	private GameObject oldActiveObj;
	
	void Awake()
	{
		if(m_bFocusWepon)
		{
			m_scWepon = m_objFocus.GetComponent<UI_Item_WeaponManage_Script>();
		}
		else
		{
			if(m_bCancel)
			{
			}
			else
			{
				m_scOther = m_objFocus.GetComponent<UI_Item_OtherManage_Script>();
			}
		}
	}

	void OnEnable()
	{
		if(m_bCancel)
		{
			
		}
		else
		{
			// Saved so that OnDisable can restore it. OnClick may replace it before hiding the
			// parent, which changes where the selection lands.
			oldActiveObj = UICamera.selectedObject;
			UICamera.selectedObject = this.gameObject;	
		}	
	}

	void OnDisable()
	{
		if(m_bCancel)
		{
			
		}
		else
		{
			UICamera.selectedObject = oldActiveObj;
		}	
	}

	void OnClick()
	{
		m_objAudioManager.audio.Play();
		if(m_bCancel)
		{
			m_objParent.SetActiveRecursively(false);
		}
		else
		{
			if(m_bFocusWepon)
			{
				m_scWepon.UpdateState(m_iWeponLevel, m_bPresent);
				
				UIButtonKeys tempKeys = oldActiveObj.GetComponent<UIButtonKeys>();
				if(tempKeys != null && tempKeys.selectOnLeft != null)
				{
					oldActiveObj = tempKeys.selectOnLeft.gameObject;
				}
				
				m_objParent.SetActiveRecursively(false);
			}
			else
			{
				m_scOther.UpdateState(m_eOtherType);

				if(activeObjInScucess)
					oldActiveObj = activeObjInScucess;

				m_objParent.SetActiveRecursively(false);
			}
		}
	}

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(m_bCancel)
		{
		}
		else
		{
			if(!m_objFocus.active)
				m_objParent.SetActiveRecursively(false);
		}
	}
}
