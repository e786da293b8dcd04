/*
 * Drives the item menu as a player would: weapons bought with coins or with presents, and twelve
 * upgrades. BuildItemMenu puts together the cameras, tabs, sure menus, weapon panels and upgrade
 * rows the menu scripts expect, filling numbered fields by reflection. The tests then click, press
 * keys and step frames, and check panels, prices, materials and PlayerProperties. Click selects
 * before sending OnClick, and Key sends to whatever is selected, so key steps depend on the click
 * or key before them. The last two tests call Item_DealPresentManager and PlayerProperties.BuyItem
 * directly, with no level built.
 */
using System.Reflection;
using UnityEngine;
using Xunit;
using static UI_Item_OtherManage_Script.Other_Type;

public class ItemMenuTests : GameTest
{
	/// <summary>
	/// The enabled and disabled label colours that AssertPrice expects.
	/// </summary>
	private static readonly Color s_En = new Color(1, 0, 0), s_NoEn = new Color(0.5f, 0.5f, 0.5f);
	/// <summary>
	/// The upgrade type of each of the twelve rows, in row order; index 5 is eOt_Fire_Coin, the row
	/// G16 buys.
	/// </summary>
	private static readonly UI_Item_OtherManage_Script.Other_Type[] s_Types = { eOt_3_Coin, eOt_5_Coin, eOt_10_Coin, eOt_Double_Coin, eOt_Dead_Coin, eOt_Fire_Coin,
		eOt_Light_Coin, eOt_Venom_Coin, eOt_Gem_Green_Coin, eOt_Gem_Blue_Coin, eOt_Gem_Red_Coin, eOt_Bouns_Coin };
	/// <summary>
	/// Present kinds in the column order of s_Sets; Present builds field names from them.
	/// </summary>
	private static readonly string[] s_Kinds = { "Tie", "Cap", "Diving", "Mask", "PumpkinHead" };
	// What weapon 1..9 takes of each of the three presents of each kind.
	private static readonly int[,] s_Sets = { { 1, 0, 0, 0, 0 }, { 1, 1, 0, 0, 0 }, { 1, 1, 1, 0, 0 }, { 0, 2, 1, 1, 0 },
		{ 0, 2, 2, 1, 0 }, { 0, 3, 2, 2, 0 }, { 0, 0, 4, 3, 1 }, { 6, 5, 0, 0, 2 }, { 7, 0, 0, 5, 3 } };

	private readonly Material m_matEn = new Material(), m_matNoEn = new Material();
	/// <summary>
	/// Index 0 is the normal coin material and index k weapon k's coin material, filled by
	/// BuildWeapons.
	/// </summary>
	private readonly Material[] m_matCoin = new Material[10];
	private Camera m_CamMain, m_CamItem;
	private GameObject m_Audio, m_ItemButton, m_Leave, m_Damage, m_Other, m_Scroll, m_Hand, m_Background, m_OtherTab;
	private GameObject m_SureMenu, m_Sure, m_OtherSureMenu, m_OtherSure;
	// Each weapon's selected, locked and got panels, its price label, its present and coin buttons.
	private readonly GameObject[,] m_Panels = new GameObject[10, 3];
	/// <summary>
	/// Indexed by weapon number 1..9; index 0 stays unused.
	/// </summary>
	private readonly UILabel[] m_Labels = new UILabel[10];
	/// <summary>
	/// Index [k, 0] pays by presents, [k, 1] by coins.
	/// </summary>
	private readonly GameObject[,] m_Exchange = new GameObject[10, 2];
	private UI_Item_OtherManage_Script m_Upgrades;

	// Sets a numbered field by name, as the editor does.
	private static void Set(object target, string field, object value)
	{
		// Only public instance fields: GetField with no binding flags gives null for a private
		// one, and SetValue on that null throws a NullReferenceException.
		target.GetType().GetField(field).SetValue(target, value);
	}

	private static Camera MakeCamera(string name)
	{
		GameObject obj = Make(name);
		obj.AddComponent<AudioListener>();
		obj.AddComponent<UICamera>();
		// Returned last so the caller gets the Camera; only the main one is tagged afterwards.
		return obj.AddComponent<Camera>();
	}

