/*
 * Keeps one weapon slot's three display panels (selected, locked, got) and its left/right
 * navigation links in step with the player's progress. f_Initialize stores the panels, the slot's
 * weapon level and the player level it needs, and saves the button's original left/right links.
 * UpdateState then compares a given level with this slot, toggles the panels, and restores or
 * clears the saved links.
 */
using UnityEngine;

public class UI_Item_BaseWeapon_Script  {
	protected int m_iCurrentLevel;
	protected int m_iNeedPlayerLevel;
	protected GameObject m_panelSelected;
	protected GameObject m_panelLocked;
	protected GameObject m_panelGot;
	
	protected bool m_bSelected;
	
	UIButtonKeys leftSelectedObj;
	UIButtonKeys rightSelectedObj;

	private UIButtonKeys selfUIBtnKeys;
	public virtual void f_Initialize(GameObject panelSelected, GameObject panelLocked, GameObject panelGot, UIButtonKeys buttonKeys,int iWeaponLevel,int iNeedPlayerLevel,bool bSelected)
	{
		m_bSelected = bSelected;
		m_iCurrentLevel = iWeaponLevel;
		m_iNeedPlayerLevel = iNeedPlayerLevel;
		m_panelSelected = panelSelected;
		m_panelLocked = panelLocked;
		m_panelGot = panelGot;
		
		if(buttonKeys)
		{
			// Saved here so that UpdateState can put the links back after it has cleared them.
			leftSelectedObj = buttonKeys.selectOnLeft;
			rightSelectedObj = buttonKeys.selectOnRight;
			selfUIBtnKeys = buttonKeys;
			
		}
	}
	
	/// <summary>
	/// Does nothing unless bChange is true. With iLevel 2 and a slot level of 3, this is the next
	/// slot, and it shows as selectable if PlayerProperties.g_PlayerLevel reaches
	/// m_iNeedPlayerLevel. A slot level of 1 or 2 shows as got. Any other case, including an unmet
	/// player level, shows the selected and locked panels together and clears navigation.
	/// </summary>
	public virtual void UpdateState(int iLevel,bool bChange)
	{
		if(bChange)
		{
			// if current weapon is next , set out right and selected weapon
			if((iLevel+1) == m_iCurrentLevel && (PlayerProperties.g_PlayerLevel >= m_iNeedPlayerLevel))
			{
				m_panelSelected.SetActiveRecursively(true);
				m_panelLocked.SetActiveRecursively(false);
				m_panelGot.SetActiveRecursively(false);

				if(selfUIBtnKeys)
				{
					selfUIBtnKeys.selectOnLeft = leftSelectedObj;
					selfUIBtnKeys.selectOnRight = rightSelectedObj;
				}
			}
			// if current weapon is passed , set got weapon 
			else if((iLevel+1) > m_iCurrentLevel && (PlayerProperties.g_PlayerLevel >= m_iNeedPlayerLevel))
			{
				m_panelSelected.SetActiveRecursively(false);
				m_panelLocked.SetActiveRecursively(false);
				m_panelGot.SetActiveRecursively(true);

				if(selfUIBtnKeys)
				{
					selfUIBtnKeys.selectOnLeft = null;
					selfUIBtnKeys.selectOnRight = null;
				}
			}
			//  if current weapon is after curren and select , set locked weapon and selected weapon
			else
			{
				m_panelGot.SetActiveRecursively(false);
				m_panelSelected.SetActiveRecursively(true);
				m_panelLocked.SetActiveRecursively(true);

				if(selfUIBtnKeys)
				{	
					selfUIBtnKeys.selectOnLeft = null;
					selfUIBtnKeys.selectOnRight = null;
				}
			}
		}
	}
}
