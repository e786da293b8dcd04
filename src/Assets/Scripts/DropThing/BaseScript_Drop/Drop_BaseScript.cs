/*
 * Decides what a defeated monster drops and passes the result to the DropSomethingListenerScript
 * on the drop object, so f_Initialize must run before any drop call. f_DropThing rolls once to
 * pick one of four drop schemes. f_DropThingCalculate rolls again across that scheme's six
 * cumulative probabilities. Normal coins take a third roll for the amount, which is split into
 * tens, fives and ones. A roll past every band drops nothing.
 */
using System;
using UnityEngine;

// 制定掉落规则
public class Drop_BaseScript 
{
    protected GameObject m_DropObject;                      // 掉落物体

    protected DropSomethingListenerScript m_scDropLinstener;// 掉落物体监听脚本


    // 初始化掉落物体脚本
    public virtual void f_Initialize(GameObject DropObject)
    {
        m_DropObject = DropObject;
        // GetComponent returns null if the component is missing, and every later drop call would
        // then throw NullReferenceException.
        m_scDropLinstener = m_DropObject.GetComponent<DropSomethingListenerScript>();
    }

    //显示掉落资源
    protected virtual void f_DropNormalCoin(int iLevel)
    {
        GlobalMonsterProfScript.InitNormal_DropCoin(true);
        // Each count from g_iDropMin to g_iDropMax gets an equal share. For example, min 3 and max
        // 12 give 10 counts of 0.1 each; the integer difference is taken before the float
        // division.
        float fProDointData = 1f / ((GlobalMonsterProfScript.g_iDropMax - GlobalMonsterProfScript.g_iDropMin) + 1); 

        float fTmpData = UnityEngine.Random.value;        
        float tmpPro = fProDointData;

		// The bands are cumulative, so count i wins when the roll falls in its slice. Random.value
		// can return exactly 1, and float rounding can leave the last band just under 1, so such a
		// roll drops no coins.
		for(int i = GlobalMonsterProfScript.g_iDropMin; i <= GlobalMonsterProfScript.g_iDropMax; i++)
		{
            if (fTmpData < tmpPro)
            {
                int iTen = 0;
                int iOne = 0;
				int iFive = 0;
				// 十位
				if(i >= 10)
				{
					iTen = i / 10;
					i -= iTen * 10;
				}
				// 五的个数
				if(i >= 5)
				{
					iFive = i / 5;
					i -= iFive * 5;
				}
				// 个位
				iOne = i;
				m_scDropLinstener.DropNormalCoin(iOne, iFive, iTen);
                break;
            }
            tmpPro += fProDointData;
		}
    }

    protected virtual void f_DropSpecialCoin()
    {
        float fTmpData = UnityEngine.Random.value;
        // An even split between double and dead coins; a roll of exactly 1 fails both tests and
        // drops neither.
        if(fTmpData < 0.5f)
        {
            m_scDropLinstener.DropDoubleCoin();
        }
        else if(fTmpData < 1)
        {
            m_scDropLinstener.DropDeadCoin();
        }     
    }

    protected virtual void f_Drop500Coin()
    {
        m_scDropLinstener.Drop500Coin();
    }

    protected virtual void f_DropPresent(PresentDirectory_Singeleton.PresentType presentype)
    {
        m_scDropLinstener.DropPresent(presentype);
    }

    // 掉落物品计算
    protected virtual void f_DropThingCalculate(float fProNormal_Coin,float fProSpecial_Coin,float fProPresent_1,float fProPresent_2,float fProPresnet_3,float fPro500_Coin,
        PresentDirectory_Singeleton.PresentType ePresentType_1,PresentDirectory_Singeleton.PresentType ePresentType_2,PresentDirectory_Singeleton.PresentType ePresentType_3,int iLevel)
    {
        // One roll is checked against running sums in a fixed order: normal coin, special coin,
        // presents 1 to 3, then 500 coins. Example: normal 0.5 and special 0.2 send a roll of 0.6
        // to the special coin. If the six probabilities add up to less than 1, the rest drops
        // nothing. iLevel is only passed on to f_DropNormalCoin.
        float fTmpData = UnityEngine.Random.value;
        float tmpPro = fProNormal_Coin;
        if (fTmpData < tmpPro)
        {
            f_DropNormalCoin(iLevel);
            return;
        }

        tmpPro += fProSpecial_Coin;
        if (fTmpData < tmpPro)
        {
            f_DropSpecialCoin();
            return;
        }

        tmpPro += fProPresent_1;
        if (fTmpData < tmpPro)
        {
            f_DropPresent(ePresentType_1);
            return;
        }

        tmpPro += fProPresent_2;
        if (fTmpData < tmpPro)
        {
            f_DropPresent(ePresentType_2);
            return;
        }

        tmpPro += fProPresnet_3;
        if (fTmpData < tmpPro)
        {
            f_DropPresent(ePresentType_3);
            return;
        }

        tmpPro += fPro500_Coin;
        if (fTmpData < tmpPro)
        {
            f_Drop500Coin();
        }
    }

