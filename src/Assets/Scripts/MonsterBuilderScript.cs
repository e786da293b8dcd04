/*
 * Drives one monster object. Awake picks a behaviour object by the object's tag and wires up audio
 * and the child script, Start and f_MonsterHP reset the monster's state, and Update forwards to
 * that behaviour every frame. ApplyDamage turns the current attack flags into a damage value. The
 * current HP is copied into m_CurrentHp after each call that can change it. f_InitializeDropMap
 * must run before the monster dies, because DestoryMonster uses the drop script it creates and
 * then returns the object to the pool in GlobalMonsterStackScript.
 */
using UnityEngine;

public class MonsterBuilderScript : MonoBehaviour {

    public int m_NormalState_Index = 0;
    public int m_HitState_Index = 1;
    public int m_FirstState_Index = 2;
    public int m_SecondState_Index = 3;
    public int m_ThirdState_Index = 4;

    public int m_DeadState_Index = 5;

    public GameObject m_Child = null;

    public Animation m_Animation = null;

    public AudioClip m_Hit_One = null;
    public AudioClip m_Hit_Two = null;

    public AudioClip m_Pumpkin_Largue_One = null;
    public AudioClip m_Pumpkin_Largue_Two = null;

    public AudioClip m_Dead_Audio = null;


    private BaseMonsterScript m_MonsterScript = null;
    private Drop_BaseScript m_DropBaseScript = null;

    private AudioMonsterObserverScript m_Audio_Observer = null;

    public bool m_bFireAttack = false;

    public bool m_bLightAttack = false;

    public bool m_bVenomAttack = false;

    private MonsterChildScript m_scChild = null;

    public bool m_bDoubleDamage = false;

    public float m_CurrentHp = 0f;
    public float m_SumHp = 0f;

               
    /// <summary>
    /// The object's tag must be one of the eight monster tags, and pumpkins also get the two extra
    /// audio clips. The audio observer is built first because the monster script receives it.
    /// </summary>
    private void Initialize()
    {
        // 初期化 音声監視
        m_Audio_Observer = new AudioMonsterObserverScript();
        m_Audio_Observer.Initialize(this.gameObject);
        m_Audio_Observer.InitializeHitAudio(m_Hit_One, m_Hit_Two, m_Dead_Audio);
        m_scChild = m_Child.GetComponent<MonsterChildScript>();
        switch (this.gameObject.tag)
        {
            case "CornTag":
                {
                    m_MonsterScript = new CornMonsterScript();
                    break;
                }
            case "EggplantTag":
                {
                    m_MonsterScript = new EggplantMonsterScript();
                    break;
                }
            case "MushroomTag":
                {
                    m_MonsterScript = new MushroomMonsterScript();
                    break;
                }
            case "OnionTag":
                {
                    m_MonsterScript = new OnionMonsterScript();
                    break;
                }
            case "PotatoTag":
                {
                    m_MonsterScript = new PotatoMonsterScript();
                    break;
                }
            case "PumpkinTag":
                {
                    m_MonsterScript = new PumpkinMonsterScript();
                    m_Audio_Observer.InitializePumpkinLargue(m_Pumpkin_Largue_One, m_Pumpkin_Largue_Two);
                    break;
                }
            case "RedishTag":
                {
                    m_MonsterScript = new RedishMonsterScript();
                    break;
                }
            case "TomatoTag":
                {
                    m_MonsterScript = new TomatoMonsterScript();
                    break;
                }
            default:
                {
                    Debug.Log("Error,swtich case the Monster Tag failed!");
                    break;
                }
        }

        m_MonsterScript.Initialize(m_Animation, this.gameObject, m_Audio_Observer, m_NormalState_Index, m_HitState_Index, m_FirstState_Index, m_SecondState_Index, m_ThirdState_Index, m_DeadState_Index);
    }

    /// <summary>
    /// Unity calls Start only once per component, so this lets a pooled monster rerun its start-up
    /// and refresh the cached HP when it is reused.
    /// </summary>
    public void f_MonsterHP()
    {
        Start();
    }
               
    private void Start()
    {
        m_MonsterScript.StartFunction();

        m_CurrentHp = m_MonsterScript.m_CurrentHP;
    }

    #region private

