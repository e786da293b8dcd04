/*
 * Runs a nine-slot coin-weapon shop panel: per level it holds a damage, experience, coin price and
 * coin material, and caches the UI components of each slot. EnterState maps the player's current
 * coin name to a level, sets the global coin material and pushes that level to all nine weapon
 * panels. UpdateState hands one level's data to an Item_DealPresentManager and passes the result
 * to that slot's panel and its neighbours. Both then refresh every price label and button from
 * PlayerProperties.g_GlobalPoint. Awake must run before either, because both use the components
 * and the manager it sets up.
 */
using UnityEngine;

public class UI_Item_WeaponManage_Script : MonoBehaviour {

	/// <summary>
	/// Slot panels. Awake caches each panel's UI_Item_Weapon_Script, which receives the level and
	/// result in EnterState and UpdateState.
	/// </summary>
	public GameObject m_panelWeapon_1;
	public GameObject m_panelWeapon_2;
	public GameObject m_panelWeapon_3;
	public GameObject m_panelWeapon_4;
	public GameObject m_panelWeapon_5;
	public GameObject m_panelWeapon_6;
	public GameObject m_panelWeapon_7;
	public GameObject m_panelWeapon_8;
	public GameObject m_panelWeapon_9;
	
	private UI_Item_Weapon_Script m_scWeapon_1;
	private UI_Item_Weapon_Script m_scWeapon_2;
	private UI_Item_Weapon_Script m_scWeapon_3;
	private UI_Item_Weapon_Script m_scWeapon_4;
	private UI_Item_Weapon_Script m_scWeapon_5;
	private UI_Item_Weapon_Script m_scWeapon_6;
	private UI_Item_Weapon_Script m_scWeapon_7;
	private UI_Item_Weapon_Script m_scWeapon_8;
	private UI_Item_Weapon_Script m_scWeapon_9;
	
	/// <summary>
	/// Coin materials by level. EnterState copies one into GlobalVariableScript.g_matCurrentCoin,
	/// and UpdateState passes the matching one to Deal_WeaponInfo.
	/// </summary>
	public Material m_matNormalCoin;
	public Material m_matCoin_Level_1;
	public Material m_matCoin_Level_2;
	public Material m_matCoin_Level_3;
	public Material m_matCoin_Level_4;
	public Material m_matCoin_Level_5;
	public Material m_matCoin_Level_6;
	public Material m_matCoin_Level_7;
	public Material m_matCoin_Level_8;
	public Material m_matCoin_Level_9;
	
	/// <summary>
	/// Damage per level, set in the inspector and forwarded unchanged to Deal_WeaponInfo.
	/// </summary>
	public float m_fWe_Damage_1;
	public float m_fWe_Damage_2;
	public float m_fWe_Damage_3;
	public float m_fWe_Damage_4;
	public float m_fWe_Damage_5;
	public float m_fWe_Damage_6;
	public float m_fWe_Damage_7;
	public float m_fWe_Damage_8;
	public float m_fWe_Damage_9;
	
	/// <summary>
	/// Experience per level, also forwarded unchanged to Deal_WeaponInfo.
	/// </summary>
	public float m_fWe_Exp_1;
	public float m_fWe_Exp_2;
	public float m_fWe_Exp_3;
	public float m_fWe_Exp_4;
	public float m_fWe_Exp_5;
	public float m_fWe_Exp_6;
	public float m_fWe_Exp_7;
	public float m_fWe_Exp_8;
	public float m_fWe_Exp_9;
	
	/// <summary>
	/// Coin price per level. It is sent to Deal_WeaponInfo and is also the threshold that
	/// UpdateLabel and UpdateButton compare against g_GlobalPoint.
	/// </summary>
	public int m_iWe_Coin_1;
	public int m_iWe_Coin_2;
	public int m_iWe_Coin_3;
	public int m_iWe_Coin_4;
	public int m_iWe_Coin_5;
	public int m_iWe_Coin_6;
	public int m_iWe_Coin_7;	
	public int m_iWe_Coin_8;
	public int m_iWe_Coin_9;

