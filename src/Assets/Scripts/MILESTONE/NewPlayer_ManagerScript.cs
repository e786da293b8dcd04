/*
 * A static list of eFirstGame_Type values, shared program-wide, starting empty.
 */
using System.Collections.Generic;

// 新手提示：记下第一次发生的事
public static class NewPlayer_ManagerScript
{
	public enum eFirstGame_Type
	{
		FirstLuckyDrop,
		FirstLevelUp,
		FirstKillMonster,
		FirstPresentDrop,
	}

	public static List<eFirstGame_Type> m_listNewPlayer = new List<eFirstGame_Type>();
}