	private static GameObject Button(string name, GameObject parent)
	{
		GameObject obj = Make(name, parent);
		obj.AddComponent<UITexture>();
		obj.AddComponent<BoxCollider>();
		return obj;
	}

	// A press selects the object, as NGUI does, then the click reaches it.
	private static void Click(GameObject obj)
	{
		UICamera.selectedObject = obj;
		obj.SendMessage("OnClick");
	}

	private static void Key(KeyCode key, int times = 1)
	{
		for (int i = 0; i < times; i++)
		{
			// The target is read again for each key, so after a key moves the selection the next
			// key goes to the new object; with nothing selected this throws.
			UICamera.selectedObject.SendMessage("OnKey", key);
		}
	}

	// The item button and the item menu as the game level holds them.
	private void BuildItemMenu()
	{
		m_Audio = Make("ButtonAudio");
		m_Audio.AddComponent<AudioSource>();
		m_CamMain = MakeCamera("MainCamera");
		// Only this camera is tagged. The stub's Camera.main picks by tag, enabled state and
		// active hierarchy, and G15 expects the item camera to be main once the menu opens.
		m_CamMain.tag = "MainCamera";
		m_CamMain.gameObject.AddComponent<BackKeyProcess>();
		m_CamItem = MakeCamera("ItemCamera");
		// The item button hangs under the main camera, and the item menu under the item camera.
		m_ItemButton = Make("ItemButton", m_CamMain.gameObject);
		UI_Item_Enter_Script enter = m_ItemButton.AddComponent<UI_Item_Enter_Script>();
		GameObject items = Make("ItemMenu", m_CamItem.gameObject);
		GameObject menu = Make("Menu", items);
		m_Damage = Make("Damage", items);
		m_Other = Make("Other", items);
		GameObject control = Make("Control", menu);
		UI_Item_Brace_Script brace = control.AddComponent<UI_Item_Brace_Script>();
		brace.m_objWeapon = m_Damage;
		brace.m_objOther = m_Other;
		brace.m_BraceObject = Make("Brace", menu);
		brace.m_fMaxWepon = brace.m_fMaxOther = 1000;
		m_Background = Make("Background", menu);
		m_Background.AddComponent<UI_Item_DragOnBackground_Script>().m_objBrace = control;
		GameObject weaponTab = Button("WeaponTab", menu);
		m_OtherTab = Button("OtherTab", menu);
		// Each tab shows its own page and hides the other; only the weapon tab has bWeapon true.
		Tab(weaponTab, m_OtherTab, m_Damage, m_Other, true, control);
		Tab(m_OtherTab, weaponTab, m_Other, m_Damage, false, control);
		m_Leave = Button("Leave", menu);
		UI_Item_Leave_Script leave = m_Leave.AddComponent<UI_Item_Leave_Script>();
		leave.m_camItem = m_CamItem;
		leave.m_camMain = m_CamMain;
		leave.m_objControl = control;
		m_Hand = Make("Hand", menu);

		enter.m_objItemMenu = items;
		enter.m_objMenu = menu;
		enter.m_objDamage = m_Damage;
		enter.m_objOther = m_Other;
		enter.m_objWeaponButton = weaponTab;
		enter.m_objOtherButton = m_OtherTab;
		enter.m_objControl = control;
		enter.m_ButtonManager = enter.m_Audio_Exit = m_Audio;
		enter.m_camItem = m_CamItem;
		enter.m_camMain = m_CamMain;
		enter.m_objGiftEnter = Button("GiftButton", m_CamMain.gameObject);
		enter.activedObj = weaponTab;
		BuildWeapons(items);
		BuildUpgrades(items);
	}

