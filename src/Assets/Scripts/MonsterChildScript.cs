/*
 * Reacts to coins hitting one collider part of a monster: tags HitCoin, FireCoin, LightCoin and
 * VenomCoin play the hit effect and call ApplyDamage on the MonsterBuilderScript of m_Parent, the
 * last three first setting that builder's fire, light or venom flag. While the builder's
 * m_bDoubleDamage flag is set, Update counts time and, after m_VenomTime seconds, puts back the
 * normal material, removes the venom effect and clears the flag; DestoryVenom does the same at
 * once. A pumpkin part recolours m_Pumpkin_1 and m_Pumpkin_2 and asks their scripts to drop their
 * venom effects. Update also hides the part and its collider beyond z 46.3.
 */
using UnityEngine;

public class MonsterChildScript : MonoBehaviour
{
    public GameObject m_Parent = null;

    private MonsterBuilderScript m_BuilderScript = null;

    /// <summary>
    /// Seconds the venom look lasts, counted in m_Time with Time.deltaTime.
    /// </summary>
    public float m_VenomTime = 60.0f;

    public GameObject m_HitEffect = null;
    private Effect_Hit_Script m_scHit = null;
    private float m_Time = 0;
    private GameObject m_VenomObject = null;
    public GameObject m_pExplore_Fire = null;
    public GameObject m_pExplore_Light = null;
    public GameObject m_pExplore_Venom = null;

    public bool m_bPumpkin = false;
    public GameObject m_Pumpkin_1 = null;
    public GameObject m_Pumpkin_2 = null;
    private MonsterChildScript m_scPump_1 = null;
    private MonsterChildScript m_scPump_2 = null;

    public Material m_MatNormal = null;
    public Material m_MatVenom = null;

    public float m_fCullZNum = 26.3f;

    private bool m_isHit = false;


    void Awake()
    {
        // m_Parent and m_HitEffect must be assigned before Awake, and a pumpkin part also needs
        // both halves to carry a MonsterChildScript.
        m_BuilderScript = m_Parent.GetComponent<MonsterBuilderScript>();
        m_scHit = m_HitEffect.GetComponent<Effect_Hit_Script>();
        
        if (m_bPumpkin)
        {
            m_scPump_1 = m_Pumpkin_1.GetComponent<MonsterChildScript>();
            m_scPump_2 = m_Pumpkin_2.GetComponent<MonsterChildScript>();
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    //计算在此地的伤害
    public void f_CollisionCalculate()
    {
        // Fire, light and venom branches set their builder flag before calling this, so the flag
        // is already set when ApplyDamage runs.
        m_scHit.m_bAni = true;
        m_scHit.m_bBlendComplete = false;
        m_HitEffect.audio.volume = PlayerProperties.getCurrentAudio_Volume();
        m_HitEffect.audio.Play();
        m_BuilderScript.ApplyDamage();
    }

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "HitCoin" || other.gameObject.tag == "FireCoin" || other.gameObject.tag == "LightCoin" || other.gameObject.tag == "VenomCoin")
        {
            if (other.gameObject.tag == "HitCoin")
            {
                // Only plain hits move the hit effect to the contact point; the other coin kinds
                // reuse its last position.
                m_HitEffect.transform.position = other.contacts[0].point;
                f_CollisionCalculate();
            }
            else if (other.gameObject.tag == "FireCoin" || other.gameObject.tag == "LightCoin" || other.gameObject.tag == "VenomCoin")
            {
                if (other.gameObject.tag == "FireCoin")
                {
                    // 操蛋的火焰判定
                    m_BuilderScript.m_bFireAttack = true;
                    f_CollisionCalculate();
                    // Parenting the burst to this part makes it move with the monster.
                    GameObject subObj = (GameObject)Instantiate(m_pExplore_Fire, other.contacts[0].point, Camera.mainCamera.transform.rotation);
                    subObj.transform.parent = this.gameObject.transform;
                    subObj.audio.Play();
                }
                else if (other.gameObject.tag == "LightCoin")
                {
                    m_BuilderScript.m_bLightAttack = true;
                    f_CollisionCalculate();
                    GameObject subObj = (GameObject)Instantiate(m_pExplore_Light, other.contacts[0].point, Camera.mainCamera.transform.rotation);
                    subObj.transform.parent = this.gameObject.transform;
                    subObj.audio.Play();
                }
                else if (other.gameObject.tag == "VenomCoin")
                {
                    // With double damage already active, a venom hit only deals damage and
                    // restarts the venom timer, adding no effect or material change.
                    if (!m_BuilderScript.m_bDoubleDamage)
                    {
                        m_BuilderScript.m_bVenomAttack = true;
                        f_CollisionCalculate();
                        m_VenomObject = (GameObject)Instantiate(m_pExplore_Venom, other.contacts[0].point, Camera.mainCamera.transform.rotation);
                        m_VenomObject.transform.parent = this.gameObject.transform;
                        if (!m_bPumpkin)
                            this.gameObject.renderer.material = m_MatVenom;
                        else
                        {
                            m_Pumpkin_1.renderer.material = m_MatVenom;
                            m_Pumpkin_2.renderer.material = m_MatVenom;
                        }
                        m_VenomObject.audio.Play();
                        m_Time = 0;
                    }
                    else
                    {
                        f_CollisionCalculate();
                        m_Time = 0;
                    }
               }
            }
            // The new tag matches none of the four checked tags, so later contacts with the same
            // coin are ignored here.
            other.gameObject.tag = "NormalCoinTag";
        }
    }

