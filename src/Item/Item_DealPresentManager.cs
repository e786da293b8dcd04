/*
 * Decides whether a weapon level can be obtained and applies the purchase to static player state.
 * Each level method pays in one of two ways, chosen by a flag. It either consumes gift counters,
 * grouped in sets of three with a per-set threshold from Item_WeaponNeedPressent, or it spends
 * PlayerProperties.g_GlobalPoint. Only after payment succeeds does it store the weapon's coin
 * name, damage, experience and material in PlayerProperties and GlobalVariableScript and request a
 * damage recalculation. Each button method repeats the gift test of its level without deducting,
 * so availability can be queried first. The delegate types let a caller pass any of these methods
 * to a common entry point.
 */
using UnityEngine;

public class Item_DealPresentManager 
{
	/// <summary>
	/// Shape shared by the nine f_Item_Deal_Level methods, so any one of them can be handed to
	/// Deal_WeaponInfo. The int is the point cost, and the final bool selects gift payment over
	/// point payment.
	/// </summary>
	public delegate bool Delegate_DealWeaponInfo(string strCurCoinName, float fWeaponDamage, float fWeaponExp, int iWeaponCoin, Material matCoin, bool bPresent);
	/// <summary>
	/// Shape shared by the nine f_Item_Deal_Button methods, for use with Deal_ButtonInfo.
	/// </summary>
	public delegate bool Delegate_DealButton();
	
	/// <summary>
	/// Public slots typed to the two delegates, where a caller can store a chosen level method or
	/// button method.
	/// </summary>
	public Delegate_DealWeaponInfo m_DelWeaponInfo;
	public Delegate_DealButton m_DelButtonInfo;
	
	/// <summary>
	/// Forwards every argument unchanged to the given method and returns its answer, so the outcome
	/// and any deduction come entirely from the delegate. Invoking a null delegate throws
	/// NullReferenceException.
	/// </summary>
	public bool Deal_WeaponInfo(string strCurCoinName, float fWeaponDamage, float fWeaponExp, int iWeaponCoin, Material matCoin, bool bPresent, Delegate_DealWeaponInfo weaponInfo)
	{
		return weaponInfo(strCurCoinName, fWeaponDamage, fWeaponExp, iWeaponCoin, matCoin, bPresent);
	}
	
	/// <summary>
	/// Invokes the given availability check and returns its result. Like Deal_WeaponInfo it adds no
	/// logic of its own, and it throws on a null delegate.
	/// </summary>
	public bool Deal_ButtonInfo(Delegate_DealButton buttonInfo)
	{
		return buttonInfo();
	}
	
	/////////////////////////////////////////////////////////////////////////////////////////////
	//判断当前礼物是否满足条件
	public bool bMax(int iPresent_1, int iPresent_2, int iPresent_3, int iNum)
	{
		// Read-only check for one gift set: it is true only when all three counters reach the
		// threshold. For example, counts 4, 2, 3 with threshold 2 give true, while 4, 1, 3 give
		// false. A threshold of zero or less always passes.
		if(iPresent_1 >= iNum && iPresent_2 >= iNum && iPresent_3 >= iNum)
			return true;
		
		return false;
	}
	
	//判断当前礼物是否满足条件
	public bool bMax(int i_Set_1Present_1, int i_Set_1Present_2, int i_Set_1Present_3, int i1Nums, int i_Set_2Present_1, int i_Set_2Present_2, int i_Set_2Present_3, int i2Nums)
	{
		// Two-set form: every counter in the first set must reach i1Nums and every counter in the
		// second must reach i2Nums. A single short counter anywhere makes the whole check false.
		if(i_Set_1Present_1 >= i1Nums && i_Set_1Present_2 >= i1Nums && i_Set_1Present_3 >= i1Nums &&
			i_Set_2Present_1 >= i2Nums && i_Set_2Present_2 >= i2Nums && i_Set_2Present_3 >= i2Nums	)
			return true;
		
		return false;
	}
	