	private void Tab(GameObject tab, GameObject other, GameObject display, GameObject cancel, bool bWeapon, GameObject control)
	{
		// Added first because BuildUpgrades later finds the other tab's UIButtonKeys by
		// GetComponent.
		tab.AddComponent<UIButtonKeys>();
		UI_Item_Change_Script change = tab.AddComponent<UI_Item_Change_Script>();
		change.m_obj_ItemDisplay = display;
		change.m_obj_ItemCancel = cancel;
		change.m_bFocusWepon = bWeapon;
		change.m_obj_ItemChangeOther = other;
		change.m_obj_ButtonAudio = m_Audio;
		change.m_objControl = control;
	}

	private GameObject SureButton(GameObject menu, GameObject focus, bool bWeapon)
	{
		GameObject obj = Button("Sure", menu);
		UI_Item_SureButton_Script sure = obj.AddComponent<UI_Item_SureButton_Script>();
		// bWeapon tells the weapon sure button from the upgrade one; both share the button audio.
		sure.m_bFocusWepon = bWeapon;
		sure.m_objParent = menu;
		sure.m_objFocus = focus;
		sure.m_objAudioManager = m_Audio;
		return obj;
	}

	// Weapon k needs player level k and costs 30 * k coins; it gives damage k and experience k / 10.
	private void BuildWeapons(GameObject items)
	{
		UI_Item_WeaponManage_Script manager = m_Damage.AddComponent<UI_Item_WeaponManage_Script>();
		m_SureMenu = Make("WeaponSure", items);
		m_Sure = SureButton(m_SureMenu, m_Damage, true);
		manager.m_matNormalCoin = m_matCoin[0] = new Material();
		manager.m_colorEnLabel = s_En;
		manager.m_colorNoEnLabel = s_NoEn;
		manager.m_matEnButton = m_matEn;
		manager.m_matNoEnButton = m_matNoEn;
		for (int k = 1; k <= 9; k++)
		{
			GameObject panel = Make("Weapon" + k, m_Damage);
			UI_Item_Weapon_Script weapon = panel.AddComponent<UI_Item_Weapon_Script>();
			// Weapon k both is level k and needs player level k.
			weapon.m_iWeaponLevel = weapon.m_iNeedPlayerLevel = k;
			weapon.m_objPanelSelected = m_Panels[k, 0] = Make("Selected", panel);
			weapon.m_objPanelLocked = m_Panels[k, 1] = Make("Locked", panel);
			weapon.m_objPanelGot = m_Panels[k, 2] = Make("Got", panel);
			m_Labels[k] = Make("Price", m_Panels[k, 0]).AddComponent<UILabel>();
			for (int i = 0; i < 2; i++)
			{
				// i = 0 pays by presents, i = 1 by coins. Both sit under the Selected panel, so
				// they are active in the hierarchy only while it is.
				m_Exchange[k, i] = Button(i == 0 ? "ByPresents" : "ByCoins", m_Panels[k, 0]);
				UI_Item_Exchange_Script exchange = m_Exchange[k, i].AddComponent<UI_Item_Exchange_Script>();
				exchange.m_bPresentExchange = i == 0;
				exchange.m_objSureMenu = m_SureMenu;
				exchange.m_objSureButton = m_Sure;
				exchange.m_objAudio = m_Audio;
				exchange.m_iWeaponLevel = k;
			}
			// Field names end in the weapon number. For k = 3 this fills m_panelWeapon_3,
			// m_fWe_Exp_3 = 0.3 and m_iWe_Coin_3 = 90.
			Set(manager, "m_panelWeapon_" + k, panel);
			Set(manager, "m_matCoin_Level_" + k, m_matCoin[k] = new Material());
			Set(manager, "m_fWe_Damage_" + k, (float)k);
			Set(manager, "m_fWe_Exp_" + k, k / 10f);
			Set(manager, "m_iWe_Coin_" + k, 30 * k);
			Set(manager, "m_objCoinLabel_" + k, m_Labels[k].gameObject);
			Set(manager, "m_objPresentButton_" + k, m_Exchange[k, 0]);
			Set(manager, "m_objCoinButton_" + k, m_Exchange[k, 1]);
		}
	}

