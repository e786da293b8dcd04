/*
 * Tracks a monster's hit points and drives its Animation through six states, each an index into
 * the animation's clip list: normal, hit, three damage stages and death. Initialize must run
 * first: it copies the clips into an array, adds an end event named "HitMonster" to the hit clip
 * and one named "DestoryMonster" to the death clip, and starts the normal clip. CollisionFunction
 * subtracts damage and plays the hit or death clip. HitMonster then picks a stage clip from the
 * fraction of HP left. Subclasses supply the HP values, and UpdateState returns the monster to
 * normal while m_isRestoreHP is set.
 */
using UnityEngine;

//怪物状态
//1. 未受到攻击（正常状态）
//2. 受到攻击  （受击状态）
//3. 第一导动画  （第一状态）
//4. 第二导动画  （第二状态）
//5. 第三导动画  （第三状态）
//6. 死亡状态      （死亡状态）

public class BaseMonsterScript 
{
    /// <summary>
    /// Indices into m_AnimationClip, set by Initialize; the defaults 0 to 5 follow the order of the
    /// state list above.
    /// </summary>
    protected int m_Normal_State;
    protected int m_Hit_State;
    protected int m_First_State;
    protected int m_Second_State;
    protected int m_Third_State;
    protected int m_Dead_State;

    public float m_CurrentHP;
    protected float m_SumHP;
	/// <summary>
	/// The initializer reads the player level once, at construction; UpdateState reads it again on
	/// each restore.
	/// </summary>
	public int m_iLevel  = PlayerProperties.g_PlayerLevel;
    protected GameObject m_Vistor_Obj;
    private Animation m_Animation;
    private AnimationClip[] m_AnimationClip;
    private AnimationClip m_CurrentAnimationClip;
	/// <summary>
	/// Starts true so the first UpdateState resets the monster; DestoryMonster sets it again for
	/// the next restore.
	/// </summary>
	public bool m_isRestoreHP = true;
    public bool m_isDead = false;
    protected AudioMonsterObserverScript m_AudioObserver;
	
    public virtual void Initialize(Animation animation,GameObject Vistor_Obj,AudioMonsterObserverScript AudioObserver,int NS = 0,int HS = 1,int FS = 2,int SS = 3,int TS = 4,int DS = 5)
    {
        m_Normal_State = NS;
        m_Hit_State = HS;
        m_First_State = FS;
        m_Second_State = SS;
        m_Third_State = TS;
		m_Dead_State = DS;
        m_Animation = animation;
        m_Vistor_Obj = Vistor_Obj;
        m_AudioObserver = AudioObserver;

        // One pass counts the states to size the array, and a second pass fills it in the same
        // enumeration order, so every state index means a position in that order.
        int iNum = 0;
        foreach(AnimationState item in m_Animation)
        {
            iNum++;
        }

        m_AnimationClip = new AnimationClip[iNum];

        iNum = 0;
        foreach(AnimationState item in m_Animation)
        {
            m_AnimationClip[iNum] = item.clip;
            iNum++;
        }

        // Each event time equals the clip length, so it fires on the clip's last frame. The
        // animation must hold more clips than the largest state index, or this indexing throws.
        AnimationEvent tmpAnimationEvent = new AnimationEvent();
        tmpAnimationEvent.functionName = "DestoryMonster";
        tmpAnimationEvent.time = m_AnimationClip[m_Dead_State].length;
        m_AnimationClip[m_Dead_State].AddEvent(tmpAnimationEvent);

        AnimationEvent tmpAnimationEvent_One = new AnimationEvent();
        tmpAnimationEvent_One.functionName = "HitMonster";
        tmpAnimationEvent_One.time = m_AnimationClip[m_Hit_State].length ;
        m_AnimationClip[m_Hit_State].AddEvent(tmpAnimationEvent_One);

        m_Animation.Play((m_AnimationClip[m_Normal_State].name));
        m_CurrentAnimationClip = m_AnimationClip[m_Normal_State];
    }

