/*
 * Sets up a weapon item entry in the UI by building a UI_Item_BaseWeapon_Script from the inspector
 * panels, button keys and level values, then passes each state update on to it.
 */
using UnityEngine;

public class UI_Item_Weapon_Script : MonoBehaviour {

	public int m_iWeaponLevel;	
	public int m_iNeedPlayerLevel;
	
	public GameObject m_objPanelSelected;
	public GameObject m_objPanelLocked;
	public GameObject m_objPanelGot;
	
	UI_Item_BaseWeapon_Script m_BaseWeapon;
	
	
	void Awake()
	{
		UIButtonKeys buttonKeys = gameObject.GetComponent<UIButtonKeys> ();

		m_BaseWeapon = new UI_Item_BaseWeapon_Script();
		m_BaseWeapon.f_Initialize(m_objPanelSelected, m_objPanelLocked, m_objPanelGot, buttonKeys, m_iWeaponLevel, m_iNeedPlayerLevel, false);
	}
	
	/// <summary>
	/// This relies on Awake having already created m_BaseWeapon.
	/// </summary>
	public void UpdateState(int iLevel, bool bChange)
	{
		m_BaseWeapon.UpdateState(iLevel, bChange);
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