	// Upgrade i costs 30 * (i + 1) coins; two a line in the scrolled list, 574 a line.
	private void BuildUpgrades(GameObject items)
	{
		m_Upgrades = m_Other.AddComponent<UI_Item_OtherManage_Script>();
		m_OtherSureMenu = Make("OtherSure", items);
		m_OtherSure = SureButton(m_OtherSureMenu, m_Other, false);
		m_Upgrades.m_colorEnLabel = s_En;
		m_Upgrades.m_colorUnLabel = s_NoEn;
		m_Upgrades.m_matChange = m_matEn;
		m_Upgrades.m_matDisChange = m_matNoEn;
		m_Upgrades.btnMenuObj = m_OtherTab.GetComponent<UIButtonKeys>();
		m_Scroll = Make("Scroll", m_Other);
		m_Scroll.AddComponent<UIPanel>();
		UIDraggablePanel draggable = m_Scroll.AddComponent<UIDraggablePanel>();
		m_Upgrades.m_items = new UI_Item_OtherManage_Script.ItemInfo[12];
		for (int i = 0; i < 12; i++)
		{
			GameObject row = Make("Upgrade" + i, m_Scroll);
			UI_Item_OtherManage_Script.ItemInfo item = m_Upgrades.m_items[i] = new UI_Item_OtherManage_Script.ItemInfo();
			item.paObj = Make("ToBuy", row);
			item.paExObj = Make("Owned", row);
			item.paObj.AddComponent<DraggablePanelKeys>().panel = m_Scroll;
			item.paExObj.AddComponent<DraggablePanelKeys>().panel = m_Scroll;
			item.labelObj = Make("Price", row);
			item.labelObj.AddComponent<UILabel>();
			item.btnObj = Button("Buy", row);
			item.btnObj.AddComponent<UIButtonKeys>();
			// Row 5 costs 30 * 6 = 180, the price G16 pays for the fire upgrade.
			item.needCoin = 30 * (i + 1);
			UI_Item_Other_Script buy = item.btnObj.AddComponent<UI_Item_Other_Script>();
			buy.m_objOtherSureMenu = m_OtherSureMenu;
			buy.m_objButton = m_OtherSure;
			buy.m_objAudio = m_Audio;
			buy.m_eOtherType = s_Types[i];
			FocusManager focus = item.btnObj.AddComponent<FocusManager>();
			focus.hand = m_Hand;
			focus.scrollPos = new Vector3(0, 574 * (i / 2), 0);
			item.btnObj.AddComponent<UIDragPanelContents>().draggablePanel = draggable;
			// Even rows at x = 0, odd rows at x = 400; line n at y = -574n.
			row.transform.localPosition = new Vector3(400 * (i % 2), -574 * (i / 2), 0);
		}
	}

	// One letter a weapon: G got, N next, L locked.
	private void AssertPanels(string states)
	{
		for (int k = 1; k <= 9; k++)
		{
			// G shows only Got, N only Selected, and L both Selected and Locked.
			Assert.Equal(states[k - 1] != 'G', m_Panels[k, 0].activeSelf);
			Assert.Equal(states[k - 1] == 'L', m_Panels[k, 1].activeSelf);
			Assert.Equal(states[k - 1] == 'G', m_Panels[k, 2].activeSelf);
		}
	}

	private void AssertPrice(UILabel label, GameObject button, int need)
	{
		// Exactly the price is enough: 60 points against a need of 60 count as enough.
		bool bEnough = PlayerProperties.g_GlobalPoint >= need;
		// The label reads balance/price, for example "100/60".
		Assert.Equal(PlayerProperties.g_GlobalPoint + "/" + need, label.text);
		Assert.Equal(bEnough ? s_En : s_NoEn, label.color);
		Assert.Equal(bEnough, button.collider.enabled);
		Assert.Same(bEnough ? m_matEn : m_matNoEn, button.GetComponent<UITexture>().material);
	}

	private static FieldInfo Present(int kind, int n)
	{
		// n 0..2 picks One, Two or Three, so kind 1, n 2 is g_Present_Cap_Three. The fields are
		// static, hence null as the target of SetValue and GetValue.
		return typeof(PlayerProperties).GetField("g_Present_" + s_Kinds[kind] + "_" + new[] { "One", "Two", "Three" }[n]);
	}