	//判断当前礼物是否满足条件
	public bool bMax(int i_Set_1Present_1, int i_Set_1Present_2, int i_Set_1Present_3, int i1Nums,
					 int i_Set_2Present_1, int i_Set_2Present_2, int i_Set_2Present_3, int i2Nums,
					 int i_Set_3Present_1, int i_Set_3Present_2, int i_Set_3Present_3, int i3Nums)
	{
		// Three-set form, used by buttons 3 to 9. It applies the same rule to a third set with its
		// own threshold i3Nums.
		if(i_Set_1Present_1 >= i1Nums && i_Set_1Present_2 >= i1Nums && i_Set_1Present_3 >= i1Nums &&
			i_Set_2Present_1 >= i2Nums && i_Set_2Present_2 >= i2Nums && i_Set_2Present_3 >= i2Nums &&
			i_Set_3Present_1 >= i3Nums && i_Set_3Present_2 >= i3Nums && i_Set_3Present_3 >= i3Nums	)
			return true;
		
		return false;
	}
	
	//判断当前礼物是否满足条件
	private bool bMaxAndDesNumber(ref int iPresent_1, ref int iPresent_2, ref int iPresent_3, int iNum)
	{
		
		// Consuming version of the one-set check. The counters are passed by ref, so on success
		// the subtraction lands directly in the caller's fields. For example, counts 3, 2, 5 with
		// iNum 2 become 1, 0, 3 and true is returned, while counts 3, 1, 5 fail the test and stay
		// untouched. Because the test runs before any subtraction, a counter that passes always
		// ends at zero or more.
		if(iPresent_1 >= iNum && iPresent_2 >= iNum && iPresent_3 >= iNum)
		{
			iPresent_1 =  iPresent_1 - iNum;
			iPresent_2 =  iPresent_2 - iNum;
			iPresent_3 =  iPresent_3 - iNum;
			return true;	
		}
			
		return false;
	}
	
	//判断当前礼物是否满足条件
	private bool bMaxAndDesNumber(ref int i_Set_1Present_1, ref int i_Set_1Present_2, ref int i_Set_1Present_3, int i1Nums, ref int i_Set_2Present_1, ref int i_Set_2Present_2, ref int i_Set_2Present_3, int i2Nums)
	{
		// All-or-nothing across two sets: the full condition is tested first, and the six
		// subtractions happen only if every counter passes. A shortfall in the second set
		// therefore leaves the first set's counters unchanged too.
		if(i_Set_1Present_1 >= i1Nums && i_Set_1Present_2 >= i1Nums && i_Set_1Present_3 >= i1Nums &&
			i_Set_2Present_1 >= i2Nums && i_Set_2Present_2 >= i2Nums && i_Set_2Present_3 >= i2Nums	)
		{
			i_Set_1Present_1 = i_Set_1Present_1 - i1Nums;
			i_Set_1Present_2 = i_Set_1Present_2 - i1Nums;
			i_Set_1Present_3 = i_Set_1Present_3 - i1Nums;
			i_Set_2Present_1 = i_Set_2Present_1 - i2Nums;
			i_Set_2Present_2 = i_Set_2Present_2 - i2Nums;
			i_Set_2Present_3 = i_Set_2Present_3 - i2Nums;
			return true;
		}
		return false;
	}
	
