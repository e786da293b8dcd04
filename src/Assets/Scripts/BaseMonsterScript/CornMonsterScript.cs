/*
 * Corn-type monster whose current and maximum HP both come from
 * GlobalMonsterProfScript.CornNumericalValue.CalculateCurrentHP, at start and on each restore.
 */
using UnityEngine;

public class CornMonsterScript : BaseMonsterScript 
{
    public override void Initialize(Animation animation, GameObject Vistor_Obj, AudioMonsterObserverScript AudioObserver, int NS = 0, int HS = 1, int FS = 2, int SS = 3, int TS = 4, int DS = 5)
    {
        base.Initialize(animation, Vistor_Obj, AudioObserver, NS, HS, FS, SS, TS, DS);
    }
	
	public override void StartFunction()
	{
		base.StartFunction();

        m_CurrentHP = GlobalMonsterProfScript.CornNumericalValue.CalculateCurrentHP();
		m_SumHP = m_CurrentHP;
	}

    public override void UpdateState()
    {
        // The base call must come first, while the flag is still true, so the level and animation
        // reset before the flag is cleared below.
        base.UpdateState();

		if(m_isRestoreHP == true)
		{
            m_CurrentHP = GlobalMonsterProfScript.CornNumericalValue.CalculateCurrentHP();
			m_SumHP = m_CurrentHP;
			m_isRestoreHP = false;
		}
    }
}