	// All three presents of each kind set to its count.
	private static void SetPresents(params int[] counts)
	{
		for (int kind = 0; kind < 5; kind++)
		{
			for (int n = 0; n < 3; n++)
			{
				// counts needs an entry for each of the five kinds.
				Present(kind, n).SetValue(null, counts[kind]);
			}
		}
	}

	// A deal of a fresh Item_DealPresentManager, by its name.
	private static bool Deal(string method, params object[] args)
	{
		// A public method found by name and called on a new manager; the cast needs it to return
		// bool.
		return (bool)typeof(Item_DealPresentManager).GetMethod(method).Invoke(new Item_DealPresentManager(), args);
	}

	[Fact]
	public void G15_Weapons()
	{
		BuildItemMenu();
		Host.WakeLevel(1);
		GlobalVariableScript.g_CurrentTime = 1;
		PlayerProperties.g_PlayerLevel = 2;
		// Level 2 with 100 points, enough for weapon 2 (60) and weapon 3 (90).
		PlayerProperties.g_GlobalPoint = 100;
		PlayerProperties.g_strCurrentCoin = "1_SunflowerCoin";
		Click(m_ItemButton);
		// Opening the menu pauses the game, makes the item camera main and turns off the main
		// camera's UICamera.
		Assert.Equal(0, Time.timeScale);
		Assert.Same(m_CamItem, Camera.main);
		Assert.False(m_CamMain.GetComponent<UICamera>().enabled);
		Assert.Same(m_matCoin[1], GlobalVariableScript.g_matCurrentCoin);
		// Level 2: weapon 1 got, 2 next, the rest locked; weapon 3's coin price still shows as
		// affordable at "100/90".
		AssertPanels("GNLLLLLLL");
		AssertPrice(m_Labels[2], m_Exchange[2, 1], 60);
		AssertPrice(m_Labels[3], m_Exchange[3, 1], 90);

		Click(m_Exchange[2, 0]);
		// Weapon 2's present button opens no sure menu here, with a new game's presents.
		Assert.False(m_SureMenu.activeSelf);
		Click(m_Exchange[2, 1]);
		Click(m_Sure);
		Assert.False(m_SureMenu.activeSelf);
		// Weapon 2 costs 60: 100 - 60 = 40. Its damage 2 and experience 0.2 are the values
		// BuildWeapons set for k = 2.
		Assert.Equal(40, PlayerProperties.g_GlobalPoint);
		Assert.Equal("2_PizzaCoin", PlayerProperties.g_strCurrentCoin);
		Assert.Equal(2, PlayerProperties.g_fWeaponDamage);
		Assert.Equal(0.2f, PlayerProperties.g_fWeaponExp);
		Assert.Same(m_matCoin[2], GlobalVariableScript.g_matCurrentCoin);
		// Checked to four decimal places.
		Assert.Equal(3.02, GlobalVariableScript.g_CoinDamage, 4);
		AssertPanels("GGLLLLLLL");
		AssertPrice(m_Labels[3], m_Exchange[3, 1], 90);
		// With 40 points weapon 3's coin button, at 90, opens nothing and takes nothing.
		Click(m_Exchange[3, 1]);
		Assert.False(m_SureMenu.activeSelf);
		Assert.Equal(40, PlayerProperties.g_GlobalPoint);

		// Leaving undoes all three changes the menu made on opening.
		Click(m_Leave);
		Assert.Equal(1, Time.timeScale);
		Assert.Same(m_CamMain, Camera.main);
		Assert.True(m_CamMain.GetComponent<UICamera>().enabled);

		PlayerProperties.g_PlayerLevel = 3;
		// One of each Tie, Cap and Diving present, and weapon 3 takes one of each kind (s_Sets row
		// 3), so the three counts checked below drop to 0 while points stay 40.
		SetPresents(1, 1, 1, 0, 0);
		Click(m_ItemButton);
		AssertPanels("GGNLLLLLL");
		Assert.True(m_Exchange[3, 0].collider.enabled);
		Click(m_Exchange[3, 0]);
		Click(m_Sure);
		Assert.Equal(40, PlayerProperties.g_GlobalPoint);
		Assert.Equal(0, PlayerProperties.g_Present_Tie_Two + PlayerProperties.g_Present_Cap_One + PlayerProperties.g_Present_Diving_Three);
		Assert.Equal("3_FootballCoin", PlayerProperties.g_strCurrentCoin);
		Assert.Equal(4.03, GlobalVariableScript.g_CoinDamage, 4);
		AssertPanels("GGGLLLLLL");
	}

