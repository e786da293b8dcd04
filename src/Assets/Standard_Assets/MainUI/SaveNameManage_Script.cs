// 存档用的 PlayerPrefs 键名
public static class SaveNameManage_Script
{
	// 有这个键说明以前存过档
	public const string g_sName_First = "First";

	/// <summary>
	/// Each string is the key under which SaveFileManager_Script writes the value. Renaming one
	/// makes old saves miss that key, so ints then read as 0. Every key must also be unique, or one
	/// value would overwrite another.
	/// </summary>
	public const string g_sName_PlayerLevel = "PlayerLevel";
	public const string g_sName_GlobalPoint = "GlobalPoint";
	public const string g_sName_LuckyDrawNumber = "LuckyDrawNumber";
	public const string g_sName_CurrentLVExp = "CurrentLVExp";

	/// <summary>
	/// Fifteen present keys, five kinds in three grades each. The names follow the PlayerProperties
	/// counters, with PumpkinHead rather than Pumpkin.
	/// </summary>
	public const string g_sName_Present_Cap_One = "Present_Cap_One";
	public const string g_sName_Present_Cap_Two = "Present_Cap_Two";
	public const string g_sName_Present_Cap_Three = "Present_Cap_Three";
	public const string g_sName_Present_Diving_One = "Present_Diving_One";
	public const string g_sName_Present_Diving_Two = "Present_Diving_Two";
	public const string g_sName_Present_Diving_Three = "Present_Diving_Three";
	public const string g_sName_Present_PumpkinHead_One = "Present_PumpkinHead_One";
	public const string g_sName_Present_PumpkinHead_Two = "Present_PumpkinHead_Two";
	public const string g_sName_Present_PumpkinHead_Three = "Present_PumpkinHead_Three";
	public const string g_sName_Present_Mask_One = "Present_Mask_One";
	public const string g_sName_Present_Mask_Two = "Present_Mask_Two";
	public const string g_sName_Present_Mask_Three = "Present_Mask_Three";
	public const string g_sName_Present_Tie_One = "Present_Tie_One";
	public const string g_sName_Present_Tie_Two = "Present_Tie_Two";
	public const string g_sName_Present_Tie_Three = "Present_Tie_Three";

	// 音量和静音
	public const string g_sName_CurrentAudio_Volume = "CurrentAudio_Volume";
	/// <summary>
	/// SaveGame writes these four keys, but LoadSaveWithoutMusic skips them. A DeleteAll in
	/// ResetSave removes them like the rest.
	/// </summary>
	public const string g_sName_CurrentBGM_Volume = "CurrentBGM_Volume";
	public const string g_sName_isDisAudio = "isDisAudio";
	public const string g_sName_isDisBGM = "isDisBGM";

	/// <summary>
	/// Stored as an int, 1 or 0, not as a bool.
	/// </summary>
	public const string g_sName_bFirstGame = "bFirstGame";
	/// <summary>
	/// Holds a string such as "0_NormalCoin", the value ResetSave gives.
	/// </summary>
	public const string g_sName_strCurrentCoin = "strCurrentCoin";

	/// <summary>
	/// Six first-time flags, each stored as 1 or 0.
	/// </summary>
	public const string g_sName_bFirstShoot = "bFirstShoot";
	public const string g_sName_bFirstPresentGot = "bFirstPresentGot";
	public const string g_sName_bFirstPresentDrop = "bFirstPresentDrop";
	public const string g_sName_bFirstKillMonster = "bFirstKillMonster";
	public const string g_sName_bFirstLuckyDrop = "bFirstLuckyDrop";
	public const string g_sName_bFirstLevelUp = "bFirstLevelUp";

	/// <summary>
	/// Twelve upgrade-count keys, one for each upNum field that SaveGame and LoadSaveWithoutMusic
	/// handle.
	/// </summary>
	public const string g_sName_i3Coin_upNum = "i3Coin_upNum";
	public const string g_sName_i5Coin_upNum = "i5Coin_upNum";
	public const string g_sName_i10Coin_upNum = "i10Coin_upNum";
	public const string g_sName_iFireCoin_upNum = "iFireCoin_upNum";
	public const string g_sName_iVenomCoin_upNum = "iVenomCoin_upNum";
	public const string g_sName_iLightCoin_upNum = "iLightCoin_upNum";
	public const string g_sName_iDoubleCoin_upNum = "iDoubleCoin_upNum";
	public const string g_sName_iDeadCoin_upNum = "iDeadCoin_upNum";
	public const string g_sName_iRedGem_upNum = "iRedGem_upNum";
	public const string g_sName_iBlueGem_upNum = "iBlueGem_upNum";
	public const string g_sName_iGreenGem_upNum = "iGreenGem_upNum";
	public const string g_sName_iBouns_upNum = "iBouns_upNum";

	/// <summary>
	/// Written with SetFloat and read with GetFloat.
	/// </summary>
	public const string g_sName_fWeaponDamage = "fWeaponDamage";
	public const string g_sName_fWeaponExp = "fWeaponExp";
}
