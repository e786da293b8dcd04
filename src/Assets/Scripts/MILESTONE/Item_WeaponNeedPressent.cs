/// <summary>
/// Defines fixed per-weapon counts, one nested static class per weapon from Weapon_1 to Weapon_9,
/// each holding int constants for Tie, Cap, Diving, Mask or Pumpkin sets. Weapon_1 declares one
/// constant, Weapon_2 two and the rest three each. A kind a weapon omits has no member at all, so
/// reading, say, Weapon_1.g_iCapSetsNum fails to compile rather than yielding zero. Being const,
/// the values are copied into calling code when it is built.
/// </summary>
public static class Item_WeaponNeedPressent
{
	public static class Weapon_1
	{
		public const int g_iTieSetsNum = 1;
	}
	
	public static class Weapon_2
	{
		public const int g_iTieSetsNum = 1;
		public const int g_iCapSetsNum = 1;
	}
	
	
	public static class Weapon_3
	{
		public const int g_iTieSetsNum = 1;
		public const int g_iCapSetsNum = 1;
		public const int g_iDivingSetsNum = 1;
	}
	
	public static class Weapon_4
	{
		public const int g_iCapSetsNum = 2;
		public const int g_iDivingSetsNum = 1;
		public const int g_iMaskSetsNum = 1;
	}
	
	public static class Weapon_5
	{
		public const int g_iCapSetsNum = 2;
		public const int g_iDivingSetsNum = 2;
		public const int g_iMaskSetsNum = 1;
	}
	
	public static class Weapon_6
	{
		public const int g_iCapSetsNum = 3;
		public const int g_iDivingSetsNum = 2;
		public const int g_iMaskSetsNum = 2;
	}
	
	public static class Weapon_7
	{
		public const int g_iDivingSetsNum = 4;
		public const int g_iMaskSetsNum = 3;
		public const int g_iPumpkinSetsNum = 1;
	}
	
	public static class Weapon_8
	{
		public const int g_iTieSetsNum = 6;
		public const int g_iCapSetsNum = 5;
		public const int g_iPumpkinSetsNum = 2;
	}

	public static class Weapon_9
	{
		public const int g_iTieSetsNum = 7;
		public const int g_iMaskSetsNum = 5;
		public const int g_iPumpkinSetsNum = 3;
	}
}
