/*
 * Holds the monster tuning numbers: drop and appearance chances, animation HP thresholds,
 * per-level coin drop ranges and one HP formula per monster kind. Each HP formula is level × k + c
 * + (level − 1) / 10, and the last term is integer division done before the float cast, so it adds
 * 1 per full ten levels. InitNormal_DropCoin overwrites the shared g_iDropMin and g_iDropMax
 * statics from PlayerProperties.g_PlayerLevel, so it has to run after the level is set and before
 * those fields are read. Each nested drop table lists chances for one scheme that add up to 1.
 */
using UnityEngine;

public static class GlobalMonsterProfScript
{
    /// <summary>
    /// 成为双倍伤害概率
    /// </summary>
    public const float g_DoubleCoinNumericalValue = 0.5f;
    /// <summary>
    /// 怪物死亡掉落金币概率
    /// </summary>
    public const float g_DeadCoinNumberValue = 0.5f;
    /// <summary>
    /// 怪物死亡掉落道具概率
    /// </summary>
    public const float g_DropPresentPro = 0.35f;

    public const float g_DropNum = 0.25f;

    /// <summary>
    /// Equals the number of c_DropSchme tables below (1 to 4).
    /// </summary>
    public const int g_iDropSchemeCount = 4;

    /// <summary>
    /// 怪物掉金币最小值
    /// </summary>
    public static int g_iDropMin = 0;
    /// <summary>
    /// 怪物掉金币最大值
    /// </summary>
    public static int g_iDropMax = 0;

    /// <summary>
    /// 怪物血量换图片区间值
    /// </summary>
    public static float g_FirstAni_HP = 0.7f; // 70% 时动画
    public static float g_SecondAni_HP = 0.4f;
    public static float g_ThirdAni_HP = 0.1f;

    /// <summary>
    /// bNormal picks between the level-banded range and a steeper range that starts at 5 to 6 coins
    /// even at level 1.
    /// </summary>
    public static void InitNormal_DropCoin(bool bNormal)
    {
        if (bNormal)
        {
            // Levels up to 2 give 1 to 3 coins and levels 3 to 7 give 3 to 5, so the range always
            // spans two or three coins.
            if (PlayerProperties.g_PlayerLevel <= 2)
            {
                g_iDropMin = 1;
                g_iDropMax = 3;
            }
            else if (PlayerProperties.g_PlayerLevel <= 7)
            {
                g_iDropMin = 3;
                g_iDropMax = 5;
            }
            else // if >= 8
            {
                // Integer division widens the range by 1 every five levels: level 8 to 12 gives 5
                // to 6, level 13 gives 6 to 7, level 18 gives 7 to 8.
                g_iDropMin = 5 + (PlayerProperties.g_PlayerLevel - 8) / 5;
                g_iDropMax = 6 + (PlayerProperties.g_PlayerLevel - 8) / 5;
            }
        }
        else
        {
            // Same steps counted from level 1: levels 1 to 5 give 5 to 6, level 6 gives 6 to 7.
            g_iDropMin = 5 + (PlayerProperties.g_PlayerLevel - 1) / 5;
            g_iDropMax = 6 + (PlayerProperties.g_PlayerLevel - 1) / 5;
        }
    }
	
