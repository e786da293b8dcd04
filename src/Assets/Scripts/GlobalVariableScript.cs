/*
 * Holds the game's shared tuning values and cross-script state as static members, along with the
 * level and damage math. Coin prices, effect times and counts are plain fields read elsewhere, and
 * the queues buffer pending skills, drops and presents between scripts. InitializeLVMap must run
 * before CalculateLVExp, because CalculateLVExp reads the level table that InitializeLVMap builds.
 * CalculateLVExp raises PlayerProperties.g_PlayerLevel by at most one per call and then calls
 * f_CalculateDamage, which uses the level-banded f_CalculateBaseDamage.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public static class GlobalVariableScript  {
	
	//Weapon Cost Coin
	public const int g_CapExchangeCoinNum = 28;
	public const int g_TieExchangeCoinNum = 16;
	public const int g_DivingExchangeCoinNum = 31;
	public const int g_MaskExchangeCoinNum = 34;
	public const int g_PumpkinExchangeCoinNum = 40;
	
	//Drop Coin num
	public const int g_DropCoinNum = 5;
	
	public const float g_DropTime = 2.0f;
	
	//Queue for coin
	public static Queue<int> g_DiamondArray = new Queue<int>();
	
	//magic System Enum
	public enum sSkillType
	{
		g_eFire,
		g_eLight,
		g_eVenom,
		g_eDead,
		g_eDouble,
	};

	//magic Type Queue
	public static Queue<sSkillType> g_queSkillTypeCoin = new Queue<sSkillType>();
	public static Queue<sSkillType> g_queDeadTypeCoin = new Queue<sSkillType>();
	public static Queue<sSkillType> g_queDoubleTypeCoin = new Queue<sSkillType>();
	
	//magic Effect time
	public static int g_DoubleCoinEffectTime = 20;
	public static int g_DeadCoinEffectTime = 30;
	
	public static int g_AddPointNum = 1;

	//particular number
	
	public static int g_iFireCoinNum = 5;
	public static int g_iLightCoinNum = 5;
	public static int g_iVenomCoinNum = 3;

	//base coin damage
	public static float g_CoinDamage = 1.0f;
	
	//view the number of shoot coin
	public static int g_GameCoinSum = 200;
	
	//this is no additional use
	public static int g_GameOtherCoinSum = 50;
	
	//the number of rest coin 
	public static int g_RemainCoin = 5;
	//the number of add
	public static int g_AddCoinInTime = 0;
	//time accelarate
	public static float g_CurrentTime = Time.timeScale;
	
	//backup some gameobject for use
	public static Queue<GameObject> g_queDropObject = new Queue<GameObject>();
	public static Queue<PresentDirectory_Singeleton.PresentType> g_quePresentType = new Queue<PresentDirectory_Singeleton.PresentType>();
	public static Queue<int> g_queLevelUpPresent = new Queue<int>();
	
	//level map
	static Dictionary<int,int> g_LVMap = null;
	public static Material g_matCurrentCoin = null;
	
	//Calcuate base damage
	public static float f_CalculateBaseDamage()
	{
		// Levels are split into ten-level bands, each with its own starting value and per-level
		// step. For example, level 15 gives 1.1 + 5 × 0.04 = 1.3. Level 0 or below also falls in
		// this first band, and level 0 gives 1.0.
		if(PlayerProperties.g_PlayerLevel <= 10)
		{
			return (1.0f + PlayerProperties.g_PlayerLevel * 0.01f);
		}
		else if(PlayerProperties.g_PlayerLevel <= 20)
		{
			return (1.1f + (PlayerProperties.g_PlayerLevel-10) * 0.04f);
		}
		else if(PlayerProperties.g_PlayerLevel <= 30)
		{
			return (2.0f + (PlayerProperties.g_PlayerLevel-20) * 0.04f);
		}
		else if(PlayerProperties.g_PlayerLevel <= 40)
		{
			return (3.0f + (PlayerProperties.g_PlayerLevel-30) * 0.05f);
		}
		else if(PlayerProperties.g_PlayerLevel <= 50)
		{
			return (5.0f + (PlayerProperties.g_PlayerLevel-40) * 0.04f);
		}
		else if(PlayerProperties.g_PlayerLevel <= 60)
		{
			return (6.0f + (PlayerProperties.g_PlayerLevel-50) * 0.05f);
		}
		else if(PlayerProperties.g_PlayerLevel <= 70)
		{
			return (7.0f + (PlayerProperties.g_PlayerLevel-60) * 0.04f);
		}
		else if(PlayerProperties.g_PlayerLevel <= 80)
		{
			return (8.0f + (PlayerProperties.g_PlayerLevel-70) * 0.05f);
		}
		else if(PlayerProperties.g_PlayerLevel <= 90)
		{
			return (9.0f + (PlayerProperties.g_PlayerLevel-80) * 0.04f);
		}
		else if(PlayerProperties.g_PlayerLevel <= 100)
		{
			return (9.4f + (PlayerProperties.g_PlayerLevel-90) * 0.05f);
		}
		// Levels above 100 fall through to the same 1.0 that level 0 gets.
		return 1.0f;
	}
	
	//calculate damage
	public static void f_CalculateDamage()
	{
		float fBaseDamage = f_CalculateBaseDamage();
		// This overwrites the shared damage, so it has to be re-run whenever the level or
		// PlayerProperties.g_fWeaponDamage changes. CalculateLVExp does this on each level-up.
		g_CoinDamage = fBaseDamage + PlayerProperties.g_fWeaponDamage;
	}
	
	//init maplevel table
	public static void InitializeLVMap()
	{
		int iLVExp = 0;
		// The table is built only once, and later calls leave the existing entries as they are.
		if(g_LVMap == null)
		{
			g_LVMap=new Dictionary<int, int>();
			for(int i=1;i<=100;i++)
			{
				// The threshold for level i is ((i-1)^3 + 60) / 5, truncated. Level 1 needs 12,
				// level 3 needs (8+60)/5 = 13, and level 100 needs 194071.
				iLVExp=(int)(( Mathf.Pow(i-1,3) + 60.0f ) / 5.0f );
				g_LVMap.Add(i,iLVExp);
			}
		}
	}
	
	//Calculate lv exp
	public static int CalculateLVExp()
	{
		int iLVExp = 0;
		
		// If InitializeLVMap has not run, this throws, because g_LVMap is still null. If the level
		// is missing from the table, iLVExp is left at 0.
		g_LVMap.TryGetValue(PlayerProperties.g_PlayerLevel, out iLVExp);
		
		// A level-up happens only when experience strictly exceeds the threshold and a next entry
		// exists, so level 100 is the cap. Experience covering several thresholds takes one call
		// per level. For example, at level 1 with 15 exp, the player keeps 3 exp, reaches level 2,
		// and the call returns level 2's threshold of 12.
		if(PlayerProperties.g_CurrentLVExp > iLVExp && g_LVMap.ContainsKey(PlayerProperties.g_PlayerLevel + 1))
		{
			PlayerProperties.g_CurrentLVExp -= iLVExp;
			PlayerProperties.g_PlayerLevel += 1;
			f_CalculateDamage();
			g_LVMap.TryGetValue(PlayerProperties.g_PlayerLevel, out iLVExp);
			return iLVExp;
		}
		return iLVExp;
	}
	
	//set the number of levelup
	public static int CalculateLVUpPresent(int iLevel)
	{
		// For example, level 5 gives 10.
		return iLevel*2;
	}
}
