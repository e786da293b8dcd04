// 道具 id（与 UI_Item_OtherManage_Script.GetItemID 一致）
public static class UpgradePropertyScript
{
	/// <summary>
	/// Each member has an explicit value, 0 to 11, so reordering the list leaves the ids unchanged.
	/// </summary>
	public enum gameProperty
	{
		i3Coin_up = 0,
		i5Coin_up = 1,
		i10Coin_up = 2,
		iDoubleCoin_up = 3,
		iDeadCoin_up = 4,
		iFireCoin_up = 5,
		iLightCoin_up = 6,
		iVenomCoin_up = 7,
		iGreenGem_up = 8,
		iBlueGem_up = 9,
		iRedGem_up = 10,
		iBouns_up = 11,
	}
}
