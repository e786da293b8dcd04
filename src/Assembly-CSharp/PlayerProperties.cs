/*
 * Holds the player's game state as static fields that any script can read: level, experience, the
 * point balance, present counters, audio settings, first-time flags and upgrade item counts. The
 * gift exchange scripts read and lower the g_Present_* counters and add to g_GlobalPoint, while
 * BuyItem spends g_GlobalPoint on upgrade items. GetItemNum and AddItemNum translate an
 * UpgradePropertyScript.gameProperty value into the matching g_i*_upNum field. Static initializers
 * set the starting values.
 */
using UnityEngine;

public static class PlayerProperties
{
	public static int g_PlayerLevel = 1;
	/// <summary>
	/// Starting point balance; BuyItem subtracts from it and the gift exchange button adds to it.
	/// </summary>
	public static int g_GlobalPoint = 70;
	public static int g_LuckyDrawNumber = 0;
	public static float g_CurrentLVExp = 0;
	
	
	/// <summary>
	/// Per-present counts; a value above zero makes the matching gift slot usable, and each
	/// exchange lowers it by one.
	/// </summary>
	public static int g_Present_Cap_One = 0;
	public static int g_Present_Cap_Two = 0;
	public static int g_Present_Cap_Three = 0;
	public static int g_Present_Diving_One = 0;
	public static int g_Present_Diving_Two = 0;
	public static int g_Present_Diving_Three = 0;
	public static int g_Present_PumpkinHead_One = 0;
	public static int g_Present_PumpkinHead_Two = 0;
	public static int g_Present_PumpkinHead_Three = 0;
	
	public static int g_Present_Mask_One = 0;
	public static int g_Present_Mask_Two = 0;
	public static int g_Present_Mask_Three = 0;
	public static int g_Present_Tie_One = 0;
	public static int g_Present_Tie_Two = 0;
	public static int g_Present_Tie_Three = 0;
	
	

	/// <summary>
	/// These stored volumes are kept while audio is disabled, so getCurrentAudio_Volume returns the
	/// stored value again once g_isDisAudio is cleared.
	/// </summary>
	public static float g_CurrentAudio_Volume = 0.5f;
	public static float g_CurrentBGM_Volume = 0.2f;
	
	public static bool g_bFirstGame = true;
	public static string g_strCurrentCoin ="0_NormalCoin";
	public static bool g_isDisAudio = false;
	public static bool g_isDisBGM = false;
	
	public static bool g_bFirstShoot = true;
	public static bool g_bFirstPresentGot = true;
	public static bool g_bFirstPresentDrop = true;
	public static bool g_bFirstKillMonster = true;
	public static bool g_bFirstLuckyDrop = true;
	public static bool g_bFirstLevelUp = true;
	
	/// <summary>
	/// Owned count for each upgrade item, reached by ID through GetItemNum and AddItemNum.
	/// </summary>
	public static int g_i3Coin_upNum = 0;
	public static int g_i5Coin_upNum = 0;
	public static int g_i10Coin_upNum = 0;
	public static int g_iFireCoin_upNum = 0;
	public static int g_iVenomCoin_upNum = 0;
	public static int g_iLightCoin_upNum = 0;
	public static int g_iDoubleCoin_upNum = 0;
	public static int g_iDeadCoin_upNum = 0;
	public static int g_iRedGem_upNum = 0;
	public static int g_iBlueGem_upNum = 0;
	public static int g_iGreenGem_upNum = 0;
	public static int g_iBouns_upNum = 0;
	
	public static float g_fWeaponDamage = 0;
	public static float g_fWeaponExp = 0;
	
	/// <summary>
	/// Returns 0 while g_isDisAudio is set, otherwise the stored volume, which is 0.5 by default.
	/// </summary>
	public static float getCurrentAudio_Volume()
	{
		if (g_isDisAudio)
		{
			return 0;
		}
		
		else
		{	
			return g_CurrentAudio_Volume;
		}
	
	}
	