	//判断当前礼物是否满足条件
	private bool bMaxAndDesNumber( ref int i_Set_1Present_1, ref int i_Set_1Present_2, ref int i_Set_1Present_3, int i1Nums, 
								   ref int i_Set_2Present_1, ref int i_Set_2Present_2, ref int i_Set_2Present_3, int i2Nums, 
								   ref int i_Set_3Present_1, ref int i_Set_3Present_2, ref int i_Set_3Present_3, int i3Nums)
	{
		// Three-set version of the same all-or-nothing rule. The level methods for levels 3 to 9
		// pass static PlayerProperties fields by ref here, so a true result has already reduced
		// the player's stored gift counts.
		if(i_Set_1Present_1 >= i1Nums && i_Set_1Present_2 >= i1Nums && i_Set_1Present_3 >= i1Nums &&
			i_Set_2Present_1 >= i2Nums && i_Set_2Present_2 >= i2Nums && i_Set_2Present_3 >= i2Nums &&
			i_Set_3Present_1 >= i3Nums && i_Set_3Present_2 >= i3Nums && i_Set_3Present_3 >= i3Nums )
		{
			i_Set_1Present_1 = i_Set_1Present_1 - i1Nums;
			i_Set_1Present_2 = i_Set_1Present_2 - i1Nums;
			i_Set_1Present_3 = i_Set_1Present_3 - i1Nums;
			i_Set_2Present_1 = i_Set_2Present_1 - i2Nums;
			i_Set_2Present_2 = i_Set_2Present_2 - i2Nums;
			i_Set_2Present_3 = i_Set_2Present_3 - i2Nums;
			i_Set_3Present_1 = i_Set_3Present_1 - i3Nums;
			i_Set_3Present_2 = i_Set_3Present_2 - i3Nums;
			i_Set_3Present_3 = i_Set_3Present_3 - i3Nums;
			return true;
		}
		
		return false;
	}
	
	
	/////////////////////////////////////////////////////////////////////////////////////////////
	//处理武器的显示情况
	private void Deal_PlayerSettings(string strCurCoinName, float fWeaponDamage, float fWeaponExp, Material matCoin)
	{
		// Writes the chosen weapon's values into static globals. Callers reach this only after
		// payment has succeeded, so a failed purchase never changes the current weapon or its
		// damage and experience values.
		PlayerProperties.g_strCurrentCoin = strCurCoinName;
		PlayerProperties.g_fWeaponDamage = fWeaponDamage;
		PlayerProperties.g_fWeaponExp    = fWeaponExp;
		GlobalVariableScript.g_matCurrentCoin = matCoin;
		// Called last, after all four globals already hold the new weapon's values. Any use of
		// them during the recalculation therefore sees the new weapon rather than the previous
		// one.
		GlobalVariableScript.f_CalculateDamage();
	}
	
	/////////////////////////////////////////给武器的显示状态///////////////////////////////////////
	public bool f_Item_Deal_Level_1(string strCurCoinName, float fWeaponDamage, float fWeaponExp, int iWeaponCoin, Material matCoin, bool bPresent)
	{
		// bPresent picks the payment route. True consumes gifts and ignores iWeaponCoin; false
		// spends points and leaves every gift counter alone.
		if(bPresent)
		{
			// Level 1 needs only the tie set, with each of its three counters at least
			// Weapon_1.g_iTieSetsNum.
			if(bMaxAndDesNumber(ref PlayerProperties.g_Present_Tie_One, ref PlayerProperties.g_Present_Tie_Two, ref PlayerProperties.g_Present_Tie_Three, Item_WeaponNeedPressent.Weapon_1.g_iTieSetsNum))
			{
				//处理基本设置
				Deal_PlayerSettings(strCurCoinName, fWeaponDamage, fWeaponExp, matCoin);
				
				return true;
			}
		}
		else
		{
			// Point route, the same in all nine level methods. With 100 points and a cost of 80,
			// the balance drops to 20 and true is returned; with a cost of 120, nothing changes
			// and false is returned.
			if(PlayerProperties.g_GlobalPoint >= iWeaponCoin)
			{
				PlayerProperties.g_GlobalPoint -= iWeaponCoin;
				
				//处理基本设置
				Deal_PlayerSettings(strCurCoinName, fWeaponDamage, fWeaponExp, matCoin);
				
				return true;
			}
		}
		// Reached when the chosen payment could not be made; no global state has been modified on
		// this path.
		return false;
	}
	
