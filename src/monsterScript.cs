/*
 * Keeps one spawn slot filled with a monster. On Awake it picks a prefab, reuses a pooled instance
 * or instantiates one, and parents it under this object. It tracks the monster's HP on a child
 * display's material. When the monster dies, the slot's collider is re-enabled, and a later
 * trigger from an object tagged AddSpawnTag swaps in a new randomly chosen monster. Pools are
 * shared through GlobalMonsterStackScript and filled once through the static m_bFirst flag. A fire
 * attack from this slot's monster calls SpeciaCoinAttack on the left and right neighbour slots.
 */
using UnityEngine;

public class monsterScript : MonoBehaviour 
{
	static int m_CurrentPI = 0;
	public GameObject m_CornMonsterPref;
	public GameObject m_EggplantMonsterPref;
	public GameObject m_OnionMonsterPref;
	public GameObject m_PotatoMonsterPref;
	public GameObject m_PumpkinMonsterPref;
	public GameObject m_RedishMonsterPref;
	public GameObject m_TomatoMonsterPref;
	public GameObject m_MushroomMonsterPref;

	public GameObject m_ChildHpDisplay;
	public GameObject m_oDropSomething;
	public GameObject m_oMon_Left;
	public GameObject m_oMon_Right;
	monsterScript m_oMon_Left_Script;
	monsterScript m_oMon_Right_Script;

	GameObject []m_ObjectTypeArray = new GameObject[8];

	/// <summary>
	/// Appearance weights in the same order as m_ObjectTypeArray, so index i in both arrays refers
	/// to the same monster type.
	/// </summary>
	float []ProArray = new float[8]{
		GlobalMonsterProfScript.CornNumericalValue.g_AppearPro,
		GlobalMonsterProfScript.EggplantNumericalValue.g_AppearPro,
		GlobalMonsterProfScript.OnionNumericalValue.g_AppearPro,
		GlobalMonsterProfScript.PotatoNumericalValue.g_AppearPro,
		GlobalMonsterProfScript.PumpkinNumericalValue.g_AppearPro,
		GlobalMonsterProfScript.RedishNumericalValue.g_AppearPro,
		GlobalMonsterProfScript.TomatoNumericalValue.g_AppearPro,
		GlobalMonsterProfScript.MushroomNumericalValue.g_AppearPro
	};

	public GameObject m_objInitialize;
	public bool m_bInitialize;

	bool m_bSetObject = false;
	float m_OldHp;

	MonsterBuilderScript m_MonsterScript;


	static bool m_bFirst = true;

	/// <summary>
	/// Picks a prefab by cumulative weight. For example, with weights 0.2 and 0.3 first and
	/// Random.value 0.45, the running sum passes 0.45 at index 1 (0.5), so the second prefab is
	/// returned. The last weight is never added: the last prefab takes whatever the loop leaves,
	/// including any gap when the weights sum below 1.
	/// </summary>
	GameObject ChooseMonster()
	{
		float sumup = 0.0f;
		int index = 0;
		float rndNum = Random.value;
		while(index < ProArray.Length - 1)
		{
			sumup += ProArray[index];
			if(rndNum < sumup)
				return m_ObjectTypeArray[index];
			++index;
		}
		return m_ObjectTypeArray[index];
	}

	Material m_ChildMat;

	public void SpeciaCoinAttack()
	{
		if(!m_MonsterScript.isDead())
		{
			m_MonsterScript.SpecialAttack();
		}
	}