    public void DestoryVenom()
    {
        // Cleanup needs something to remove: the pumpkin halves or this part's own venom effect;
        // the flag is cleared either way.
        if (m_BuilderScript.m_bDoubleDamage && (m_bPumpkin || m_VenomObject))
        {
            if (!m_bPumpkin)
            {
                this.gameObject.renderer.material = m_MatNormal;
                // Unparenting first detaches the effect from this part before it is destroyed.
                m_VenomObject.transform.parent = null;
                GameObject.Destroy(m_VenomObject);
                m_VenomObject = null;
            }
            else
            {
                m_Pumpkin_1.renderer.material = m_MatNormal;
                m_scPump_1.pDeleteVenom();
                m_Pumpkin_2.renderer.material = m_MatNormal;
                m_scPump_2.pDeleteVenom();
            }
        }
        m_BuilderScript.m_bDoubleDamage = false;
    }

    public void pDeleteVenom()
    {
        // Acts only on a part flagged as pumpkin that holds a venom effect; otherwise nothing
        // happens.
        if (m_bPumpkin && m_VenomObject)
        {
            m_VenomObject.transform.parent = null;
            Destroy(m_VenomObject);
            m_VenomObject = null;
        }
    }

	// Update is called once per frame
	void Update () {
        if (m_BuilderScript.m_bDoubleDamage)
        {
            // For example with m_VenomTime 60, the look is reset on the first frame after 60
            // seconds of accumulated time.
            if (m_Time > m_VenomTime && (m_bPumpkin || m_VenomObject))
            {
                m_Time = 0;
                if (!m_bPumpkin)
                {
                    this.gameObject.renderer.material = m_MatNormal;
                    m_VenomObject.transform.parent = null;
                    GameObject.Destroy(m_VenomObject);
                }
                else
                {
                    m_Pumpkin_1.renderer.material = m_MatNormal;
                    m_scPump_1.pDeleteVenom();
                    m_Pumpkin_2.renderer.material = m_MatNormal;
                    m_scPump_2.pDeleteVenom();
                }
                m_BuilderScript.m_bDoubleDamage = false;
            }
            else
            {
                // Time only accumulates while the flag is set, so it pauses between venom periods.
                m_Time += Time.deltaTime;
            }
        }
        // At exactly 46.3 neither branch runs, so the part keeps its current visibility.
        if (this.gameObject.transform.position.z > 46.3f)
        {
            if (this.gameObject.renderer.enabled)
            {
                this.gameObject.renderer.enabled = false;
                this.gameObject.collider.enabled = false;
            }
        }
        else if (this.gameObject.transform.position.z < 46.3f && this.gameObject.renderer.enabled == false)
        {
            this.gameObject.renderer.enabled = true;
            this.gameObject.collider.enabled = true;
        }
	}
}