    /// <summary>
    /// Pumpkins get the pumpkin drop rules; every other monster uses the base drop rules.
    /// </summary>
    public void f_InitializeDropMap(GameObject o_dropObject)
    {
        if (this.gameObject.tag == "PumpkinTag")
        {
            m_DropBaseScript = new Drop_PumpkinScript();
            m_DropBaseScript.f_Initialize(o_dropObject);
        }
        else
        {
            m_DropBaseScript = new Drop_BaseScript();
            m_DropBaseScript.f_Initialize(o_dropObject);
        }
    }



    void Awake()
    {
        Initialize();
    }

    public bool isDead()
    {
        return m_MonsterScript.m_isDead;
    }

    public void SetDead(bool isDead)
    {
        m_MonsterScript.m_isDead = isDead;
    }

    /// <summary>
    /// The cached HP is copied straight after the flag is set, so it holds the monster script's HP
    /// at that moment.
    /// </summary>
    public void SetIsRestoreHp(bool isRestored)
    {
        m_MonsterScript.m_isRestoreHP = isRestored;
        m_CurrentHp = m_MonsterScript.m_CurrentHP;
    }

    public float getSumHp()
    {
        return m_MonsterScript.getSumHp();
    }

    //受伤害，受暴击，判断血量区间，切换animation
    public void ApplyDamage()
    {
        // Flags are checked in priority order: fire, then light, then venom. Fire stays set across
        // hits, while light counts for one hit only. A venom hit deals nothing itself but sets
        // double damage, which nothing in this class resets, so later hits count twice: with
        // g_CoinDamage 10, a plain hit then does 20 and a light hit 40.
        float coinDamage = 0f;
        if (m_bFireAttack)      // 操蛋，金币没有走子物体，火焰变成金币不消失
        {
            coinDamage = GlobalVariableScript.g_CoinDamage;  //* 1 fire
        }
        else if (m_bLightAttack)
        {
            coinDamage = GlobalVariableScript.g_CoinDamage * 2; // * 2 light
            m_bLightAttack = false;
        }
        else if (m_bVenomAttack)
        {
            coinDamage = 0;
            m_bVenomAttack = false;
            m_bDoubleDamage = true;
        }
        else
            coinDamage = GlobalVariableScript.g_CoinDamage;

        if (m_bDoubleDamage)
        {
            coinDamage *= 2;        //  venom damage double

        }

        m_MonsterScript.CollisionFunction(coinDamage);

        m_CurrentHp = m_MonsterScript.m_CurrentHP;
    }

    /// <summary>
    /// 怪物死亡效果 MonsterScript
    /// </summary>
    private void DestoryMonster()
    {
        // The order matters: the monster script handles death, the venom on the child is removed,
        // and items drop for the monster's level, all before Push deactivates and parks the
        // object.
        m_MonsterScript.DestoryMonster();
        m_scChild.DestoryVenom();
        m_DropBaseScript.f_DropThing(m_MonsterScript.m_iLevel);
        {
            // The first kill is reported to the new-player list only once, because the flag is
            // cleared right after.
            if (PlayerProperties.g_bFirstKillMonster)
            {
                NewPlayer_ManagerScript.m_listNewPlayer.Add(NewPlayer_ManagerScript.eFirstGame_Type.FirstKillMonster);
                PlayerProperties.g_bFirstKillMonster = false;
            }
        }
        GlobalMonsterStackScript.Push(this.gameObject);
    }

    private void HitMonster()
    {
        m_MonsterScript.HitMonster();
    }
    #endregion

    public float CurrentHpPresent()
    {
        // Gives the HP fraction from the cached value: 30 of 120 gives 0.25. A total of 0 gives a
        // float infinity or NaN rather than an exception.
        return m_CurrentHp / m_MonsterScript.getSumHp();
    }

    public float f_GetCurrentHp()
    {
        return m_CurrentHp;
    }
    void Update()
    {
        m_MonsterScript.UpdateState();
    }

    public void SpecialAttack()
    {
        m_scChild.f_CollisionCalculate();
    }

    public void AttackBox()
    {
       // Reparents the child's collider onto this monster, so the collider follows this object's
       // movement.
       m_Child.collider.transform.parent = this.gameObject.transform;
    }
}