	public GameObject m_objCoinLabel_1;
	public GameObject m_objCoinLabel_2;
	public GameObject m_objCoinLabel_3;
	public GameObject m_objCoinLabel_4;
	public GameObject m_objCoinLabel_5;
	public GameObject m_objCoinLabel_6;
	public GameObject m_objCoinLabel_7;
	public GameObject m_objCoinLabel_8;
	public GameObject m_objCoinLabel_9;	

	/// <summary>
	/// Label tints: enabled when the player has enough points, not enabled when short.
	/// </summary>
	public Color m_colorEnLabel;
	public Color m_colorNoEnLabel;	
	
	/// <summary>
	/// Each slot has two buttons. The present button's state depends on the deal manager, and the
	/// coin button's state depends only on the point total.
	/// </summary>
	public GameObject m_objPresentButton_1;
	public GameObject m_objCoinButton_1;
	
	public GameObject m_objPresentButton_2;
	public GameObject m_objCoinButton_2;

	public GameObject m_objPresentButton_3;
	public GameObject m_objCoinButton_3;

	public GameObject m_objPresentButton_4;
	public GameObject m_objCoinButton_4;

	public GameObject m_objPresentButton_5;
	public GameObject m_objCoinButton_5;

	public GameObject m_objPresentButton_6;
	public GameObject m_objCoinButton_6;

	public GameObject m_objPresentButton_7;
	public GameObject m_objCoinButton_7;

	public GameObject m_objPresentButton_8;
	public GameObject m_objCoinButton_8;

	public GameObject m_objPresentButton_9;
	public GameObject m_objCoinButton_9;

	
	/// <summary>
	/// Button materials swapped in by UpdateButton, paired with turning the button's collider on or
	/// off.
	/// </summary>
	public Material m_matEnButton;
	public Material m_matNoEnButton;
	
	/// <summary>
	/// Current level, 0 for the normal coin up to 9. Unknown coin names and out-of-range levels
	/// leave it unchanged.
	/// </summary>
	private int m_iWeaponLevel = 0;

	private UILabel m_scLabelCoin_1;
	private UILabel m_scLabelCoin_2;
	private UILabel m_scLabelCoin_3;
	private UILabel m_scLabelCoin_4;
	private UILabel m_scLabelCoin_5;
	private UILabel m_scLabelCoin_6;
	private UILabel m_scLabelCoin_7;
	private UILabel m_scLabelCoin_8;
	private UILabel m_scLabelCoin_9;
	
	private UITexture m_scTexPresentButton_1;
	private UITexture m_scTexCoinButton_1;
	
	private UITexture m_scTexPresentButton_2;
	private UITexture m_scTexCoinButton_2;
	
	private UITexture m_scTexPresentButton_3;
	private UITexture m_scTexCoinButton_3;
	
	private UITexture m_scTexPresentButton_4;
	private UITexture m_scTexCoinButton_4;
	
	private UITexture m_scTexPresentButton_5;
	private UITexture m_scTexCoinButton_5;
	
	private UITexture m_scTexPresentButton_6;
	private UITexture m_scTexCoinButton_6;
	
	private UITexture m_scTexPresentButton_7;
	private UITexture m_scTexCoinButton_7;
	
	private UITexture m_scTexPresentButton_8;
	private UITexture m_scTexCoinButton_8;
	
	private UITexture m_scTexPresentButton_9;
	private UITexture m_scTexCoinButton_9;

	
	/// <summary>
	/// Created in Awake and owned by this component. Its per-slot delegates decide whether each
	/// present button is enabled.
	/// </summary>
	Item_DealPresentManager m_Item_PresentManager;
	

