/*
 * Moves progress between PlayerProperties' static fields and PlayerPrefs, using the keys in
 * SaveNameManage_Script. SaveGame writes its listed fields plus a marker key. LoadSaveWithoutMusic
 * reads them back only when that marker exists, and then recomputes damage. ResetSave wipes every
 * pref and puts new-game values in memory. Booleans travel as int 1 or 0. A new saved field needs
 * a key and matching lines in SaveGame, in LoadSaveWithoutMusic and, for a fresh start, in
 * ResetSave.
 */
using UnityEngine;

// 存档：PlayerProperties 的值存进 PlayerPrefs（键名见 SaveNameManage_Script）
public static class SaveFileManager_Script
{
	// bSaveNow 为 true 时立刻写到磁盘
	public static void SaveGame(bool bSaveNow)
	{
		// These calls change PlayerPrefs in memory. Unity also writes them out on a normal quit,
		// so passing false still keeps the data then, but not if the process dies first.
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_PlayerLevel, PlayerProperties.g_PlayerLevel);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_GlobalPoint, PlayerProperties.g_GlobalPoint);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_LuckyDrawNumber, PlayerProperties.g_LuckyDrawNumber);
		// Level experience, coins and weapon values are floats or ints here. Each must be read
		// back with the same Get type it is written with.
		PlayerPrefs.SetFloat(SaveNameManage_Script.g_sName_CurrentLVExp, PlayerProperties.g_CurrentLVExp);

		// Fifteen present counters: Cap, Diving, PumpkinHead, Mask and Tie, each in three grades.
		// Every count has its own key, so the order of these lines does not matter.
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_Present_Cap_One, PlayerProperties.g_Present_Cap_One);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_Present_Cap_Two, PlayerProperties.g_Present_Cap_Two);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_Present_Cap_Three, PlayerProperties.g_Present_Cap_Three);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_Present_Diving_One, PlayerProperties.g_Present_Diving_One);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_Present_Diving_Two, PlayerProperties.g_Present_Diving_Two);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_Present_Diving_Three, PlayerProperties.g_Present_Diving_Three);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_Present_PumpkinHead_One, PlayerProperties.g_Present_PumpkinHead_One);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_Present_PumpkinHead_Two, PlayerProperties.g_Present_PumpkinHead_Two);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_Present_PumpkinHead_Three, PlayerProperties.g_Present_PumpkinHead_Three);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_Present_Mask_One, PlayerProperties.g_Present_Mask_One);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_Present_Mask_Two, PlayerProperties.g_Present_Mask_Two);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_Present_Mask_Three, PlayerProperties.g_Present_Mask_Three);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_Present_Tie_One, PlayerProperties.g_Present_Tie_One);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_Present_Tie_Two, PlayerProperties.g_Present_Tie_Two);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_Present_Tie_Three, PlayerProperties.g_Present_Tie_Three);

		// Volumes and mute flags are saved, but LoadSaveWithoutMusic never reads them back.
		// ResetSave does set them.
		PlayerPrefs.SetFloat(SaveNameManage_Script.g_sName_CurrentAudio_Volume, PlayerProperties.g_CurrentAudio_Volume);
		PlayerPrefs.SetFloat(SaveNameManage_Script.g_sName_CurrentBGM_Volume, PlayerProperties.g_CurrentBGM_Volume);
		// true becomes 1 and false becomes 0. The loader treats only exactly 1 as true.
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_isDisAudio, PlayerProperties.g_isDisAudio ? 1 : 0);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_isDisBGM, PlayerProperties.g_isDisBGM ? 1 : 0);

		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_bFirstGame, PlayerProperties.g_bFirstGame ? 1 : 0);
		PlayerPrefs.SetString(SaveNameManage_Script.g_sName_strCurrentCoin, PlayerProperties.g_strCurrentCoin);

		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_bFirstShoot, PlayerProperties.g_bFirstShoot ? 1 : 0);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_bFirstPresentGot, PlayerProperties.g_bFirstPresentGot ? 1 : 0);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_bFirstPresentDrop, PlayerProperties.g_bFirstPresentDrop ? 1 : 0);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_bFirstKillMonster, PlayerProperties.g_bFirstKillMonster ? 1 : 0);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_bFirstLuckyDrop, PlayerProperties.g_bFirstLuckyDrop ? 1 : 0);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_bFirstLevelUp, PlayerProperties.g_bFirstLevelUp ? 1 : 0);

		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_i3Coin_upNum, PlayerProperties.g_i3Coin_upNum);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_i5Coin_upNum, PlayerProperties.g_i5Coin_upNum);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_i10Coin_upNum, PlayerProperties.g_i10Coin_upNum);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_iFireCoin_upNum, PlayerProperties.g_iFireCoin_upNum);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_iVenomCoin_upNum, PlayerProperties.g_iVenomCoin_upNum);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_iLightCoin_upNum, PlayerProperties.g_iLightCoin_upNum);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_iDoubleCoin_upNum, PlayerProperties.g_iDoubleCoin_upNum);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_iDeadCoin_upNum, PlayerProperties.g_iDeadCoin_upNum);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_iRedGem_upNum, PlayerProperties.g_iRedGem_upNum);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_iBlueGem_upNum, PlayerProperties.g_iBlueGem_upNum);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_iGreenGem_upNum, PlayerProperties.g_iGreenGem_upNum);
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_iBouns_upNum, PlayerProperties.g_iBouns_upNum);

		PlayerPrefs.SetFloat(SaveNameManage_Script.g_sName_fWeaponDamage, PlayerProperties.g_fWeaponDamage);
		PlayerPrefs.SetFloat(SaveNameManage_Script.g_sName_fWeaponExp, PlayerProperties.g_fWeaponExp);

		// 标记已经存过档
		PlayerPrefs.SetInt(SaveNameManage_Script.g_sName_First, 1);

		if (bSaveNow)
		{
			// Flushes all pending PlayerPrefs changes, not only the ones made above.
			PlayerPrefs.Save();
		}
	}

	// 读档，音量和静音设置不读
	public static void LoadSaveWithoutMusic()
	{
		// Without the marker, every field keeps the value it already holds in memory. The damage
		// calculation below still runs.
		if (PlayerPrefs.HasKey(SaveNameManage_Script.g_sName_First))
		{
			// GetInt without a default gives 0 for a missing key. If the marker exists but a key
			// is missing, PlayerLevel would load as 0.
			PlayerProperties.g_PlayerLevel = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_PlayerLevel);
			PlayerProperties.g_GlobalPoint = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_GlobalPoint);
			PlayerProperties.g_LuckyDrawNumber = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_LuckyDrawNumber);
			PlayerProperties.g_CurrentLVExp = PlayerPrefs.GetFloat(SaveNameManage_Script.g_sName_CurrentLVExp);

			PlayerProperties.g_Present_Cap_One = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_Present_Cap_One);
			PlayerProperties.g_Present_Cap_Two = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_Present_Cap_Two);
			PlayerProperties.g_Present_Cap_Three = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_Present_Cap_Three);
			PlayerProperties.g_Present_Diving_One = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_Present_Diving_One);
			PlayerProperties.g_Present_Diving_Two = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_Present_Diving_Two);
			PlayerProperties.g_Present_Diving_Three = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_Present_Diving_Three);
			PlayerProperties.g_Present_PumpkinHead_One = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_Present_PumpkinHead_One);
			PlayerProperties.g_Present_PumpkinHead_Two = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_Present_PumpkinHead_Two);
			PlayerProperties.g_Present_PumpkinHead_Three = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_Present_PumpkinHead_Three);
			PlayerProperties.g_Present_Mask_One = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_Present_Mask_One);
			PlayerProperties.g_Present_Mask_Two = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_Present_Mask_Two);
			PlayerProperties.g_Present_Mask_Three = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_Present_Mask_Three);
			PlayerProperties.g_Present_Tie_One = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_Present_Tie_One);
			PlayerProperties.g_Present_Tie_Two = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_Present_Tie_Two);
			PlayerProperties.g_Present_Tie_Three = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_Present_Tie_Three);

			// Any stored value but 1, including 0 for a missing key, gives false. So a missing
			// bFirstGame key counts as not a first game.
			PlayerProperties.g_bFirstGame = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_bFirstGame) == 1;
			PlayerProperties.g_strCurrentCoin = PlayerPrefs.GetString(SaveNameManage_Script.g_sName_strCurrentCoin);

			PlayerProperties.g_bFirstShoot = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_bFirstShoot) == 1;
			PlayerProperties.g_bFirstPresentGot = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_bFirstPresentGot) == 1;
			PlayerProperties.g_bFirstPresentDrop = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_bFirstPresentDrop) == 1;
			PlayerProperties.g_bFirstKillMonster = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_bFirstKillMonster) == 1;
			PlayerProperties.g_bFirstLuckyDrop = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_bFirstLuckyDrop) == 1;
			PlayerProperties.g_bFirstLevelUp = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_bFirstLevelUp) == 1;

			// Twelve upgrade counts. They are read in the same order SaveGame writes them, each by
			// its own key.
			PlayerProperties.g_i3Coin_upNum = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_i3Coin_upNum);
			PlayerProperties.g_i5Coin_upNum = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_i5Coin_upNum);
			PlayerProperties.g_i10Coin_upNum = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_i10Coin_upNum);
			PlayerProperties.g_iFireCoin_upNum = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_iFireCoin_upNum);
			PlayerProperties.g_iVenomCoin_upNum = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_iVenomCoin_upNum);
			PlayerProperties.g_iLightCoin_upNum = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_iLightCoin_upNum);
			PlayerProperties.g_iDoubleCoin_upNum = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_iDoubleCoin_upNum);
			PlayerProperties.g_iDeadCoin_upNum = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_iDeadCoin_upNum);
			PlayerProperties.g_iRedGem_upNum = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_iRedGem_upNum);
			PlayerProperties.g_iBlueGem_upNum = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_iBlueGem_upNum);
			PlayerProperties.g_iGreenGem_upNum = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_iGreenGem_upNum);
			PlayerProperties.g_iBouns_upNum = PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_iBouns_upNum);

			// Floats, read with GetFloat to match SetFloat in SaveGame.
			PlayerProperties.g_fWeaponDamage = PlayerPrefs.GetFloat(SaveNameManage_Script.g_sName_fWeaponDamage);
			PlayerProperties.g_fWeaponExp = PlayerPrefs.GetFloat(SaveNameManage_Script.g_sName_fWeaponExp);
		}

		// 按读出的等级和武器重新算金币伤害
		GlobalVariableScript.f_CalculateDamage();
	}

	// 删除存档，回到新游戏的值（与 PlayerProperties 的初始值一致）
	public static void ResetSave()
	{
		// Removes every key, the marker included. Until SaveGame runs again, LoadSaveWithoutMusic
		// finds no save and leaves the values below untouched.
		PlayerPrefs.DeleteAll();

		PlayerProperties.g_PlayerLevel = 1;
		// A new game starts at level 1 with 70 coins and no experience.
		PlayerProperties.g_GlobalPoint = 70;
		PlayerProperties.g_LuckyDrawNumber = 0;
		PlayerProperties.g_CurrentLVExp = 0;

		PlayerProperties.g_Present_Cap_One = 0;
		PlayerProperties.g_Present_Cap_Two = 0;
		PlayerProperties.g_Present_Cap_Three = 0;
		PlayerProperties.g_Present_Diving_One = 0;
		PlayerProperties.g_Present_Diving_Two = 0;
		PlayerProperties.g_Present_Diving_Three = 0;
		PlayerProperties.g_Present_PumpkinHead_One = 0;
		PlayerProperties.g_Present_PumpkinHead_Two = 0;
		PlayerProperties.g_Present_PumpkinHead_Three = 0;
		PlayerProperties.g_Present_Mask_One = 0;
		PlayerProperties.g_Present_Mask_Two = 0;
		PlayerProperties.g_Present_Mask_Three = 0;
		PlayerProperties.g_Present_Tie_One = 0;
		PlayerProperties.g_Present_Tie_Two = 0;
		PlayerProperties.g_Present_Tie_Three = 0;

		// Unlike the loader, a reset also puts the volumes back, to 0.5 for effects and 0.2 for
		// music.
		PlayerProperties.g_CurrentAudio_Volume = 0.5f;
		PlayerProperties.g_CurrentBGM_Volume = 0.2f;

		// The first-game flag and every first-time flag go back to true.
		PlayerProperties.g_bFirstGame = true;
		// Coin name as stored by SaveGame with SetString.
		PlayerProperties.g_strCurrentCoin = "0_NormalCoin";
		PlayerProperties.g_isDisAudio = false;
		PlayerProperties.g_isDisBGM = false;

		PlayerProperties.g_bFirstShoot = true;
		PlayerProperties.g_bFirstPresentGot = true;
		PlayerProperties.g_bFirstPresentDrop = true;
		PlayerProperties.g_bFirstKillMonster = true;
		PlayerProperties.g_bFirstLuckyDrop = true;
		PlayerProperties.g_bFirstLevelUp = true;

		PlayerProperties.g_i3Coin_upNum = 0;
		PlayerProperties.g_i5Coin_upNum = 0;
		PlayerProperties.g_i10Coin_upNum = 0;
		PlayerProperties.g_iFireCoin_upNum = 0;
		PlayerProperties.g_iVenomCoin_upNum = 0;
		PlayerProperties.g_iLightCoin_upNum = 0;
		PlayerProperties.g_iDoubleCoin_upNum = 0;
		PlayerProperties.g_iDeadCoin_upNum = 0;
		PlayerProperties.g_iRedGem_upNum = 0;
		PlayerProperties.g_iBlueGem_upNum = 0;
		PlayerProperties.g_iGreenGem_upNum = 0;
		PlayerProperties.g_iBouns_upNum = 0;

		// Weapon damage and weapon experience both start at 0.
		PlayerProperties.g_fWeaponDamage = 0;
		PlayerProperties.g_fWeaponExp = 0;
	}
}