	public bool f_Item_Deal_Level_2(string strCurCoinName, float fWeaponDamage, float fWeaponExp, int iWeaponCoin, Material matCoin, bool bPresent)
	{
		if(bPresent)
		{
			// Level 2 requires the tie and cap sets together, each checked against its own
			// Weapon_2 threshold.
			if(bMaxAndDesNumber(ref PlayerProperties.g_Present_Tie_One, ref PlayerProperties.g_Present_Tie_Two, ref PlayerProperties.g_Present_Tie_Three, Item_WeaponNeedPressent.Weapon_2.g_iTieSetsNum, ref PlayerProperties.g_Present_Cap_One, ref PlayerProperties.g_Present_Cap_Two, ref PlayerProperties.g_Present_Cap_Three, Item_WeaponNeedPressent.Weapon_2.g_iCapSetsNum))
			{
				//处理基本设置
				Deal_PlayerSettings(strCurCoinName, fWeaponDamage, fWeaponExp, matCoin);
				
				return true;
			}
		}
		else
		{
			if(PlayerProperties.g_GlobalPoint >= iWeaponCoin)
			{
				PlayerProperties.g_GlobalPoint -= iWeaponCoin;
				
				//处理基本设置
				Deal_PlayerSettings(strCurCoinName, fWeaponDamage, fWeaponExp, matCoin);
				
				return true;
			}
		}
		return false;
	}
	
	public bool f_Item_Deal_Level_3(string strCurCoinName, float fWeaponDamage, float fWeaponExp, int iWeaponCoin, Material matCoin, bool bPresent)
	{
		if(bPresent)
		{
			// Level 3 adds the diving set to tie and cap; all three sets are consumed together or
			// not at all.
			if(bMaxAndDesNumber(ref PlayerProperties.g_Present_Tie_One, ref PlayerProperties.g_Present_Tie_Two, ref PlayerProperties.g_Present_Tie_Three, Item_WeaponNeedPressent.Weapon_3.g_iTieSetsNum, 
								ref PlayerProperties.g_Present_Cap_One, ref PlayerProperties.g_Present_Cap_Two, ref PlayerProperties.g_Present_Cap_Three, Item_WeaponNeedPressent.Weapon_3.g_iCapSetsNum, ref PlayerProperties.g_Present_Diving_One, ref PlayerProperties.g_Present_Diving_Two, ref PlayerProperties.g_Present_Diving_Three, Item_WeaponNeedPressent.Weapon_3.g_iDivingSetsNum))
			{
				//处理基本设置
				Deal_PlayerSettings(strCurCoinName, fWeaponDamage, fWeaponExp, matCoin);
				
				return true;
			}
		}
		else
		{
			if(PlayerProperties.g_GlobalPoint >= iWeaponCoin)
			{
				PlayerProperties.g_GlobalPoint -= iWeaponCoin;
				
				//处理基本设置
				Deal_PlayerSettings(strCurCoinName, fWeaponDamage, fWeaponExp, matCoin);
				
				return true;
			}
		}
		return false;
	}
	
	public bool f_Item_Deal_Level_4(string strCurCoinName, float fWeaponDamage, float fWeaponExp, int iWeaponCoin, Material matCoin, bool bPresent)
	{
		if(bPresent)
		{
			// Level 4 uses the mask set in place of the tie set: mask, cap and diving, with
			// Weapon_4 thresholds.
			if(bMaxAndDesNumber(ref PlayerProperties.g_Present_Mask_One, ref PlayerProperties.g_Present_Mask_Two, ref PlayerProperties.g_Present_Mask_Three, Item_WeaponNeedPressent.Weapon_4.g_iMaskSetsNum, 
								ref PlayerProperties.g_Present_Cap_One, ref PlayerProperties.g_Present_Cap_Two, ref PlayerProperties.g_Present_Cap_Three, Item_WeaponNeedPressent.Weapon_4.g_iCapSetsNum, ref PlayerProperties.g_Present_Diving_One, ref PlayerProperties.g_Present_Diving_Two, ref PlayerProperties.g_Present_Diving_Three, Item_WeaponNeedPressent.Weapon_4.g_iDivingSetsNum))
			{
				//处理基本设置
				Deal_PlayerSettings(strCurCoinName, fWeaponDamage, fWeaponExp, matCoin);
				
				return true;
			}
		}
		else
		{
			if(PlayerProperties.g_GlobalPoint >= iWeaponCoin)
			{
				PlayerProperties.g_GlobalPoint -= iWeaponCoin;
				
				//处理基本设置
				Deal_PlayerSettings(strCurCoinName, fWeaponDamage, fWeaponExp, matCoin);
				
				return true;
			}
		}
		return false;
	}
	