	[Fact]
	public void G16_Upgrades()
	{
		BuildItemMenu();
		Effect_Skill_Script skill = Make("Skill").AddComponent<Effect_Skill_Script>();
		skill.m_oBackGround = Drawn("SkillBack", skill.gameObject);
		skill.m_objSkillNum = Make("SkillNum", skill.gameObject);
		skill.m_objSkillNum.AddComponent<UILabel>().material = new Material();
		Host.WakeLevel(1);
		GlobalVariableScript.g_CurrentTime = 1;
		// GameTest does not empty this queue, so it is emptied here.
		GlobalVariableScript.g_queSkillTypeCoin.Clear();
		PlayerProperties.g_GlobalPoint = 200;
		Click(m_ItemButton);
		Click(m_OtherTab);
		Assert.True(m_Other.activeSelf);
		Assert.False(m_Damage.activeSelf);
		UI_Item_OtherManage_Script.ItemInfo[] items = m_Upgrades.m_items;
		for (int i = 0; i < 12; i++)
		{
			// With 200 points rows 0..5 (30..180) are affordable and rows 6..11 (210..360) are
			// not.
			AssertPrice(items[i].labelObj.GetComponent<UILabel>(), items[i].btnObj, 30 * (i + 1));
		}

		GameObject fire = items[5].btnObj;
		Click(fire);
		Click(m_OtherSure);
		// The fire row costs 180: 200 - 180 = 20. Owned, its label reads "20/180" and its button
		// is disabled.
		Assert.Equal(20, PlayerProperties.g_GlobalPoint);
		Assert.Equal(1, PlayerProperties.g_iFireCoin_upNum);
		Assert.True(items[5].paExObj.activeSelf);
		Assert.Equal("20/180", items[5].labelObj.GetComponent<UILabel>().text);
		Assert.False(fire.collider.enabled);
		Assert.Same(m_matNoEn, fire.GetComponent<UITexture>().material);
		Click(fire);
		Assert.False(m_OtherSureMenu.activeSelf);
		Assert.Equal(20, PlayerProperties.g_GlobalPoint);

		Click(m_OtherTab);
		// Six down keys from the Other tab end on row 5's Owned panel; 1148 is two lines of 574.
		Key(KeyCode.DownArrow, 6);
		Assert.Same(items[5].paExObj, UICamera.selectedObject);
		Assert.Equal(1148, m_Scroll.transform.localPosition.y);
		Key(KeyCode.UpArrow);
		Key(KeyCode.RightArrow);
		Assert.Same(items[4].btnObj, UICamera.selectedObject);
		// The clip range moves opposite to the scroll, and the hand ends at y 0.
		Assert.Equal(-1148, m_Scroll.GetComponent<UIPanel>().clipRange.y);
		Assert.Equal(0, m_Hand.transform.position.y, 3);
		m_Background.SendMessage("OnDrag", new Vector2(0, 100));
		// A 100 drag on the background moves the Other page up by 100.
		Assert.Equal(100, m_Other.transform.localPosition.y);

		// Escape is fed as host input for the next frame; afterwards the game is unpaused.
		Host.PressKey(KeyCode.Escape);
		Host.Step();
		Assert.Equal(1, Time.timeScale);
		GlobalVariableScript.g_queSkillTypeCoin.Enqueue(GlobalVariableScript.sSkillType.g_eFire);
		Host.Step();
		// One fire skill queued after the single fire upgrade gives 10 fire coins.
		Assert.Equal(10, GlobalVariableScript.g_iFireCoinNum);
	}