    public virtual void f_DropThing(int iLevel)
    {
        //玩家掉落一件潜水设备概率
        float fTmpData =  UnityEngine.Random.value;  
		// Every scheme band has the same width, g_DropNum. With 0.2 the bands are diving [0,0.2),
		// cap [0.2,0.4), mask [0.4,0.6) and tie [0.6,0.8), and rolls of 0.8 or more drop nothing.
		// Above 0.25 the four bands cover every roll.
		float fTmpPro = GlobalMonsterProfScript.g_DropNum;
		
		float Pro = fTmpPro;
		if(fTmpData < Pro)
		{
			f_DropThingCalculate(GlobalMonsterProfScript.c_DropSchme_1.g_fProNormal_Coin,
                GlobalMonsterProfScript.c_DropSchme_1.g_fSpecial_Coin,
                GlobalMonsterProfScript.c_DropSchme_1.g_fDiving20_1,
                GlobalMonsterProfScript.c_DropSchme_1.g_fDiving20_2,
                GlobalMonsterProfScript.c_DropSchme_1.g_fDiving20_3,
                GlobalMonsterProfScript.c_DropSchme_1.g_fPro500_Coin,
                PresentDirectory_Singeleton.PresentType.Diving_One,
                PresentDirectory_Singeleton.PresentType.Diving_Two,
                PresentDirectory_Singeleton.PresentType.Diving_Three,
                iLevel);
			return;
		}
		
		Pro += fTmpPro;
		if(fTmpData < Pro)
		{
			f_DropThingCalculate(GlobalMonsterProfScript.c_DropSchme_2.g_fProNormal_Coin,
                GlobalMonsterProfScript.c_DropSchme_2.g_fSpecial_Coin,
                GlobalMonsterProfScript.c_DropSchme_2.g_fCap30_1,
                GlobalMonsterProfScript.c_DropSchme_2.g_fCap30_2,
                GlobalMonsterProfScript.c_DropSchme_2.g_fCap30_3,
                GlobalMonsterProfScript.c_DropSchme_2.g_fPro500_Coin,
                PresentDirectory_Singeleton.PresentType.Cap_One,
                PresentDirectory_Singeleton.PresentType.Cap_Two,
                PresentDirectory_Singeleton.PresentType.Cap_Three,
                iLevel);
			return;
		}
		
		Pro += fTmpPro;
		if(fTmpData < Pro)
		{
			f_DropThingCalculate(GlobalMonsterProfScript.c_DropSchme_3.g_fProNormal_Coin,
                GlobalMonsterProfScript.c_DropSchme_3.g_fSpecial_Coin,
                GlobalMonsterProfScript.c_DropSchme_3.g_fMask40_1,
                GlobalMonsterProfScript.c_DropSchme_3.g_fMask40_2,
                GlobalMonsterProfScript.c_DropSchme_3.g_fMask40_3,
                GlobalMonsterProfScript.c_DropSchme_3.g_fPro500_Coin,
                PresentDirectory_Singeleton.PresentType.Mask_One,
                PresentDirectory_Singeleton.PresentType.Mask_Two,
                PresentDirectory_Singeleton.PresentType.Mask_Three,
                iLevel);
			return;
		}
		
		Pro += fTmpPro;
		if(fTmpData < Pro)
		{
			f_DropThingCalculate(GlobalMonsterProfScript.c_DropSchme_4.g_fProNormal_Coin,
                GlobalMonsterProfScript.c_DropSchme_4.g_fSpecial_Coin,
                GlobalMonsterProfScript.c_DropSchme_4.g_fTie50_1,
                GlobalMonsterProfScript.c_DropSchme_4.g_fTie50_2,
                GlobalMonsterProfScript.c_DropSchme_4.g_fTie50_3,
                GlobalMonsterProfScript.c_DropSchme_4.g_fPro500_Coin,
                PresentDirectory_Singeleton.PresentType.Tie_One,
                PresentDirectory_Singeleton.PresentType.Tie_Two,
                PresentDirectory_Singeleton.PresentType.Tie_Three,
                iLevel);
			return;
		}		
    }

    /// <summary>
    /// Drops a Cap_One present at once, skipping every roll.
    /// </summary>
    public virtual void DropTest()
    {
        m_scDropLinstener.DropPresent(PresentDirectory_Singeleton.PresentType.Cap_One);
    }
}