	public bool f_Item_Deal_Level_5(string strCurCoinName, float fWeaponDamage, float fWeaponExp, int iWeaponCoin, Material matCoin, bool bPresent)
	{
		if(bPresent)
		{
			// Same sets as level 4 (mask, cap, diving), but with Weapon_5 thresholds.
			if(bMaxAndDesNumber(ref PlayerProperties.g_Present_Mask_One, ref PlayerProperties.g_Present_Mask_Two, ref PlayerProperties.g_Present_Mask_Three, Item_WeaponNeedPressent.Weapon_5.g_iMaskSetsNum, 
								ref PlayerProperties.g_Present_Cap_One, ref PlayerProperties.g_Present_Cap_Two, ref PlayerProperties.g_Present_Cap_Three, Item_WeaponNeedPressent.Weapon_5.g_iCapSetsNum, ref PlayerProperties.g_Present_Diving_One, ref PlayerProperties.g_Present_Diving_Two, ref PlayerProperties.g_Present_Diving_Three, Item_WeaponNeedPressent.Weapon_5.g_iDivingSetsNum))
			{
				//处理基本设置
				Deal_PlayerSettings(strCurCoinName, fWeaponDamage, fWeaponExp, matCoin);
				
				return true;
			}
		}
		else
		{
			if(PlayerProperties.g_GlobalPoint >= iWeaponCoin)
			{
				PlayerProperties.g_GlobalPoint -= iWeaponCoin;
				
				//处理基本设置
				Deal_PlayerSettings(strCurCoinName, fWeaponDamage, fWeaponExp, matCoin);
				
				return true;
			}
		}
		return false;
	}
	
	public bool f_Item_Deal_Level_6(string strCurCoinName, float fWeaponDamage, float fWeaponExp, int iWeaponCoin, Material matCoin, bool bPresent)
	{
		if(bPresent)
		{
			// Same sets as levels 4 and 5, with Weapon_6 thresholds.
			if(bMaxAndDesNumber(ref PlayerProperties.g_Present_Mask_One, ref PlayerProperties.g_Present_Mask_Two, ref PlayerProperties.g_Present_Mask_Three, Item_WeaponNeedPressent.Weapon_6.g_iMaskSetsNum, 
								ref PlayerProperties.g_Present_Cap_One, ref PlayerProperties.g_Present_Cap_Two, ref PlayerProperties.g_Present_Cap_Three, Item_WeaponNeedPressent.Weapon_6.g_iCapSetsNum, ref PlayerProperties.g_Present_Diving_One, ref PlayerProperties.g_Present_Diving_Two, ref PlayerProperties.g_Present_Diving_Three, Item_WeaponNeedPressent.Weapon_6.g_iDivingSetsNum))
			{
				//处理基本设置
				Deal_PlayerSettings(strCurCoinName, fWeaponDamage, fWeaponExp, matCoin);
				
				return true;
			}
		}
		else
		{
			if(PlayerProperties.g_GlobalPoint >= iWeaponCoin)
			{
				PlayerProperties.g_GlobalPoint -= iWeaponCoin;
				
				//处理基本设置
				Deal_PlayerSettings(strCurCoinName, fWeaponDamage, fWeaponExp, matCoin);
				
				return true;
			}
		}
		return false;
	}
	