	[Fact]
	public void PresentSetsOfTheNineWeapons()
	{
		PlayerProperties.g_GlobalPoint = 0;
		for (int w = 0; w < 9; w++)
		{
			// One above the set in every kind, so after a successful deal every present is left at
			// exactly 1.
			int[] oneMore = new int[5];
			for (int kind = 0; kind < 5; kind++)
			{
				oneMore[kind] = s_Sets[w, kind] + 1;
			}
			for (int kind = 0; kind < 5; kind++)
			{
				// Only kinds the weapon uses. Each of the three presents in turn is set one short
				// while its siblings have one spare; both deal paths must refuse and leave the
				// counts as they were.
				for (int n = 0; n < 3 && s_Sets[w, kind] > 0; n++)
				{
					SetPresents(oneMore);
					Present(kind, n).SetValue(null, s_Sets[w, kind] - 1);
					Assert.False(Deal("f_Item_Deal_Button_" + (w + 1)));
					Assert.False(Deal("f_Item_Deal_Level_" + (w + 1), "Short", 1f, 1f, 0, null, true));
					Assert.Equal(s_Sets[w, kind] - 1, Present(kind, n).GetValue(null));
					Assert.Equal(oneMore[kind], Present(kind, (n + 1) % 3).GetValue(null));
				}
			}
			SetPresents(oneMore);
			Assert.True(Deal("f_Item_Deal_Button_" + (w + 1)));
			// The string given is what a successful level deal stores as the current coin.
			Assert.True(Deal("f_Item_Deal_Level_" + (w + 1), "Weapon" + w, 1f, 1f, 999, null, true));
			Assert.Equal("Weapon" + w, PlayerProperties.g_strCurrentCoin);
			for (int kind = 0; kind < 5; kind++)
			{
				for (int n = 0; n < 3; n++)
				{
					Assert.Equal(1, Present(kind, n).GetValue(null));
				}
			}
		}
		// 998 is one below the 999 passed. The deal fails and changes neither points nor the
		// current coin, which is still the last pass's Weapon8.
		PlayerProperties.g_GlobalPoint = 998;
		Assert.False(Deal("f_Item_Deal_Level_9", "Dear", 1f, 1f, 999, null, false));
		Assert.Equal(998, PlayerProperties.g_GlobalPoint);
		Assert.Equal("Weapon8", PlayerProperties.g_strCurrentCoin);
	}

	[Fact]
	public void BuyItem_TooDearBoughtOwned()
	{
		int bonus = (int)UpgradePropertyScript.gameProperty.iBouns_up;
		PlayerProperties.g_GlobalPoint = 50;
		// 51 against 50 points is refused; exactly 50 buys it and leaves 0.
		PlayerProperties.BuyItem(bonus, 51);
		Assert.Equal(50, PlayerProperties.g_GlobalPoint);
		Assert.Equal(0, PlayerProperties.g_iBouns_upNum);
		PlayerProperties.BuyItem(bonus, 50);
		Assert.Equal(0, PlayerProperties.g_GlobalPoint);
		Assert.Equal(1, PlayerProperties.g_iBouns_upNum);
		PlayerProperties.g_GlobalPoint = 100;
		// A second buy of the owned bonus at 10 is refused even with 100 points.
		PlayerProperties.BuyItem(bonus, 10);
		Assert.Equal(100, PlayerProperties.g_GlobalPoint);
		Assert.Equal(1, PlayerProperties.g_iBouns_upNum);
		// Each of the other eleven has its own count.
		for (int id = 0; id < 11; id++)
		{
			PlayerProperties.BuyItem(id, 1);
			Assert.Equal(1, PlayerProperties.GetItemNum(id));
		}
		// Eleven buys at 1 point each: 100 - 11 = 89.
		Assert.Equal(89, PlayerProperties.g_GlobalPoint);
	}
}