    public virtual void DestoryMonster()
    {
		//如果是正式版本，则怪物死亡时，记住死亡动画播放完毕
		m_isRestoreHP = true;
    }

    /// <summary>
    /// The checks run from the third threshold up to the first, so they assume g_ThirdAni_HP &lt;
    /// g_SecondAni_HP &lt; g_FirstAni_HP. Example with m_SumHP 200 and thresholds 0.25/0.5/0.75: HP
    /// 90 is not below 50 but is below 100, so the second-stage clip plays.
    /// </summary>
    public virtual void HitMonster()
    {
        if (m_CurrentHP <= 0)
        {
            m_Animation.Play(m_AnimationClip[m_Dead_State].name);
            m_CurrentAnimationClip = m_AnimationClip[m_Dead_State];
        }
        else
        {
            if (m_CurrentHP < m_SumHP * GlobalMonsterProfScript.g_ThirdAni_HP)
            {
                m_Animation.Play(m_AnimationClip[m_Third_State].name);
                m_CurrentAnimationClip = m_AnimationClip[m_Third_State];
            }
            else if (m_CurrentHP < m_SumHP * GlobalMonsterProfScript.g_SecondAni_HP)
            {
                m_Animation.Play(m_AnimationClip[m_Second_State].name);
                m_CurrentAnimationClip = m_AnimationClip[m_Second_State];
            }
            else if (m_CurrentHP < m_SumHP * GlobalMonsterProfScript.g_FirstAni_HP)
            {
                m_Animation.Play(m_AnimationClip[m_First_State].name);
                m_CurrentAnimationClip = m_AnimationClip[m_First_State];
            }
            else
            {
                m_Animation.Play(m_AnimationClip[m_Normal_State].name);
                m_CurrentAnimationClip = m_AnimationClip[m_Normal_State];
            }
        }
    }
	/// <summary>
	/// Damage is subtracted before the test, so HP can go negative. The hit clip and hit audio are
	/// skipped while the hit clip is current, so repeated hits during it only lower HP. The death
	/// branch has no such check and replays the death clip and audio on each lethal call.
	/// </summary>
	public virtual void CollisionFunction(float Damage)
    {
        m_CurrentHP -= Damage;
		if (m_CurrentHP  > 0)
        {
            if (m_CurrentAnimationClip.name != m_AnimationClip[m_Hit_State].name)
            {
                m_Animation.Play((m_AnimationClip[m_Hit_State].name));
                m_CurrentAnimationClip = m_AnimationClip[m_Hit_State];

                m_AudioObserver.ApplayHitAudio();
            }
        }
		else 
		{
			m_isDead = true;//添加此变量是为了排除与此同时产生的多余的死亡动画
            m_Animation.Play((m_AnimationClip[m_Dead_State].name));
            m_CurrentAnimationClip = m_AnimationClip[m_Dead_State];

            m_AudioObserver.ApplayDeadAudio();
		}
    }

    public virtual float getSumHp()
    {
        return m_SumHP;
    }

    /// <summary>
    /// Uses a strict &gt;, so HP exactly equal to m_SumHP * g_FirstAni_HP returns false, while
    /// HitMonster plays the normal clip at that value.
    /// </summary>
    public virtual bool isNormalState()
    {
        if (m_CurrentHP > m_SumHP * GlobalMonsterProfScript.g_FirstAni_HP)
        {
            return true;
        }
        return false;
    }

    public virtual void UpdateState()
    {
		// Does not clear the flag itself; a subclass must clear it after refilling HP, as
		// CornMonsterScript does, or the normal clip restarts on every call.
		if(m_isRestoreHP == true)
		{
			m_iLevel = PlayerProperties.g_PlayerLevel;
			m_CurrentAnimationClip = m_AnimationClip[m_Normal_State];
			m_Animation.Play(m_AnimationClip[m_Normal_State].name);			
		}
    }
	
	/// <summary>
	/// Empty hook; subclasses set their starting HP here.
	/// </summary>
	public virtual void StartFunction()
	{}
}