	void OnTriggerEnter(Collider other) 
	{
		if(other.tag == "AddSpawnTag" 
		&& !m_bSetObject )
		{
			// Detaching drops the old monster from this slot's hierarchy, and the HP display is
			// attached again because DetachChildren removed it too.
			this.gameObject.transform.DetachChildren();

			m_ChildHpDisplay.transform.parent = this.gameObject.transform;

			GameObject mo = ChooseMonster();
			GameObject go = GlobalMonsterStackScript.Pop(mo);
			if(go == null)
			{
				go = Instantiate(mo, transform.position, transform.rotation)as GameObject;
			}


			go.transform.position = this.gameObject.transform.position;
			go.transform.rotation = this.gameObject.transform.rotation;
			go.transform.parent = this.gameObject.transform;

			// These calls still act on the previous monster, because m_MonsterScript is only
			// replaced a few lines below; the display is reset to 0.
			m_MonsterScript.f_MonsterHP();
			m_OldHp = m_MonsterScript.m_CurrentHp;
			m_ChildHpDisplay.renderer.material.SetFloat("_CurrentHP",0);

			m_MonsterScript = go.GetComponent<MonsterBuilderScript>();
			m_MonsterScript.f_InitializeDropMap(m_oDropSomething);
			m_MonsterScript.SetIsRestoreHp(true);
			m_MonsterScript.AttackBox();

			m_OldHp = m_MonsterScript.m_CurrentHp;

			m_bSetObject = true;
			m_ChildHpDisplay.SetActive(true);
			m_MonsterScript.SetDead(false);
			// The disabled collider blocks further spawns until Update sees this monster dead and
			// turns it back on.
			this.gameObject.collider.enabled = false;
		}
	}

	void InitializeMonsterStack()
	{
		// Fills each type's shared pool with two inactive instances parked at y = -200.
		for(int i = 0 ; i < 2 ; i ++)
		{
			GameObject corn = Instantiate(m_CornMonsterPref, new Vector3(0,-200,0), Quaternion.identity)as GameObject;
			corn.SetActive(false);
			GlobalMonsterStackScript.g_CornObjectStack.Push(corn);

			GameObject eggplant = Instantiate(m_EggplantMonsterPref, new Vector3(0,-200,0), Quaternion.identity)as GameObject;
			eggplant.SetActive(false);
			GlobalMonsterStackScript.g_EggplantObjectStack.Push(eggplant);

			GameObject onion = Instantiate(m_OnionMonsterPref, new Vector3(0,-200,0), Quaternion.identity)as GameObject;
			onion.SetActive(false);
			GlobalMonsterStackScript.g_OnionObjectStack.Push(onion);

			GameObject potato = Instantiate(m_PotatoMonsterPref, new Vector3(0,-200,0), Quaternion.identity)as GameObject;
			potato.SetActive(false);
			GlobalMonsterStackScript.g_PotatoObjectStack.Push(potato);

			GameObject pumkin = Instantiate(m_PumpkinMonsterPref, new Vector3(0,-200,0), Quaternion.identity)as GameObject;
			pumkin.SetActive(false);
			GlobalMonsterStackScript.g_PumpkinObjectStack.Push(pumkin);

			GameObject redish = Instantiate(m_RedishMonsterPref, new Vector3(0,-200,0), Quaternion.identity)as GameObject;
			redish.SetActive(false);
			GlobalMonsterStackScript.g_RedishObjectStack.Push(redish);

			GameObject tomato = Instantiate(m_TomatoMonsterPref, new Vector3(0,-200,0), Quaternion.identity)as GameObject;
			tomato.SetActive(false);
			GlobalMonsterStackScript.g_TomatoObjectStack.Push(tomato);

			GameObject mushroom = Instantiate(m_MushroomMonsterPref, new Vector3(0,-200,0), Quaternion.identity)as GameObject;
			mushroom.SetActive(false);
			GlobalMonsterStackScript.g_MushroomObjectStack.Push(mushroom);
		}
	}