	public bool f_Item_Deal_Level_7(string strCurCoinName, float fWeaponDamage, float fWeaponExp, int iWeaponCoin, Material matCoin, bool bPresent)
	{
		if(bPresent)
		{
			// Level 7 uses the mask, pumpkin head and diving sets against Weapon_7 thresholds.
			if(bMaxAndDesNumber(ref PlayerProperties.g_Present_Mask_One, ref PlayerProperties.g_Present_Mask_Two, ref PlayerProperties.g_Present_Mask_Three, Item_WeaponNeedPressent.Weapon_7.g_iMaskSetsNum, ref PlayerProperties.g_Present_PumpkinHead_One, ref PlayerProperties.g_Present_PumpkinHead_Two, ref PlayerProperties.g_Present_PumpkinHead_Three, Item_WeaponNeedPressent.Weapon_7.g_iPumpkinSetsNum, ref PlayerProperties.g_Present_Diving_One, ref PlayerProperties.g_Present_Diving_Two, ref PlayerProperties.g_Present_Diving_Three, Item_WeaponNeedPressent.Weapon_7.g_iDivingSetsNum))
			{
				//处理基本设置
				Deal_PlayerSettings(strCurCoinName, fWeaponDamage, fWeaponExp, matCoin);
				
				return true;
			}
		}
		else
		{
			if(PlayerProperties.g_GlobalPoint >= iWeaponCoin)
			{
				PlayerProperties.g_GlobalPoint -= iWeaponCoin;
				
				//处理基本设置
				Deal_PlayerSettings(strCurCoinName, fWeaponDamage, fWeaponExp, matCoin);
				
				return true;
			}
		}
		return false;
	}
	
	public bool f_Item_Deal_Level_8(string strCurCoinName, float fWeaponDamage, float fWeaponExp, int iWeaponCoin, Material matCoin, bool bPresent)
	{
		if(bPresent)
		{
			// Level 8 uses the tie, pumpkin head and cap sets against Weapon_8 thresholds.
			if(bMaxAndDesNumber(ref PlayerProperties.g_Present_Tie_One, ref PlayerProperties.g_Present_Tie_Two, ref PlayerProperties.g_Present_Tie_Three, Item_WeaponNeedPressent.Weapon_8.g_iTieSetsNum, 
								ref PlayerProperties.g_Present_PumpkinHead_One, ref PlayerProperties.g_Present_PumpkinHead_Two, ref PlayerProperties.g_Present_PumpkinHead_Three, Item_WeaponNeedPressent.Weapon_8.g_iPumpkinSetsNum, ref PlayerProperties.g_Present_Cap_One, ref PlayerProperties.g_Present_Cap_Two, ref PlayerProperties.g_Present_Cap_Three, Item_WeaponNeedPressent.Weapon_8.g_iCapSetsNum))
			{
				//处理基本设置
				Deal_PlayerSettings(strCurCoinName, fWeaponDamage, fWeaponExp, matCoin);
				
				return true;
			}
		}
		else
		{
			if(PlayerProperties.g_GlobalPoint >= iWeaponCoin)
			{
				PlayerProperties.g_GlobalPoint -= iWeaponCoin;
				
				//处理基本设置
				Deal_PlayerSettings(strCurCoinName, fWeaponDamage, fWeaponExp, matCoin);
				
				return true;
			}
		}
		return false;
	}
	
	public bool f_Item_Deal_Level_9(string strCurCoinName, float fWeaponDamage, float fWeaponExp, int iWeaponCoin, Material matCoin, bool bPresent)
	{
		if(bPresent)
		{
			// Level 9 uses the tie, pumpkin head and mask sets against Weapon_9 thresholds.
			if(bMaxAndDesNumber(ref PlayerProperties.g_Present_Tie_One, ref PlayerProperties.g_Present_Tie_Two, ref PlayerProperties.g_Present_Tie_Three, Item_WeaponNeedPressent.Weapon_9.g_iTieSetsNum, 
								ref PlayerProperties.g_Present_PumpkinHead_One, ref PlayerProperties.g_Present_PumpkinHead_Two, ref PlayerProperties.g_Present_PumpkinHead_Three, Item_WeaponNeedPressent.Weapon_9.g_iPumpkinSetsNum, 
								ref PlayerProperties.g_Present_Mask_One, ref PlayerProperties.g_Present_Mask_Two, ref PlayerProperties.g_Present_Mask_Three, Item_WeaponNeedPressent.Weapon_9.g_iMaskSetsNum))
			{
				//处理基本设置
				Deal_PlayerSettings(strCurCoinName, fWeaponDamage, fWeaponExp,matCoin);
				
				return true;
			}
		}
		else
		{
			if(PlayerProperties.g_GlobalPoint >= iWeaponCoin)
			{
				PlayerProperties.g_GlobalPoint -= iWeaponCoin;
				
				//处理基本设置
				Deal_PlayerSettings(strCurCoinName, fWeaponDamage, fWeaponExp, matCoin);
				
				return true;
			}
		}
		return false;
	}
	