	//玉米
    public static class CornNumericalValue
    {
        /// <summary>
        /// The eight g_AppearPro values (0.15, 0.11, 0.11, 0.05, 0.15, 0.15, 0.13, 0.15) add up to
        /// exactly 1.
        /// </summary>
        public const float g_AppearPro = 0.15f;
        public static float CalculateCurrentHP()
        {
            // Level 1 gives 1.2 + 1 + 0 = 2.2 HP; level 11 gives 13.2 + 1 + 1 = 15.2.
            return PlayerProperties.g_PlayerLevel * 1.2f + 1f + (float)((PlayerProperties.g_PlayerLevel - 1) / 10);
        }
    }
    //蘑菇
    public static class MushroomNumericalValue
    {
        public const float g_AppearPro = 0.11f;
        public static float CalculateCurrentHP()
        {
            return PlayerProperties.g_PlayerLevel * 1.3f + 1f + (float)((PlayerProperties.g_PlayerLevel - 1) / 10);
        }
    }
    //土豆
    public static class PotatoNumericalValue
    {
        public const float g_AppearPro = 0.11f;
        public static float CalculateCurrentHP()
        {
            return PlayerProperties.g_PlayerLevel * 1.4f + 1f + (float)((PlayerProperties.g_PlayerLevel - 1) / 10);
        }
    }
    //南瓜
    public static class PumpkinNumericalValue
    {
        public const float g_AppearPro = 0.05f;
        public static float CalculateCurrentHP()
        {
            // Pumpkin has the largest base, 4 instead of 1, so level 1 gives 1.5 + 4 + 0 = 5.5 HP.
            return PlayerProperties.g_PlayerLevel * 1.5f + 4f + (float)((PlayerProperties.g_PlayerLevel - 1) / 10);
        }
    }
    //红萝卜
    public static class RedishNumericalValue
    {
        public const float g_AppearPro = 0.15f;
        public static float CalculateCurrentHP()
        {
            return PlayerProperties.g_PlayerLevel * 1.1f + 1f + (float)((PlayerProperties.g_PlayerLevel - 1) / 10);
        }
    }
    //茄子
    public static class EggplantNumericalValue
    {
        public const float g_AppearPro = 0.15f;
        public static float CalculateCurrentHP()
        {
            // Same formula as corn and tomato, so these three kinds always have equal HP at a
            // given level.
            return PlayerProperties.g_PlayerLevel * 1.2f + 1f + (float)((PlayerProperties.g_PlayerLevel - 1) / 10);
        }
    }
    //洋葱
    public static class OnionNumericalValue
    {
        public const float g_AppearPro = 0.13f;
        public static float CalculateCurrentHP()
        {
            return PlayerProperties.g_PlayerLevel * 1.3f + 1f + (float)((PlayerProperties.g_PlayerLevel - 1) / 10);
        }
    }
    //番茄
    public static class TomatoNumericalValue
    {
        public const float g_AppearPro = 0.15f;
        public static float CalculateCurrentHP()
        {
            return PlayerProperties.g_PlayerLevel * 1.2f + 1f + (float)((PlayerProperties.g_PlayerLevel - 1) / 10);
        }
    }
	
    public static class LevelMapToGold
    {
        public const int g_level_one = 10;
        public const int g_level_two = 20;
        public const int g_level_three = 40;
        public const int g_level_four = 60;
        public const int g_level_five = 80;
        public const int g_level_six = 100;
    }
    
	//南瓜
    public static class c_DropPumpkin
    {
        /// <summary>
        /// 0.01 × 3 + 0.07 + 0.895 + 0.005 = 1, so the six outcomes cover every drop.
        /// </summary>
        public const float g_fPumpkin10_1 = 0.01f;       // | 掉率   Defender
        public const float g_fPumpkin10_2 = 0.01f;       // | 掉率   Attacker
        public const float g_fPumpkin10_3 = 0.01f;       // | 掉率   Hunter
        public const float g_fSpecial_Coin = 0.07f;      // | 掉率   Spec
        public const float g_fProNormal_Coin = 0.895f;    // | 掉率   N
        public const float g_fPro500_Coin = 0.005f;      // | 掉率   DD
    }
	
    public static class c_DropSchme_1
    {
        /// <summary>
        /// Across schemes 1 to 4 each of the three item chances rises 0.02, 0.03, 0.04, 0.05 while
        /// the normal-coin share falls, keeping every table's sum at 1.
        /// </summary>
        public const float g_fDiving20_1 = 0.02f;
        public const float g_fDiving20_2 = 0.02f;
        public const float g_fDiving20_3 = 0.02f;
        public const float g_fSpecial_Coin = 0.05f;      // | 掉率   Spec
        public const float g_fProNormal_Coin = 0.889f;    // | 掉率   N
        public const float g_fPro500_Coin = 0.001f;      // | 掉率   DD
    }


    public static class c_DropSchme_2
    {
        public const float g_fCap30_1 = 0.03f;
        public const float g_fCap30_2 = 0.03f;
        public const float g_fCap30_3 = 0.03f;
        public const float g_fSpecial_Coin = 0.05f;      // | 掉率   Spec
        public const float g_fProNormal_Coin = 0.858f;    // | 掉率   N
        public const float g_fPro500_Coin = 0.002f;      // | 掉率   DD
    }

    public static class c_DropSchme_3
    {
        public const float g_fMask40_1 = 0.04f;
        public const float g_fMask40_2 = 0.04f;
        public const float g_fMask40_3 = 0.04f;
        public const float g_fSpecial_Coin = 0.05f;      // | 掉率   Spec
        public const float g_fProNormal_Coin = 0.828f;    // | 掉率   N
        public const float g_fPro500_Coin = 0.002f;      // | 掉率   DD
    }

    public static class c_DropSchme_4
    {
        public const float g_fTie50_1 = 0.05f;
        public const float g_fTie50_2 = 0.05f;
        public const float g_fTie50_3 = 0.05f;
        public const float g_fSpecial_Coin = 0.05f;      // | 掉率   Spec
        public const float g_fProNormal_Coin = 0.797f;    // | 掉率   N
        public const float g_fPro500_Coin = 0.003f;      // | 掉率   DD
    }

}
