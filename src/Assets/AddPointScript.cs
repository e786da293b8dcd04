/*
 * Scores objects that fall onto a trigger plane and plays feedback for them. Awake pre-fills the
 * shared drop-effect pool. OnTriggerEnter picks a branch by the entering object's tag.
 * PopDropEffect then takes an effect from that pool, moves it under the object and plays a sound.
 * Score, exp, skill queues and the UI effect queue are static state shared with other scripts, and
 * this class only adds to them. The component acts as a lucky-draw plane instead when
 * m_isLuckyDrawPlane is set and m_isAddPointPlane is not.
 */
using UnityEngine;

public class AddPointScript : MonoBehaviour {
	/// <summary>
	/// Prefab that is cloned into the DropCoinEffect_Singleton pool; only its transform is read,
	/// for spawn position and rotation.
	/// </summary>
	public GameObject m_DropCoinEffectPref;
	/// <summary>
	/// Checked only when m_isAddPointPlane is false, so the add-point role wins if both flags are
	/// set.
	/// </summary>
	public bool m_isLuckyDrawPlane = false;
	public bool m_isAddPointPlane = false;
	public GameObject m_ShootRangePlane;
	/// <summary>
	/// The m_RL_ effects are pushed to UIMIEffect_Singleton when an object with the matching tag
	/// lands; gems also push the matching m_AL_ effect after the drop effect.
	/// </summary>
	public GameObject m_RL_RedGemEffect;
	public GameObject m_RL_BlueGemEffect;
	public GameObject m_RL_GreenGemEffect;
	public GameObject m_RL_DeadCoinEffect;
	public GameObject m_RL_DoubleCoinEffect;
	public GameObject m_RL_LightingCoinEffect;
	public GameObject m_RL_FireCoinEffect;
	public GameObject m_RL_VenomCoinEffect;
	public GameObject m_AL_BlueGemEffect;
	public GameObject m_AL_RedGemEffect;
	public GameObject m_AL_GreenGemEffect;

	public GameObject m_RL_PresentEffect;
	/// <summary>
	/// Played for NormalCoinTag and HitCoin; every other tag on the add-point plane uses
	/// m_HightCoinDrop_Audio.
	/// </summary>
	public AudioClip m_NormalCoinDrop_Audio;
	public AudioClip m_HightCoinDrop_Audio;

	void Awake() {
		if(m_isAddPointPlane) {
			// Ten effects are created up front so early drops can pop from the pool without
			// instantiating; PopDropEffect tops the pool up one at a time if it runs dry.
			for(int i=0; i<10; i++) {
				GameObject obj = (GameObject)Instantiate(m_DropCoinEffectPref, m_DropCoinEffectPref.transform.position, m_DropCoinEffectPref.transform.rotation);
				DropCoinEffect_Singleton.Instance.Push(obj);
			}
		}
	}

	void PopDropEffect(bool bNormal, GameObject coObj) {
		// Guarantees the pool holds at least one effect, so the Pop below has something to return.
		if(DropCoinEffect_Singleton.Instance.Count() < 1) {
			GameObject obj = (GameObject)Instantiate(m_DropCoinEffectPref, m_DropCoinEffectPref.transform.position, m_DropCoinEffectPref.transform.rotation);
			DropCoinEffect_Singleton.Instance.Push(obj);
		}

		GameObject Dropobj = DropCoinEffect_Singleton.Instance.Pop();
		// Only x follows the landed object; y and z keep whatever the pooled effect already had,
		// which for fresh clones is the prefab's y and z.
		Dropobj.transform.position = new Vector3(coObj.transform.position.x, Dropobj.transform.position.y, Dropobj.transform.position.z);

		if(bNormal) {
			// Both branches reuse this object's single AudioSource, so a new drop replaces a sound
			// still playing from an earlier one.
			gameObject.audio.clip = m_NormalCoinDrop_Audio;
			gameObject.audio.volume = PlayerProperties.getCurrentAudio_Volume();
			gameObject.audio.Play();
		} else {
			gameObject.audio.clip = m_HightCoinDrop_Audio;
			gameObject.audio.volume = PlayerProperties.getCurrentAudio_Volume();
			gameObject.audio.Play();
		}

	}

	// Use this for initialization
	void Start () {
	
	}