	/////////////////////////////////////////给按钮的显示状态///////////////////////////////////////
	//武器等级1///////////////////////////////
	public bool f_Item_Deal_Button_1()
	{
		// Availability check for level 1. It runs the same tie-set test as the gift route of
		// f_Item_Deal_Level_1, but through bMax, so nothing is deducted. It looks only at gifts
		// and never at g_GlobalPoint.
		if(bMax(PlayerProperties.g_Present_Tie_One, PlayerProperties.g_Present_Tie_Two, PlayerProperties.g_Present_Tie_Three, Item_WeaponNeedPressent.Weapon_1.g_iTieSetsNum))
		{
			return true;
		}
		
		return false;
	}
	
	//武器等级2///////////////////////////////
	public bool f_Item_Deal_Button_2()
	{
		// Mirrors the tie and cap test of f_Item_Deal_Level_2 without consuming anything.
		if(bMax(PlayerProperties.g_Present_Tie_One, PlayerProperties.g_Present_Tie_Two, PlayerProperties.g_Present_Tie_Three, Item_WeaponNeedPressent.Weapon_2.g_iTieSetsNum, 
					PlayerProperties.g_Present_Cap_One, PlayerProperties.g_Present_Cap_Two, PlayerProperties.g_Present_Cap_Three, Item_WeaponNeedPressent.Weapon_2.g_iCapSetsNum))
		{
			return true;
		}
		
		return false;
	}
	
	//武器等级3///////////////////////////////
	public bool f_Item_Deal_Button_3()
	{
		// Mirrors level 3's tie, cap and diving test.
		if(bMax(PlayerProperties.g_Present_Tie_One, PlayerProperties.g_Present_Tie_Two, PlayerProperties.g_Present_Tie_Three, Item_WeaponNeedPressent.Weapon_3.g_iTieSetsNum, 
					PlayerProperties.g_Present_Cap_One, PlayerProperties.g_Present_Cap_Two, PlayerProperties.g_Present_Cap_Three, Item_WeaponNeedPressent.Weapon_3.g_iCapSetsNum,PlayerProperties.g_Present_Diving_One, PlayerProperties.g_Present_Diving_Two, PlayerProperties.g_Present_Diving_Three, Item_WeaponNeedPressent.Weapon_3.g_iDivingSetsNum))
		{
			return true;
		}
		
		return false;
	}
	
	//武器等级4///////////////////////////////
	public bool f_Item_Deal_Button_4()
	{
		// Mirrors level 4's mask, cap and diving test.
		if(bMax(PlayerProperties.g_Present_Mask_One, PlayerProperties.g_Present_Mask_Two, PlayerProperties.g_Present_Mask_Three, Item_WeaponNeedPressent.Weapon_4.g_iMaskSetsNum, 
					PlayerProperties.g_Present_Cap_One, PlayerProperties.g_Present_Cap_Two, PlayerProperties.g_Present_Cap_Three, Item_WeaponNeedPressent.Weapon_4.g_iCapSetsNum, PlayerProperties.g_Present_Diving_One, PlayerProperties.g_Present_Diving_Two, PlayerProperties.g_Present_Diving_Three, Item_WeaponNeedPressent.Weapon_4.g_iDivingSetsNum))
		{
			return true;
		}
		
		return false;
	}
	
	//武器等级5///////////////////////////////
	public bool f_Item_Deal_Button_5()
	{
		// Mirrors level 5's mask, cap and diving test.
		if(bMax(PlayerProperties.g_Present_Mask_One, PlayerProperties.g_Present_Mask_Two, PlayerProperties.g_Present_Mask_Three, Item_WeaponNeedPressent.Weapon_5.g_iMaskSetsNum, 
					PlayerProperties.g_Present_Cap_One, PlayerProperties.g_Present_Cap_Two, PlayerProperties.g_Present_Cap_Three, Item_WeaponNeedPressent.Weapon_5.g_iCapSetsNum, PlayerProperties.g_Present_Diving_One, PlayerProperties.g_Present_Diving_Two, PlayerProperties.g_Present_Diving_Three, Item_WeaponNeedPressent.Weapon_5.g_iDivingSetsNum))
		{
			return true;
		}
		
		return false;
	}
	