	/// <summary>
	/// Refreshes one slot's two buttons, but only while its present texture is enabled; a hidden
	/// slot keeps its old coin button state too. The present button follows Deal_ButtonInfo for the
	/// slot's delegate. The coin button is enabled when points reach the price, e.g. 80 points
	/// against a price of 80 enables it and 79 does not. The material and the collider always
	/// change together, so a greyed button cannot be clicked.
	/// </summary>
	void UpdateButton(UITexture presentObj, UITexture coinObj, GameObject objPresent, GameObject objCoin, Item_DealPresentManager dealManager, Item_DealPresentManager.Delegate_DealButton dealButtonFunc, int iNeedCoin)
	{
		if(presentObj.enabled == true)
		{
			if(dealManager.Deal_ButtonInfo(dealButtonFunc))
			{
				presentObj.material = m_matEnButton;	
				objPresent.collider.enabled = true;
			}
			else
			{
				presentObj.material = m_matNoEnButton;
				objPresent.collider.enabled = false;
			}
			
			if(PlayerProperties.g_GlobalPoint >= iNeedCoin)
			{
				coinObj.material = m_matEnButton;
				objCoin.collider.enabled = true;
			}
			else
			{
				coinObj.material = m_matNoEnButton;
				objCoin.collider.enabled = false;
			}
		}
	}
	/// <summary>
	/// Shows points over price, e.g. "50/80", in the not-enabled color when points are below the
	/// price. Equal values, such as "80/80", count as enough. Disabled labels are skipped entirely.
	/// </summary>
	void UpdateLabel(UILabel updateObj, int coinNeed)
	{
		if(updateObj.enabled == true)
		{
			updateObj.text = PlayerProperties.g_GlobalPoint + "/" + coinNeed;
			if(PlayerProperties.g_GlobalPoint < coinNeed)
			{
				updateObj.color = m_colorNoEnLabel;
			}
			else
			{
				updateObj.color = m_colorEnLabel;				
			}
		}
	}
	/// <summary>
	/// Recomputes all nine labels from the current global points. It is called after every state
	/// change, so prices stay in step with the balance.
	/// </summary>
	void UpdateAllLabel()
	{
		UpdateLabel(m_scLabelCoin_1, m_iWe_Coin_1);
		UpdateLabel(m_scLabelCoin_2, m_iWe_Coin_2);
		UpdateLabel(m_scLabelCoin_3, m_iWe_Coin_3);
		UpdateLabel(m_scLabelCoin_4, m_iWe_Coin_4);
		UpdateLabel(m_scLabelCoin_5, m_iWe_Coin_5);
		UpdateLabel(m_scLabelCoin_6, m_iWe_Coin_6);
		UpdateLabel(m_scLabelCoin_7, m_iWe_Coin_7);
		UpdateLabel(m_scLabelCoin_8, m_iWe_Coin_8);
		UpdateLabel(m_scLabelCoin_9, m_iWe_Coin_9);
	}
	/// <summary>
	/// Each slot gets its own deal delegate and price. The manager is passed explicitly so
	/// UpdateButton can query it.
	/// </summary>
	void UpdateAllButton()
	{
		UpdateButton(m_scTexPresentButton_1, m_scTexCoinButton_1, m_objPresentButton_1, m_objCoinButton_1, m_Item_PresentManager, m_Item_PresentManager.f_Item_Deal_Button_1, m_iWe_Coin_1);	
		UpdateButton(m_scTexPresentButton_2, m_scTexCoinButton_2, m_objPresentButton_2, m_objCoinButton_2, m_Item_PresentManager, m_Item_PresentManager.f_Item_Deal_Button_2, m_iWe_Coin_2);	
		UpdateButton(m_scTexPresentButton_3, m_scTexCoinButton_3, m_objPresentButton_3, m_objCoinButton_3, m_Item_PresentManager, m_Item_PresentManager.f_Item_Deal_Button_3, m_iWe_Coin_3);	
		UpdateButton(m_scTexPresentButton_4, m_scTexCoinButton_4, m_objPresentButton_4, m_objCoinButton_4, m_Item_PresentManager, m_Item_PresentManager.f_Item_Deal_Button_4, m_iWe_Coin_4);	
		UpdateButton(m_scTexPresentButton_5, m_scTexCoinButton_5, m_objPresentButton_5, m_objCoinButton_5, m_Item_PresentManager, m_Item_PresentManager.f_Item_Deal_Button_5, m_iWe_Coin_5);	
		UpdateButton(m_scTexPresentButton_6, m_scTexCoinButton_6, m_objPresentButton_6, m_objCoinButton_6, m_Item_PresentManager, m_Item_PresentManager.f_Item_Deal_Button_6, m_iWe_Coin_6);	
		UpdateButton(m_scTexPresentButton_7, m_scTexCoinButton_7, m_objPresentButton_7, m_objCoinButton_7, m_Item_PresentManager, m_Item_PresentManager.f_Item_Deal_Button_7, m_iWe_Coin_7);	
		UpdateButton(m_scTexPresentButton_8, m_scTexCoinButton_8, m_objPresentButton_8, m_objCoinButton_8, m_Item_PresentManager, m_Item_PresentManager.f_Item_Deal_Button_8, m_iWe_Coin_8);	
		UpdateButton(m_scTexPresentButton_9, m_scTexCoinButton_9, m_objPresentButton_9, m_objCoinButton_9, m_Item_PresentManager, m_Item_PresentManager.f_Item_Deal_Button_9, m_iWe_Coin_9);	
	}
	/// <summary>
	/// Caches the weapon panels, labels and button textures once, so later refreshes avoid repeated
	/// GetComponent calls. Every inspector reference used here must be set, since each one is
	/// dereferenced.
	/// </summary>
	void Awake()
	{
		m_scWeapon_1 = m_panelWeapon_1.GetComponent<UI_Item_Weapon_Script>();
		m_scWeapon_2 = m_panelWeapon_2.GetComponent<UI_Item_Weapon_Script>();
		m_scWeapon_3 = m_panelWeapon_3.GetComponent<UI_Item_Weapon_Script>();
		m_scWeapon_4 = m_panelWeapon_4.GetComponent<UI_Item_Weapon_Script>();
		m_scWeapon_5 = m_panelWeapon_5.GetComponent<UI_Item_Weapon_Script>();
		m_scWeapon_6 = m_panelWeapon_6.GetComponent<UI_Item_Weapon_Script>();
		m_scWeapon_7 = m_panelWeapon_7.GetComponent<UI_Item_Weapon_Script>();
		m_scWeapon_8 = m_panelWeapon_8.GetComponent<UI_Item_Weapon_Script>();
		m_scWeapon_9 = m_panelWeapon_9.GetComponent<UI_Item_Weapon_Script>();
		
		m_scLabelCoin_1 = m_objCoinLabel_1.GetComponent<UILabel>();
		m_scLabelCoin_2 = m_objCoinLabel_2.GetComponent<UILabel>();
		m_scLabelCoin_3 = m_objCoinLabel_3.GetComponent<UILabel>();
		m_scLabelCoin_4 = m_objCoinLabel_4.GetComponent<UILabel>();
		m_scLabelCoin_5 = m_objCoinLabel_5.GetComponent<UILabel>();
		m_scLabelCoin_6 = m_objCoinLabel_6.GetComponent<UILabel>();
		m_scLabelCoin_7 = m_objCoinLabel_7.GetComponent<UILabel>();
		m_scLabelCoin_8 = m_objCoinLabel_8.GetComponent<UILabel>();
		m_scLabelCoin_9 = m_objCoinLabel_9.GetComponent<UILabel>();
		
		m_scTexCoinButton_1 = m_objCoinButton_1.GetComponent<UITexture>();
		m_scTexCoinButton_2 = m_objCoinButton_2.GetComponent<UITexture>();
		m_scTexCoinButton_3 = m_objCoinButton_3.GetComponent<UITexture>();
		m_scTexCoinButton_4 = m_objCoinButton_4.GetComponent<UITexture>();
		m_scTexCoinButton_5 = m_objCoinButton_5.GetComponent<UITexture>();
		m_scTexCoinButton_6 = m_objCoinButton_6.GetComponent<UITexture>();
		m_scTexCoinButton_7 = m_objCoinButton_7.GetComponent<UITexture>();
		m_scTexCoinButton_8 = m_objCoinButton_8.GetComponent<UITexture>();
		m_scTexCoinButton_9 = m_objCoinButton_9.GetComponent<UITexture>();
		
		m_scTexPresentButton_1 = m_objPresentButton_1.GetComponent<UITexture>();
		m_scTexPresentButton_2 = m_objPresentButton_2.GetComponent<UITexture>();
		m_scTexPresentButton_3 = m_objPresentButton_3.GetComponent<UITexture>();
		m_scTexPresentButton_4 = m_objPresentButton_4.GetComponent<UITexture>();
		m_scTexPresentButton_5 = m_objPresentButton_5.GetComponent<UITexture>();
		m_scTexPresentButton_6 = m_objPresentButton_6.GetComponent<UITexture>();
		m_scTexPresentButton_7 = m_objPresentButton_7.GetComponent<UITexture>();
		m_scTexPresentButton_8 = m_objPresentButton_8.GetComponent<UITexture>();
		m_scTexPresentButton_9 = m_objPresentButton_9.GetComponent<UITexture>();
		
		// Created here, so any call into the manager must come after Awake.
		m_Item_PresentManager = new Item_DealPresentManager();
	}
	// Use this for initialization
	void Start () {
	}
	