    void OnTriggerEnter(Collider collider)
    {
        if (m_isAddPointPlane)
        {
            // HitCoin is the tag the coin stack pools put on recycled coins, so those coins are
            // scored the same as normal coins.
            if (collider.gameObject.tag == "NormalCoinTag" || collider.gameObject.tag == "HitCoin")
            {
                // 增加分数
                PlayerProperties.g_GlobalPoint += GlobalVariableScript.g_AddPointNum;
                GlobalVariableScript.g_AddCoinInTime += GlobalVariableScript.g_AddPointNum;
				// The true flag selects the normal drop sound. Exp then grows by g_AddPointNum
				// plus g_fWeaponExp: exp 10 with g_AddPointNum 2 and g_fWeaponExp 1 becomes 13.
				PopDropEffect(true, collider.gameObject);

                //增加技能经验
                PlayerProperties.g_CurrentLVExp = (PlayerProperties.g_CurrentLVExp + GlobalVariableScript.g_AddPointNum) + PlayerProperties.g_fWeaponExp;
            }
            else if (collider.gameObject.tag == "DeadCoin")
            { 
                // Special coins score and give exp like normal coins, but they also queue a UI
                // effect and use the high drop sound.
                UIMIEffect_Singleton.Instance.Push(m_RL_DeadCoinEffect);
                PlayerProperties.g_GlobalPoint += GlobalVariableScript.g_AddPointNum;
                GlobalVariableScript.g_AddCoinInTime += GlobalVariableScript.g_AddPointNum;
                PopDropEffect(false, collider.gameObject);
                PlayerProperties.g_CurrentLVExp = (PlayerProperties.g_CurrentLVExp + GlobalVariableScript.g_AddPointNum) + PlayerProperties.g_fWeaponExp;
            }
            else if (collider.gameObject.tag == "DoubleCoin")
            { 
                UIMIEffect_Singleton.Instance.Push(m_RL_DoubleCoinEffect);
                PlayerProperties.g_GlobalPoint += GlobalVariableScript.g_AddPointNum;
                GlobalVariableScript.g_AddCoinInTime += GlobalVariableScript.g_AddPointNum;
                PopDropEffect(false, collider.gameObject);
                PlayerProperties.g_CurrentLVExp = (PlayerProperties.g_CurrentLVExp + GlobalVariableScript.g_AddPointNum) + PlayerProperties.g_fWeaponExp;
            }
            else if (collider.gameObject.tag == "FireCoin")
            { 
                // Fire, light and venom coins also enqueue their skill type on g_queSkillTypeCoin
                // for whatever consumes that queue.
                GlobalVariableScript.g_queSkillTypeCoin.Enqueue(GlobalVariableScript.sSkillType.g_eFire);
                PlayerProperties.g_GlobalPoint += GlobalVariableScript.g_AddPointNum;
                GlobalVariableScript.g_AddCoinInTime += GlobalVariableScript.g_AddPointNum;
                UIMIEffect_Singleton.Instance.Push(m_RL_FireCoinEffect);
                PopDropEffect(false, collider.gameObject);
                PlayerProperties.g_CurrentLVExp = (PlayerProperties.g_CurrentLVExp + GlobalVariableScript.g_AddPointNum) + PlayerProperties.g_fWeaponExp;
            }
            else if (collider.gameObject.tag == "LightCoin")
            { 
                GlobalVariableScript.g_queSkillTypeCoin.Enqueue(GlobalVariableScript.sSkillType.g_eLight);
                PlayerProperties.g_GlobalPoint += GlobalVariableScript.g_AddPointNum;
                GlobalVariableScript.g_AddCoinInTime += GlobalVariableScript.g_AddPointNum;
                UIMIEffect_Singleton.Instance.Push(m_RL_LightingCoinEffect);
                PopDropEffect(false, collider.gameObject);
                PlayerProperties.g_CurrentLVExp = (PlayerProperties.g_CurrentLVExp + GlobalVariableScript.g_AddPointNum) + PlayerProperties.g_fWeaponExp;
            }
            else if (collider.gameObject.tag == "VenomCoin")
            { 
                GlobalVariableScript.g_queSkillTypeCoin.Enqueue(GlobalVariableScript.sSkillType.g_eVenom);
                PlayerProperties.g_GlobalPoint += GlobalVariableScript.g_AddPointNum;
                GlobalVariableScript.g_AddCoinInTime += GlobalVariableScript.g_AddPointNum;
                UIMIEffect_Singleton.Instance.Push(m_RL_VenomCoinEffect);
                PopDropEffect(false, collider.gameObject);
                PlayerProperties.g_CurrentLVExp = (PlayerProperties.g_CurrentLVExp + GlobalVariableScript.g_AddPointNum) + PlayerProperties.g_fWeaponExp;
            }
            else if (collider.gameObject.tag == "GreenGem")
            {
                // Gems add no score or exp here; they queue two UI effects around the drop effect.
                UIMIEffect_Singleton.Instance.Push(m_RL_GreenGemEffect);
                PopDropEffect(false, collider.gameObject);
                UIMIEffect_Singleton.Instance.Push(m_AL_GreenGemEffect);
            }
            else if (collider.gameObject.tag == "RedGem")
            {
                UIMIEffect_Singleton.Instance.Push(m_RL_RedGemEffect);
                PopDropEffect(false, collider.gameObject);
                UIMIEffect_Singleton.Instance.Push(m_AL_RedGemEffect);
            }
            else if (collider.gameObject.tag == "BlueGem")
            {
                UIMIEffect_Singleton.Instance.Push(m_RL_BlueGemEffect);
                PopDropEffect(false, collider.gameObject);
                UIMIEffect_Singleton.Instance.Push(m_AL_BlueGemEffect);
            }
            else if (collider.gameObject.tag == "PresentTag")
            {
                // Presents only show an effect and play a sound; nothing is added to score or exp.
                UIMIEffect_Singleton.Instance.Push(m_RL_PresentEffect);
                PopDropEffect(false, collider.gameObject);
            }
			else
			{
				// Any other tag still gets a drop effect and the high sound, but no score.
				PopDropEffect(false, collider.gameObject);
			}
        }
        else if (m_isLuckyDrawPlane)
        {
            // Every object entering the lucky-draw plane counts once, whatever its tag.
            PlayerProperties.g_LuckyDrawNumber++;
            if (PlayerProperties.g_bFirstLuckyDrop)
            {
                // The first-lucky-drop tutorial event is queued only once, because the flag is
                // cleared right after.
                NewPlayer_ManagerScript.m_listNewPlayer.Add(NewPlayer_ManagerScript.eFirstGame_Type.FirstLuckyDrop);
                PlayerProperties.g_bFirstLuckyDrop = false;
            }
        }
    }

	// Update is called once per frame
	void Update () {
	
	}
}
