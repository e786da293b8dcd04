/*
 * Drives the shop page for non-weapon items. Each m_items entry has a buy panel, an owned panel, a
 * price label and a buy button. EnterState and UpdateState both rebuild every entry through
 * UpdateAllInfo, which shows the panel matching PlayerProperties.GetItemNum, chains up/down key
 * navigation through the shown panels, and then sets labels and buttons via UpdateSingle.
 * UpdateState first maps the Other_Type through GetItemID and buys that item, so m_items must be
 * ordered by the UpgradePropertyScript.gameProperty values that GetItemID returns.
 */
using UnityEngine;

public class UI_Item_OtherManage_Script : MonoBehaviour {
		
	//all kinds
	public enum Other_Type
	{
		//common coin
		eOt_3_Coin,
		eOt_5_Coin,
		eOt_10_Coin,
		//role coin
		eOt_Fire_Coin,
		eOt_Light_Coin,
		eOt_Venom_Coin,
		eOt_Dead_Coin,
		eOt_Double_Coin,
		//gem
		eOt_Gem_Red_Coin,
		eOt_Gem_Blue_Coin,
		eOt_Gem_Green_Coin,
		//bouns
		eOt_Bouns_Coin,
	}
	
	//struct
	[System.Serializable]
	public class ItemInfo
	{
		//scroll panel
		public GameObject paObj;
		public GameObject paExObj;
		
		//price label 
		public GameObject labelObj;
		
		//weapon button
		public GameObject btnObj;
		
		//how many coin you need
		public int needCoin;
	}
	/// <summary>
	/// Index i must match item id i in PlayerProperties.GetItemNum and BuyItem.
	/// </summary>
	public ItemInfo[] m_items;
	
	//price font color red
	public Color m_colorEnLabel;

	//price font color gray
	public Color m_colorUnLabel;
	
	//button buttonMaterial:normal
	public Material m_matChange;
	
	//bottom buttonMaterial:gray
	public Material m_matDisChange;
	
	//UIButtonKeys
	public UIButtonKeys btnMenuObj;

	//refresh all data
	private void UpdateAllInfo()
	{
		// btnMark holds the last control in the vertical navigation chain, starting from the menu
		// button.
		UIButtonKeys btnMark = btnMenuObj;
		UIButtonKeys btnSelectObj = null;
		
		//init up and down controlled cursor move
		for (int i=0; i<m_items.Length; ++i)
		{
			int itemNum = PlayerProperties.GetItemNum(i);
			GameObject goMenu = m_items[i].paObj;
			GameObject goExMenu = m_items[i].paExObj;
			UIButtonKeys buttonkeys = goMenu.GetComponent<UIButtonKeys>();
			UIButtonKeys btn = m_items[i].btnObj.GetComponent<UIButtonKeys>();
			UIButtonKeys exBtn = goExMenu.GetComponent<UIButtonKeys>();
			// Any missing UIButtonKeys is added together with a BoxCollider, so after these checks
			// all three keys objects exist.
			if(buttonkeys == null)
			{
				goMenu.AddComponent<BoxCollider>();
				buttonkeys = goMenu.AddComponent<UIButtonKeys>();
			}
			if(btn == null)
			{
				m_items[i].btnObj.AddComponent<BoxCollider>();
				btn = m_items[i].btnObj.AddComponent<UIButtonKeys>();
			}
			if(exBtn == null)
			{
				goExMenu.AddComponent<BoxCollider>();
				exBtn = goExMenu.AddComponent<UIButtonKeys>();
			}
			
			if(buttonkeys!=null)
			{
				buttonkeys.selectOnDown = buttonkeys.selectOnUp = null;
				buttonkeys.selectOnRight = buttonkeys.selectOnLeft = btn;
				if(btn!=null)
				{
					btn.selectOnRight = btn.selectOnLeft = buttonkeys;
				}
			}
			if(exBtn!=null)
			{
				exBtn.selectOnDown = exBtn.selectOnUp = null;
			}
			
			// Each pair of entries shares one scroll row of 574 units. For example, entry 5 falls
			// in row 2 and scrolls to 1148.
			int jitInGrid = i/2;
			goMenu.GetComponent<DraggablePanelKeys>().scrollPos.y = jitInGrid*574;
			goExMenu.GetComponent<DraggablePanelKeys>().scrollPos.y = jitInGrid*574;
			// An owned item (count of 1 or more) shows the owned panel, and that panel becomes the
			// navigation target instead of the buy panel.
			if(itemNum >= 1)
			{
				btnSelectObj = exBtn;
				goMenu.SetActiveRecursively(false);
				goExMenu.SetActiveRecursively(true);
			}
			else
			{
				btnSelectObj = buttonkeys;
				goMenu.SetActiveRecursively(true);
				goExMenu.SetActiveRecursively(false);
			}
			
			//move the cursor
			if(btnMark != null)
			{
				// The first entry is linked from the menu button through its
				// UI_Item_Change_Script, which that object must carry. Later entries are linked
				// from the previous entry's shown panel.
				if(i > 0)
				{
					btnMark.selectOnDown = btnSelectObj;
				}
				else
				{
					UI_Item_Change_Script changeScript = btnMark.gameObject.GetComponent<UI_Item_Change_Script>();
					changeScript.selectOnDown = btnSelectObj;
				}
			}
			if(btnSelectObj!=null)
			{
				// Linking back up lets up/down moves run both ways along the chain.
				btnSelectObj.selectOnUp = btnMark;
			}
			btnMark = btnSelectObj;
		}
		
		//init price label
		for (int i=0; i<m_items.Length; ++i)
		{
			// This runs after the first loop because UpdateSingle skips inactive buttons, and the
			// first loop is what decides which objects are active.
			UILabel Updateobj = m_items[i].labelObj.GetComponent<UILabel>();
			UITexture objTex = m_items[i].btnObj.GetComponent<UITexture>();
			UpdateSingle(Updateobj,objTex,PlayerProperties.GetItemNum(i), m_items[i].btnObj, m_items[i].needCoin);
		}
	}
	