	void Initialize()
	{
		// m_bFirst is static, so only the first slot to wake fills the shared pools; Start sets it
		// back to true afterwards.
		if(m_bFirst)
		{
			GlobalMonsterStackScript.Initialize();

			InitializeMonsterStack();

			m_bFirst = false;
		}

		m_ObjectTypeArray[0] = m_CornMonsterPref;
		m_ObjectTypeArray[1] = m_EggplantMonsterPref;
		m_ObjectTypeArray[2] = m_OnionMonsterPref;
		m_ObjectTypeArray[3] = m_PotatoMonsterPref;
		m_ObjectTypeArray[4] = m_PumpkinMonsterPref;
		m_ObjectTypeArray[5] = m_RedishMonsterPref;
		m_ObjectTypeArray[6] = m_TomatoMonsterPref;
		m_ObjectTypeArray[7] = m_MushroomMonsterPref;

		GameObject go = null;
		// Outside the first game, the fixed m_objInitialize monster is skipped and a weighted
		// random one is used.
		if(!PlayerProperties.g_bFirstGame)
		{
			m_bInitialize = false;
		}
		if(m_bInitialize)
		{
			go = GlobalMonsterStackScript.Pop(m_objInitialize);
			if(go == null)
			{
				go = Instantiate(m_objInitialize, transform.position, transform.rotation)as GameObject;
			}
		}
		else
		{
			GameObject obj = ChooseMonster();
			go = GlobalMonsterStackScript.Pop(obj);
			if(go == null)
			{
				go = Instantiate(obj, transform.position, transform.rotation)as GameObject;
			}
		}
		m_MonsterScript = go.GetComponent<MonsterBuilderScript>();
		m_MonsterScript.AttackBox();
		m_MonsterScript.f_InitializeDropMap(m_oDropSomething);
		go.transform.position = this.gameObject.transform.position;
		go.transform.rotation = this.gameObject.transform.rotation;
		go.transform.parent = this.gameObject.transform;

		m_bSetObject = true;
		// The shader value is the fraction of HP lost, 1 minus the current proportion.
		m_ChildHpDisplay.renderer.material.SetFloat("_CurrentHP",1 - m_MonsterScript.CurrentHpPresent());

		m_OldHp = m_MonsterScript.m_CurrentHp;

		m_CurrentPI += 1;
		// Neighbour scripts are fetched here, so m_oMon_Left and m_oMon_Right must each carry a
		// monsterScript.
		m_oMon_Right_Script = m_oMon_Right.GetComponent<monsterScript>();
		m_oMon_Left_Script = m_oMon_Left.GetComponent<monsterScript>();
	}

	public float Test_CurrentHp()
	{
		return m_MonsterScript.f_GetCurrentHp();
	}

	public float Test_SumHp()
	{
        return m_MonsterScript.getSumHp();
	}

	void Awake()
	{
		Initialize();
	}

	// Use this for initialization
	void Start () 
	{
		m_bFirst = true;
		// Clearing g_bFirstGame in Start, after the scene's Awake calls, makes later loads of the
		// scene choose random monsters instead of m_objInitialize.
		PlayerProperties.g_bFirstGame = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(m_MonsterScript.enabled)
		{
			if(m_MonsterScript.isDead())
			{
				m_ChildHpDisplay.SetActive(false);
				// m_bSetObject makes the collider re-enable happen once per death.
				if(m_bSetObject)
				{
					this.gameObject.collider.enabled = true;
					m_bSetObject = false;
				}
			}
			if(m_MonsterScript.m_bFireAttack)
			{
				// Clearing the flag after relaying passes each fire attack to the neighbours once.
				m_oMon_Left_Script.SpeciaCoinAttack();
				m_oMon_Right_Script.SpeciaCoinAttack();
				m_MonsterScript.m_bFireAttack = false;
			}
		}

		// The material is rewritten only when the HP differs from the last value written.
		if(m_ChildHpDisplay.activeInHierarchy && m_OldHp != m_MonsterScript.m_CurrentHp)
		{
			m_ChildHpDisplay.renderer.material.SetFloat("_CurrentHP",1 - m_MonsterScript.CurrentHpPresent());
			m_OldHp = m_MonsterScript.m_CurrentHp;
		}
	}
}