	/// <summary>
	/// Syncs the panel with the coin the player already has, e.g. "3_FootballCoin" gives level 3
	/// and m_matCoin_Level_3. An unrecognised name only logs, keeping the previous level and global
	/// material.
	/// </summary>
	public void EnterState()
	{
		switch(PlayerProperties.g_strCurrentCoin)
		{
		case "0_NormalCoin":
			m_iWeaponLevel = 0;
			GlobalVariableScript.g_matCurrentCoin = m_matNormalCoin;
			break;
		case "1_SunflowerCoin":
			m_iWeaponLevel = 1;
			GlobalVariableScript.g_matCurrentCoin = m_matCoin_Level_1;
			break;
		case "2_PizzaCoin":
			m_iWeaponLevel = 2;
			GlobalVariableScript.g_matCurrentCoin = m_matCoin_Level_2;
			break;
		case "3_FootballCoin":
			m_iWeaponLevel = 3;
			GlobalVariableScript.g_matCurrentCoin = m_matCoin_Level_3;
			break;
		case "4_CloversCoin":
			m_iWeaponLevel = 4;
			GlobalVariableScript.g_matCurrentCoin = m_matCoin_Level_4;
			break;
		case "5_SkeletonCoin":
			m_iWeaponLevel = 5;
			GlobalVariableScript.g_matCurrentCoin = m_matCoin_Level_5;
			break;
		case "6_LuckystarCoin":
			m_iWeaponLevel = 6;
			GlobalVariableScript.g_matCurrentCoin = m_matCoin_Level_6;
			break;
		case "7_JiongCoin":
			m_iWeaponLevel = 7;
			GlobalVariableScript.g_matCurrentCoin = m_matCoin_Level_7;
			break;
		case "8_LoveCoin":
			m_iWeaponLevel = 8;
			GlobalVariableScript.g_matCurrentCoin = m_matCoin_Level_8;
			break;
		case "9_SunCoin":
			m_iWeaponLevel = 9;
			GlobalVariableScript.g_matCurrentCoin = m_matCoin_Level_9;
			break;
		default:
			Debug.Log("Error:Didn't have the Coin Weapon name!");
			break;
		}

		// Unlike UpdateState, this sends the level to all nine panels with true, so every slot
		// reflects the current level at once.
		m_scWeapon_1.UpdateState(m_iWeaponLevel, true);
		m_scWeapon_2.UpdateState(m_iWeaponLevel, true);
		m_scWeapon_3.UpdateState(m_iWeaponLevel, true);
		m_scWeapon_4.UpdateState(m_iWeaponLevel, true);
		m_scWeapon_5.UpdateState(m_iWeaponLevel, true);
		m_scWeapon_6.UpdateState(m_iWeaponLevel, true);
		m_scWeapon_7.UpdateState(m_iWeaponLevel, true);
		m_scWeapon_8.UpdateState(m_iWeaponLevel, true);
		m_scWeapon_9.UpdateState(m_iWeaponLevel, true);

		// Labels and buttons are refreshed last, so they read the point total as it stands after
		// the panels are updated.
		UpdateAllLabel();
		UpdateAllButton();
	}
	