	//refresh single data
	private void UpdateSingle(UILabel Updateobj,UITexture objTex ,int iLevelNum,GameObject obj,int iNeedCoin)
	{
		if(!obj.active)
		{
			return;
		}
		// Shows current points over price; for example, 30 points against a price of 28 gives
		// "30/28".
		Updateobj.text = PlayerProperties.g_GlobalPoint + "/" + iNeedCoin;
		
		if(iLevelNum >= 1)
		{
			if(PlayerProperties.g_GlobalPoint >= iNeedCoin)
			{
				Updateobj.color = m_colorEnLabel;
			}
			else
			{
				Updateobj.color = m_colorUnLabel;
			}
			
			
			// An owned item can't be bought again, so its button is always disabled and uses
			// m_matDisChange. Only the label colour shows whether the points would be enough.
			obj.collider.enabled = false;
			objTex.material = m_matDisChange;
		}
		else
		{
			if(PlayerProperties.g_GlobalPoint >= iNeedCoin)
			{
				// The item is not owned and is affordable, so the button becomes clickable with
				// m_matChange.
				Updateobj.color = m_colorEnLabel;
				obj.collider.enabled = true;
				objTex.material = m_matChange;
			}
			else
			{
				Updateobj.color = m_colorUnLabel;
				obj.collider.enabled = false;
				objTex.material = m_matDisChange;
			}
		}
	}
	
	// Use this for initialization
	void Awake () {
		
	}
	
	public void EnterState()
	{
		UpdateAllInfo();
	}
	
	void Start () {
		
	}
	//refresh single data	
	public void	UpdateState(Other_Type eOtherType)
	{
		int iId = GetItemID(eOtherType);
		// After buying, every entry is refreshed, since all the labels show the point total and it
		// has changed.
		PlayerProperties.BuyItem(iId,m_items[iId].needCoin);
		UpdateAllInfo();
	}
	
	// get the corresponding item id 
	int GetItemID(Other_Type eOtherType)
	{
		switch(eOtherType)
		{
		case Other_Type.eOt_3_Coin:
			{
				return (int)UpgradePropertyScript.gameProperty.i3Coin_up;
			}
		case Other_Type.eOt_5_Coin:
			{
				return (int)UpgradePropertyScript.gameProperty.i5Coin_up;
			}
		case Other_Type.eOt_10_Coin:
			{
				return (int)UpgradePropertyScript.gameProperty.i10Coin_up;
			}
		case Other_Type.eOt_Fire_Coin:
			{
				return (int)UpgradePropertyScript.gameProperty.iFireCoin_up;
			}
		case Other_Type.eOt_Light_Coin:
			{
				return (int)UpgradePropertyScript.gameProperty.iLightCoin_up;
			}
		case Other_Type.eOt_Venom_Coin:
			{
				return (int)UpgradePropertyScript.gameProperty.iVenomCoin_up;
			}
		case Other_Type.eOt_Dead_Coin:
			{
				return (int)UpgradePropertyScript.gameProperty.iDeadCoin_up;
			}
		case Other_Type.eOt_Double_Coin:
			{
				return (int)UpgradePropertyScript.gameProperty.iDoubleCoin_up;
			}
		case Other_Type.eOt_Gem_Blue_Coin:
			{
				return (int)UpgradePropertyScript.gameProperty.iBlueGem_up;
			}
		case Other_Type.eOt_Gem_Green_Coin:
			{
				return (int)UpgradePropertyScript.gameProperty.iGreenGem_up;
			}
		case Other_Type.eOt_Gem_Red_Coin:
			{
				return (int)UpgradePropertyScript.gameProperty.iRedGem_up;
			}
		case Other_Type.eOt_Bouns_Coin:
			{
				return (int)UpgradePropertyScript.gameProperty.iBouns_up;
			}
		}
		// Every Other_Type value has a case, so 0 is returned only for integers cast outside the
		// enum.
		return 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
