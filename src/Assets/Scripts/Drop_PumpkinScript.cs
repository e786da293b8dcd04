/*
 * Rolls pumpkin drops. The normal-coin roll picks one whole number between the shared drop minimum
 * and maximum, each with equal chance, and splits it into tens, fives and ones for the drop
 * listener. The general drop roll hands the base calculation the pumpkin probabilities and the
 * three pumpkin present types.
 */
using UnityEngine;

public class Drop_PumpkinScript : Drop_BaseScript {

    protected override void f_DropNormalCoin(int iLevel)
    {
        GlobalMonsterProfScript.InitNormal_DropCoin(false);
        // Each value in the inclusive range gets an equal share. With a minimum of 3 and a maximum
        // of 6 that share is 1/4, so the thresholds climb 0.25, 0.5, 0.75, 1.0.
        float v_NormalDrop = 1.0f / (GlobalMonsterProfScript.g_iDropMax - GlobalMonsterProfScript.g_iDropMin + 1);
        float v_f = UnityEngine.Random.value;
        float v_base = v_NormalDrop;
        for (int i = GlobalMonsterProfScript.g_iDropMin; i <= GlobalMonsterProfScript.g_iDropMax; i++)
        {
            if (v_f < v_base)
            {
                int tensDigit = 0;
                int fiveDigit = 0;
                int oneDigit = 0;
                // Splits the chosen value into coin counts: 17 gives one ten, then 7 gives one
                // five and two ones. Changing the loop variable is harmless because the loop
                // breaks right after.
                if (i >= 10)
                {
                    tensDigit = i / 10;
                    i = i - tensDigit * 10;
                }
                if (i >= 5)
                {
                    fiveDigit = i / 5;
                    i = i - fiveDigit * 5;
                }
                oneDigit = i;
                m_scDropLinstener.DropNormalCoin(oneDigit, fiveDigit, tensDigit);
                break;
            }
            v_base += v_NormalDrop;
        }
    }

    public override void f_DropThing(int iLevel)
    {
            f_DropThingCalculate(GlobalMonsterProfScript.c_DropPumpkin.g_fProNormal_Coin,  // | NormalCoin
                                GlobalMonsterProfScript.c_DropPumpkin.g_fSpecial_Coin,     // | SpecialCoin
                                GlobalMonsterProfScript.c_DropPumpkin.g_fPumpkin10_1,      // | F_1
                                GlobalMonsterProfScript.c_DropPumpkin.g_fPumpkin10_2,      // | F_2
                                GlobalMonsterProfScript.c_DropPumpkin.g_fPumpkin10_3,      // | F_3
                                GlobalMonsterProfScript.c_DropPumpkin.g_fPro500_Coin,      // | 500Coin
                                PresentDirectory_Singeleton.PresentType.Pumpkin_One,
                                PresentDirectory_Singeleton.PresentType.Pumpkin_Two ,
                                PresentDirectory_Singeleton.PresentType.Pumpkin_Three,
                                iLevel);
    }
}