	//武器等级6///////////////////////////////
	public bool f_Item_Deal_Button_6()
	{
		// Mirrors level 6's mask, cap and diving test.
		if(bMax(PlayerProperties.g_Present_Mask_One, PlayerProperties.g_Present_Mask_Two, PlayerProperties.g_Present_Mask_Three, Item_WeaponNeedPressent.Weapon_6.g_iMaskSetsNum, 
					PlayerProperties.g_Present_Cap_One, PlayerProperties.g_Present_Cap_Two, PlayerProperties.g_Present_Cap_Three, Item_WeaponNeedPressent.Weapon_6.g_iCapSetsNum, PlayerProperties.g_Present_Diving_One, PlayerProperties.g_Present_Diving_Two, PlayerProperties.g_Present_Diving_Three, Item_WeaponNeedPressent.Weapon_6.g_iDivingSetsNum))
		{
			return true;
		}
		
		return false;
	}
	
	//武器等级7///////////////////////////////
	public bool f_Item_Deal_Button_7()
	{
		// Mirrors level 7's mask, pumpkin head and diving test.
		if(bMax(PlayerProperties.g_Present_Mask_One, PlayerProperties.g_Present_Mask_Two, PlayerProperties.g_Present_Mask_Three, Item_WeaponNeedPressent.Weapon_7.g_iMaskSetsNum, 
					PlayerProperties.g_Present_PumpkinHead_One, PlayerProperties.g_Present_PumpkinHead_Two, PlayerProperties.g_Present_PumpkinHead_Three, Item_WeaponNeedPressent.Weapon_7.g_iPumpkinSetsNum, PlayerProperties.g_Present_Diving_One, PlayerProperties.g_Present_Diving_Two, PlayerProperties.g_Present_Diving_Three, Item_WeaponNeedPressent.Weapon_7.g_iDivingSetsNum))
		{
			return true;
		}
		
		return false;
	}
	
	//武器等级8///////////////////////////////
	public bool f_Item_Deal_Button_8()
	{
		// Mirrors level 8's tie, pumpkin head and cap test.
		if(bMax(PlayerProperties.g_Present_Tie_One, PlayerProperties.g_Present_Tie_Two, PlayerProperties.g_Present_Tie_Three, Item_WeaponNeedPressent.Weapon_8.g_iTieSetsNum, 
					PlayerProperties.g_Present_PumpkinHead_One, PlayerProperties.g_Present_PumpkinHead_Two, PlayerProperties.g_Present_PumpkinHead_Three, Item_WeaponNeedPressent.Weapon_8.g_iPumpkinSetsNum, PlayerProperties.g_Present_Cap_One, PlayerProperties.g_Present_Cap_Two, PlayerProperties.g_Present_Cap_Three, Item_WeaponNeedPressent.Weapon_8.g_iCapSetsNum))
		{
			return true;
		}
		
		return false;
	}
	
	//武器等级9///////////////////////////////
	public bool f_Item_Deal_Button_9()
	{
		// Mirrors level 9's tie, pumpkin head and mask test.
		if(bMax(PlayerProperties.g_Present_Tie_One, PlayerProperties.g_Present_Tie_Two, PlayerProperties.g_Present_Tie_Three, Item_WeaponNeedPressent.Weapon_9.g_iTieSetsNum, 
					PlayerProperties.g_Present_PumpkinHead_One, PlayerProperties.g_Present_PumpkinHead_Two, PlayerProperties.g_Present_PumpkinHead_Three, Item_WeaponNeedPressent.Weapon_9.g_iPumpkinSetsNum, PlayerProperties.g_Present_Mask_One, PlayerProperties.g_Present_Mask_Two, PlayerProperties.g_Present_Mask_Three, Item_WeaponNeedPressent.Weapon_9.g_iMaskSetsNum))
		{
			return true;
		}
		
		return false;
	}
	
	
}