	/// <summary>
	/// Applies one level: it installs that level's delegate in the manager, runs Deal_WeaponInfo
	/// with the level's name and stats, and passes the boolean result to the affected panels.
	/// bPresent is forwarded unchanged to decide how the deal is made.
	/// </summary>
	public void UpdateState(int iLevel, bool bPresent)
	{
		bool bFinish = false;
		switch(iLevel)
		{
		case 1:
			// The delegate is stored in the manager before the call and also passed as its last
			// argument, so both see the same level handler.
			m_Item_PresentManager.m_DelWeaponInfo = m_Item_PresentManager.f_Item_Deal_Level_1;
			bFinish = m_Item_PresentManager.Deal_WeaponInfo("1_SunflowerCoin", m_fWe_Damage_1, m_fWe_Exp_1, m_iWe_Coin_1, m_matCoin_Level_1, bPresent, m_Item_PresentManager.m_DelWeaponInfo);
			// The level is recorded whatever Deal_WeaponInfo returned; only the panels receive
			// bFinish.
			m_iWeaponLevel = 1;				
			// At the low end only panels 1 and 2 are updated, because no panel exists below slot
			// 1.
			m_scWeapon_1.UpdateState(iLevel, bFinish);
			m_scWeapon_2.UpdateState(iLevel, bFinish);
			break;
		case 2:
			m_Item_PresentManager.m_DelWeaponInfo = m_Item_PresentManager.f_Item_Deal_Level_2;
			bFinish = m_Item_PresentManager.Deal_WeaponInfo("2_PizzaCoin",	m_fWe_Damage_2, m_fWe_Exp_2, m_iWe_Coin_2, m_matCoin_Level_2, bPresent, m_Item_PresentManager.m_DelWeaponInfo);
			m_iWeaponLevel = 2;	
			m_scWeapon_1.UpdateState(iLevel, bFinish);
			m_scWeapon_2.UpdateState(iLevel, bFinish);
			m_scWeapon_3.UpdateState(iLevel, bFinish);
			break;
		case 3:
			m_Item_PresentManager.m_DelWeaponInfo = m_Item_PresentManager.f_Item_Deal_Level_3;
			bFinish = m_Item_PresentManager.Deal_WeaponInfo("3_FootballCoin", m_fWe_Damage_3, m_fWe_Exp_3, m_iWe_Coin_3, m_matCoin_Level_3, bPresent, m_Item_PresentManager.m_DelWeaponInfo);
			m_iWeaponLevel = 3;	
			// For a middle level n, panels n-1, n and n+1 are updated, e.g. level 3 updates panels
			// 2, 3 and 4.
			m_scWeapon_2.UpdateState(iLevel, bFinish);
			m_scWeapon_3.UpdateState(iLevel, bFinish);
			m_scWeapon_4.UpdateState(iLevel, bFinish);
			break;
		case 4:
			m_Item_PresentManager.m_DelWeaponInfo = m_Item_PresentManager.f_Item_Deal_Level_4;
			bFinish = m_Item_PresentManager.Deal_WeaponInfo("4_CloversCoin", m_fWe_Damage_4, m_fWe_Exp_4, m_iWe_Coin_4, m_matCoin_Level_4, bPresent, m_Item_PresentManager.m_DelWeaponInfo);
			m_iWeaponLevel = 4;	
			m_scWeapon_3.UpdateState(iLevel, bFinish);
			m_scWeapon_4.UpdateState(iLevel, bFinish);
			m_scWeapon_5.UpdateState(iLevel, bFinish);
			break;
		case 5:
			m_Item_PresentManager.m_DelWeaponInfo = m_Item_PresentManager.f_Item_Deal_Level_5;
			bFinish = m_Item_PresentManager.Deal_WeaponInfo("5_SkeletonCoin", m_fWe_Damage_5, m_fWe_Exp_5, m_iWe_Coin_5, m_matCoin_Level_5, bPresent, m_Item_PresentManager.m_DelWeaponInfo);
			m_iWeaponLevel = 5;	
			m_scWeapon_4.UpdateState(iLevel, bFinish);
			m_scWeapon_5.UpdateState(iLevel, bFinish);
			m_scWeapon_6.UpdateState(iLevel, bFinish);
			break;
		case 6:
			m_Item_PresentManager.m_DelWeaponInfo = m_Item_PresentManager.f_Item_Deal_Level_6;
			bFinish = m_Item_PresentManager.Deal_WeaponInfo("6_LuckystarCoin", m_fWe_Damage_6, m_fWe_Exp_6, m_iWe_Coin_6, m_matCoin_Level_6, bPresent, m_Item_PresentManager.m_DelWeaponInfo);						
			m_iWeaponLevel = 6;	
			m_scWeapon_5.UpdateState(iLevel, bFinish);
			m_scWeapon_6.UpdateState(iLevel, bFinish);
			m_scWeapon_7.UpdateState(iLevel, bFinish);
			break;
		case 7:
			m_Item_PresentManager.m_DelWeaponInfo = m_Item_PresentManager.f_Item_Deal_Level_7;
			bFinish = m_Item_PresentManager.Deal_WeaponInfo("7_JiongCoin",	m_fWe_Damage_7, m_fWe_Exp_7, m_iWe_Coin_7, m_matCoin_Level_7, bPresent, m_Item_PresentManager.m_DelWeaponInfo);						
			m_iWeaponLevel = 7;	
			m_scWeapon_6.UpdateState(iLevel, bFinish);
			m_scWeapon_7.UpdateState(iLevel, bFinish);
			m_scWeapon_8.UpdateState(iLevel, bFinish);
			break;
		case 8:
			m_Item_PresentManager.m_DelWeaponInfo = m_Item_PresentManager.f_Item_Deal_Level_8;
			bFinish = m_Item_PresentManager.Deal_WeaponInfo("8_LoveCoin", m_fWe_Damage_8, m_fWe_Exp_8, m_iWe_Coin_8, m_matCoin_Level_8, bPresent, m_Item_PresentManager.m_DelWeaponInfo);
			m_iWeaponLevel = 8;
			m_scWeapon_7.UpdateState(iLevel, bFinish);
			m_scWeapon_8.UpdateState(iLevel, bFinish);
			m_scWeapon_9.UpdateState(iLevel, bFinish);
			break;
		case 9:
			m_Item_PresentManager.m_DelWeaponInfo = m_Item_PresentManager.f_Item_Deal_Level_9;
			bFinish = m_Item_PresentManager.Deal_WeaponInfo("9_SunCoin", m_fWe_Damage_9, m_fWe_Exp_9, m_iWe_Coin_9, m_matCoin_Level_9, bPresent, m_Item_PresentManager.m_DelWeaponInfo);
			m_iWeaponLevel = 9;	
			// At the top only panels 8 and 9 are updated, because no tenth panel exists.
			m_scWeapon_8.UpdateState(iLevel, bFinish);
			m_scWeapon_9.UpdateState(iLevel, bFinish);
			break;
		default:
			// Levels outside 1 to 9 change nothing, but labels and buttons are still refreshed
			// below.
			Debug.Log("The Weapon Level out of range!");
			break;
		}
		// This runs after the deal call, so labels and buttons read g_GlobalPoint as it stands
		// after Deal_WeaponInfo.
		UpdateAllLabel();
		UpdateAllButton();
	}
	// Update is called once per frame
	void Update () {
	}
}