	/// <summary>
	/// Compares the ID against each enum value in turn and returns the matching counter; an ID that
	/// matches none returns 0, which BuyItem treats as not owned.
	/// </summary>
	public static int GetItemNum(int itemID)
	{
		if (itemID == (int)UpgradePropertyScript.gameProperty.i3Coin_up)
		{
			return g_i3Coin_upNum;
		}
		else if ( itemID == (int)UpgradePropertyScript.gameProperty.i5Coin_up)
		{
			return g_i5Coin_upNum;
		}
		else if ( itemID == (int)UpgradePropertyScript.gameProperty.i10Coin_up)
		{
			return g_i10Coin_upNum;
		}
		else if ( itemID == (int)UpgradePropertyScript.gameProperty.iDoubleCoin_up)
		{
			return g_iDoubleCoin_upNum;
		}
		else if ( itemID == (int)UpgradePropertyScript.gameProperty.iDeadCoin_up)
		{
			return g_iDeadCoin_upNum;
		}
		else if ( itemID == (int)UpgradePropertyScript.gameProperty.iFireCoin_up)
		{
			return g_iFireCoin_upNum;
		}
		else if ( itemID == (int)UpgradePropertyScript.gameProperty.iLightCoin_up)
		{
			return g_iLightCoin_upNum;
		}
		else if ( itemID == (int)UpgradePropertyScript.gameProperty.iVenomCoin_up)
		{
			return g_iVenomCoin_upNum;
		}
		else if ( itemID == (int)UpgradePropertyScript.gameProperty.iGreenGem_up)
		{
			return g_iGreenGem_upNum;
		}
		else if ( itemID == (int)UpgradePropertyScript.gameProperty.iBlueGem_up)
		{
			return g_iBlueGem_upNum;
		}
		else if ( itemID == (int)UpgradePropertyScript.gameProperty.iRedGem_up)
		{
			return g_iRedGem_upNum;
		}
		else if ( itemID == (int)UpgradePropertyScript.gameProperty.iBouns_up)
		{
			return g_iBouns_upNum;
		}
		else
		{
			return 0;
		}
	}
	
	/// <summary>
	/// Uses the same mapping as GetItemNum but adds num to the matched counter; an unknown ID
	/// changes nothing.
	/// </summary>
	static void AddItemNum(int itemID,int num)
	{
		if (itemID == (int)UpgradePropertyScript.gameProperty.i3Coin_up)
		{
			g_i3Coin_upNum += num;
		}
		else if ( itemID == (int)UpgradePropertyScript.gameProperty.i5Coin_up)
		{
			g_i5Coin_upNum +=num;
		}
		else if ( itemID == (int)UpgradePropertyScript.gameProperty.i10Coin_up)
		{
			g_i10Coin_upNum +=num;
		}
		else if ( itemID == (int)UpgradePropertyScript.gameProperty.iDoubleCoin_up)
		{
			g_iDoubleCoin_upNum +=num;
		}
		else if ( itemID == (int)UpgradePropertyScript.gameProperty.iDeadCoin_up)
		{
			g_iDeadCoin_upNum +=num;
		}
		else if ( itemID == (int)UpgradePropertyScript.gameProperty.iFireCoin_up)
		{
			g_iFireCoin_upNum +=num;
		}
		else if ( itemID == (int)UpgradePropertyScript.gameProperty.iLightCoin_up)
		{
			g_iLightCoin_upNum +=num;
		}
		else if ( itemID == (int)UpgradePropertyScript.gameProperty.iVenomCoin_up)
		{
			g_iVenomCoin_upNum +=num;
		}
		else if ( itemID == (int)UpgradePropertyScript.gameProperty.iGreenGem_up)
		{
			g_iGreenGem_upNum +=num;
		}
		else if ( itemID == (int)UpgradePropertyScript.gameProperty.iBlueGem_up)
		{
			g_iBlueGem_upNum +=num;
		}
		else if ( itemID == (int)UpgradePropertyScript.gameProperty.iRedGem_up)
		{
			g_iRedGem_upNum +=num;
		}
		else if ( itemID == (int)UpgradePropertyScript.gameProperty.iBouns_up)
		{
			g_iBouns_upNum +=num;
		}
		
		
	
		
		
	}
	
	/// <summary>
	/// Buys at most one of each item: an owned item returns before any charge, and a short balance
	/// returns without change. Example: with 70 points and needCoin 50, the balance drops to 20 and
	/// the count goes from 0 to 1; a second call stops at the ownership check.
	/// </summary>
	public static void BuyItem(int itemID,int needCoin)
	{
		int itemNum = GetItemNum(itemID);
		if (itemNum >= 1)
		{
			return;
		}
		
		if (g_GlobalPoint < needCoin)
		{
			return;
		}
		
		g_GlobalPoint -= needCoin;
		
		AddItemNum(itemID,1);
	}
	
}
