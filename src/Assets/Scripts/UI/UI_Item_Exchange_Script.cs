/*
 * Opens the confirmation menu for a weapon exchange and hands this button's exchange kind and
 * weapon level to the confirm button's script; clicks are ignored while the collider is disabled.
 */
using UnityEngine;

public class UI_Item_Exchange_Script : MonoBehaviour {
	
	public bool m_bPresentExchange;
	public GameObject m_objSureMenu;
	public GameObject m_objSureButton;
	public GameObject m_objAudio;

	public int m_iWeaponLevel;
	
	private UI_Item_SureButton_Script m_scWeSure;
	
	void Awake()
	{
		m_scWeSure = m_objSureButton.GetComponent<UI_Item_SureButton_Script>();
	}
	
	void OnClick()
	{
		if(!gameObject.collider.enabled)
		{
			return;
		}

		m_objAudio.audio.Play();
		m_objSureMenu.SetActiveRecursively(true);
		m_scWeSure.m_bPresent = m_bPresentExchange;
		m_scWeSure.m_iWeponLevel = m_iWeaponLevel;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
