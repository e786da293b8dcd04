/*
 * Drives the shop purchase flow, the return to the menu, the debug panel and the menu scenery by
 * building each scene's objects by hand, waking level 1 and sending the messages the UI would
 * send. Components are wired to one another through public fields. Clicks and presses go through
 * SendMessage, and Host.Step or Host.Run let frames and time pass. Static game state such as
 * coins, timeScale, payment flags and the pools is set before use and read back in asserts, so the
 * order of sends and steps within each test matters.
 */
using UnityEngine;
using Xunit;

public class ShopMenuDebugTests : GameTest
{
	// The game's UI camera, with the back key and the confirm box.
	private static GameObject BuildUICamera(out GameObject box)
	{
		GameObject camera = Make("UICamera");
		// The MainCamera tag is what lets Camera.main find this camera, and the shop test compares
		// Camera.main against it after entering and leaving the shop.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<BackKeyProcess>();
		// The box is a child of the camera, so it is destroyed along with it. The tests open it
		// through the back key or the menu button and close it through btnOK or btnCancel.
		box = Make("MessageBox", camera);
		MessageBox messageBox = box.AddComponent<MessageBox>();
		messageBox.btnOK = Make("OK", box);
		messageBox.btnCancel = Make("Cancel", box);
		messageBox.lblMessage = Make("Message", box).AddComponent<UILabel>();
		return camera;
	}

	// A debug button with its own label.
	private static T Button<T>(GameObject parent) where T : Component
	{
		GameObject button = Make(typeof(T).Name, parent);
		// The UILabel is added before T, so it already exists when T's component is created. Text
		// reads this label back.
		button.AddComponent<UILabel>();
		return button.AddComponent<T>();
	}

	private static void Press(Component button)
	{
		// SendMessage calls OnPress(true) on every component of the button's object, as a
		// touch-down would. It requires a receiver, so sending to an object with no OnPress
		// handler makes Unity report an error.
		button.gameObject.SendMessage("OnPress", true);
	}

	private static string Text(Component obj)
	{
		// This only works on objects that carry a UILabel, such as those built by Button.
		return obj.GetComponent<UILabel>().text;
	}

	[Fact]
	public void G17_Shop()
	{
		// These are static fields that outlive a single test, so they are set before any shop
		// object wakes: no payment is in progress and the player has 100 coins.
		GlobalVariableScript.g_CurrentTime = 1;
		PaymentManager.CurrentPaymentPlatform = PaymentPlatform.UnAvailable;
		BuyButtonScript.PaymentIng = false;
		PlayerProperties.g_GlobalPoint = 100;
		GameObject box;
		GameObject ui = BuildUICamera(out box);
		GameObject shop = Make("ShopCamera");
		GameObject buy = Make("Buy", shop);
		BuyButtonScript buyScript = buy.AddComponent<BuyButtonScript>();
		// The paid purchase later raises the coins from 100 to 170, so the test expects this ID to
		// add 70.
		buyScript.IapID = "10002";
		GameObject dialog = Make("Dialog", shop);
		// The dialog starts hidden. The OK script on its child shows and hides it through
		// ShopDialogUIRoot.
		dialog.SetActive(false);
		GameObject ok = Make("OK", dialog);
		buyScript.uiDialogScript = ok.AddComponent<UIShopDialogScript>();
		buyScript.uiDialogScript.ShopDialogUIRoot = dialog;
		UILabel notice = buyScript.uiDialogScript.lblNoticeInfo = Make("Notice", dialog).AddComponent<UILabel>();
		GameObject exit = Make("Exit", shop);
		UIShopExitButtonScript exitScript = exit.AddComponent<UIShopExitButtonScript>();
		GameObject go = Make("GoShopping", ui);
		UIGoShoppingButtonScript goScript = go.AddComponent<UIGoShoppingButtonScript>();
		// The chained assignments give both buttons the same shop root and the same pair of
		// cameras, so entering and leaving swap between exactly these two.
		goScript.shopUICamera = exitScript.ShopUICamera = shop;
		goScript.m_ShopCamera = exitScript.m_ShopCamera = shop.AddComponent<Camera>();
		goScript.m_MainCamera = exitScript.m_MainCamera = ui.GetComponent<Camera>();
		// activedObj is what each button selects after its click: the buy button on entering the
		// shop, GoShopping on leaving it.
		goScript.activedObj = buy;
		exitScript.activedObj = go;
		Host.WakeLevel(1);
		Host.Step();
		// After the first frame, the shop root is inactive until GoShopping is clicked.
		Assert.False(shop.activeSelf);

		go.SendMessage("OnClick");
		Host.Step();
		// Opening the shop sets timeScale to 0 and makes the shop camera Camera.main. The exit
		// click at the end must restore both.
		Assert.Equal(0, Time.timeScale);
		Assert.Same(shop, Camera.main.gameObject);
		Assert.Same(buy, UICamera.selectedObject);

		// this desktop: not supported, nothing charged
		buy.SendMessage("OnClick");
		// With PaymentPlatform.UnAvailable on the default platform, the click only shows the
		// notice and moves the selection to the dialog's OK.
		Assert.Equal("not support", notice.text);
		Assert.Same(ok, UICamera.selectedObject);
		Host.Step();
		ok.SendMessage("OnClick");
		// OK hides the dialog and hands the selection back to the buy button.
		Assert.False(dialog.activeSelf);
		Assert.Same(buy, UICamera.selectedObject);

		// a phone: the stand-in SDK answers unpaid
		Host.SetPlatform(RuntimePlatform.Android);
		// With g_bTestPays still off, the purchase fails. The failure notice shows, the
		// in-progress flag is cleared, the coins stay at 100 and no GlobalPoint key is written.
		buy.SendMessage("OnClick");
		Assert.Equal("支付失败", notice.text);
		Assert.False(BuyButtonScript.PaymentIng);
		Assert.Equal(100, PlayerProperties.g_GlobalPoint);
		Assert.False(PlayerPrefs.HasKey(SaveNameManage_Script.g_sName_GlobalPoint));
		ok.SendMessage("OnClick");

		// The finally switches the flag back off even if the click throws. The flag is static, so
		// if it were left on it would carry into later tests.
		StandInPaymentSDK.g_bTestPays = true;
		try
		{
			buy.SendMessage("OnClick");
		}
		finally
		{
			StandInPaymentSDK.g_bTestPays = false;
		}
		// 100 + 70 = 170, both in memory and in the saved GlobalPoint key, so a paid purchase is
		// saved at once.
		Assert.Equal(170, PlayerProperties.g_GlobalPoint);
		Assert.Equal(170, PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_GlobalPoint));
		// A successful purchase also opens the dialog, and its OK returns the selection to buy
		// just as it did after the failed attempt.
		Assert.True(dialog.activeSelf);
		ok.SendMessage("OnClick");
		Assert.False(dialog.activeSelf);
		Assert.Same(buy, UICamera.selectedObject);

		// Exit undoes the shop: timeScale goes back to 1, the shop is hidden, the UI camera is
		// Camera.main again and GoShopping is selected.
		exit.SendMessage("OnClick");
		Assert.Equal(1, Time.timeScale);
		Assert.False(shop.activeSelf);
		Assert.Same(ui, Camera.main.gameObject);
		Assert.Same(go, UICamera.selectedObject);
		// Back on the main UI, Escape is read by BackKeyProcess on the UI camera during the next
		// frame, which opens the confirm box.
		Host.PressKey(KeyCode.Escape);
		Host.Step();
		Assert.True(box.activeSelf);
	}

	[Fact]
	public void G18_BackToTheMenu()
	{
		// The whole scenario runs twice with the same asserts, once through the menu button and
		// once through the Escape key.
		foreach (bool bEscape in new bool[] { false, true })
		{
			// Clear starts each round from an empty scene. The level-0 callback counts how often
			// the menu level is loaded.
			Host.Clear();
			int menus = 0;
			Host.RegisterLevel(0, () => menus++);
			GameObject box;
			GameObject ui = BuildUICamera(out box);
			GameObject menuButton = Make("MenuButton", ui);
			menuButton.AddComponent<ExitGameMenu>();
			Host.WakeLevel(1);
			Host.Step();
			GameObject coin = Make("Coin");
			coin.AddComponent<Rigidbody>();
			// The same coin object goes into all six singleton pools, the corn stack and the drop
			// queue, and one level-up present is queued: 6 + 1 + 1 + 1 = 9 entries for Pooled.
			NormalCoinStack_Singleton.Instance.Push(coin);
			FiveCoinStack_Singleton.Instance.Push(coin);
			TenCoinStack_Singleton.Instance.Push(coin);
			cSingleton_DropCoin.Instance.Push(coin);
			DropCoinEffect_Singleton.Instance.Push(coin);
			UIMIEffect_Singleton.Instance.Push(coin);
			GlobalMonsterStackScript.g_CornObjectStack.Push(coin);
			GlobalVariableScript.g_queDropObject.Enqueue(coin);
			GlobalVariableScript.g_queLevelUpPresent.Enqueue(2);
			// 321 marks the coins, which should reach the save only after OK.
			PlayerProperties.g_GlobalPoint = 321;

			AskForMenu(menuButton, bEscape);
			Assert.True(box.activeSelf);
			// Cancel closes the box and changes nothing: the 9 pooled entries stay, nothing is
			// saved and level 1 stays loaded.
			box.GetComponent<MessageBox>().btnCancel.SendMessage("OnClick");
			Host.Step();
			Assert.False(box.activeSelf);
			Assert.Equal(9, Pooled());
			Assert.False(PlayerPrefs.HasKey(SaveNameManage_Script.g_sName_GlobalPoint));
			Assert.Equal(1, Application.loadedLevel);

			AskForMenu(menuButton, bEscape);
			// OK saves the coins and empties every pool and queue within the send itself, before
			// any step. The switch to level 0 happens on the next Step.
			box.GetComponent<MessageBox>().btnOK.SendMessage("OnClick");
			Assert.Equal(321, PlayerPrefs.GetInt(SaveNameManage_Script.g_sName_GlobalPoint));
			Assert.Equal(0, Pooled());
			Host.Step();
			Assert.Equal(0, Application.loadedLevel);
			Assert.Equal(1, menus);
			// Unity overloads == so that a destroyed object compares equal to null. Loading the
			// menu level has destroyed the UI camera.
			Assert.True(ui == null);
		}
	}

	// The menu button or the back key.
	private static void AskForMenu(GameObject menuButton, bool bEscape)
	{
		// The key press goes through Host and is only read during the following Step, whereas the
		// click is handled inside the send itself.
		if (bEscape)
		{
			Host.PressKey(KeyCode.Escape);
			Host.Step();
		}
		else
		{
			menuButton.SendMessage("OnClick");
		}
	}

	// What the coin, drop-effect, monster and effect pools and the queues hold.
	private static int Pooled()
	{
		// For the setup in G18, this sums to 9: six singleton pools plus the corn stack, the drop
		// queue and the level-up queue, one entry each.
		return NormalCoinStack_Singleton.Instance.getStackCount() + FiveCoinStack_Singleton.Instance.getStackCount()
			+ TenCoinStack_Singleton.Instance.getStackCount() + cSingleton_DropCoin.Instance.getStackCount()
			+ DropCoinEffect_Singleton.Instance.Count() + UIMIEffect_Singleton.Instance.Count()
			+ GlobalMonsterStackScript.g_CornObjectStack.Count + GlobalVariableScript.g_queDropObject.Count
			+ GlobalVariableScript.g_queLevelUpPresent.Count;
	}

	[Fact]
	public void G20_DebugPanel()
	{
		// These are baselines: the level-up button is expected to turn damage 1 into 1.02, and max
		// attack sets it to 10000.
		GlobalVariableScript.g_CoinDamage = 1;
		PlayerProperties.g_LuckyDrawNumber = 0;
		GameObject drop = Make("DropPosition");
		drop.AddComponent<AudioSource>();
		DropSomethingListenerScript listener = drop.AddComponent<DropSomethingListenerScript>();
		listener.m_DropEffect = Host.Prefab("DropEffect");
		listener.m_DeadCoin = Host.Prefab("DeadCoin");
		listener.m_DoubleCoin = Host.Prefab("DoubleCoin");
		listener.m_Mask_Two_Object = Host.Prefab("MaskTwo");
		listener.m_obj500Coin = Host.Prefab("Coin500");
		listener.m_BlueGem = Host.Prefab("BlueGem");

		// a monster place with its corn monster, and the HP label reading it
		GameObject corn = Host.Prefab("Corn");
		corn.tag = "CornTag";
		corn.AddComponent<AudioSource>();
		MonsterBuilderScript builder = corn.AddComponent<MonsterBuilderScript>();
		builder.m_Animation = Animated("Body", corn, "Normal", "Hit", "First", "Second", "Third", "Dead").animation;
		builder.m_Child = Drawn("Child", corn);
		builder.m_Child.AddComponent<BoxCollider>();
		MonsterChildScript child = builder.m_Child.AddComponent<MonsterChildScript>();
		child.m_Parent = corn;
		child.m_HitEffect = Make("Hit", corn);
		GameObject place = Make("MonsterPlace");
		monsterScript monster = place.AddComponent<monsterScript>();
		// Every monster prefab slot points at the same corn object, so whichever kind the place
		// spawns, it is this one. Both the left and right monster fields point back at the place.
		monster.m_CornMonsterPref = monster.m_EggplantMonsterPref = monster.m_OnionMonsterPref = monster.m_PotatoMonsterPref = corn;
		monster.m_PumpkinMonsterPref = monster.m_RedishMonsterPref = monster.m_TomatoMonsterPref = corn;
		monster.m_MushroomMonsterPref = monster.m_objInitialize = corn;
		monster.m_ChildHpDisplay = Drawn("HpBar", place);
		monster.m_oDropSomething = drop;
		monster.m_oMon_Left = monster.m_oMon_Right = place;
		GameObject hp = Make("TestHP");
		hp.AddComponent<UILabel>();
		// The HP label reads the monster held by the place. Once shown, it is expected to read "2
		// / 2".
		hp.AddComponent<Test_HPScript>().m_objMonster = place;

		GameObject luck = Make("LuckyDraw");
		LuckyDrawResultScript result = luck.AddComponent<LuckyDrawResultScript>();
		result.m_AnimationObject = Animated("Wheel", luck, "Turn");
		result.m_DropPositionObject = result.m_KnockoutObject = drop;
		result.m_LuckDrawEffectObejct = Make("LuckEffect");
		result.m_LuckDrawEffectObejct.AddComponent<LuckyDrawEffectScript>();

		// the debug panel and its buttons
		GameObject enter = Make("TestEnter");
		GameObject panel = Make("TestPanel");
		GameObject dropPanel = Make("DropPanel", panel);
		GameObject luckPanel = Make("LuckPanel", panel);
		Test_MenuEnterScript open = enter.AddComponent<Test_MenuEnterScript>();
		// m_bEnter makes this instance the opener: pressing it shows the panel and hides the enter
		// object.
		open.m_bEnter = true;
		open.m_panelTest = panel;
		open.m_objEnter = enter;
		open.m_panelDrop = dropPanel;
		open.m_panelLuck = luckPanel;
		Test_MenuEnterScript close = Button<Test_MenuEnterScript>(panel);
		// m_bLevel makes this second instance of the same script the closer, which shows the enter
		// object and hides the panel again.
		close.m_bLevel = true;
		close.m_panelTest = panel;
		close.m_objEnter = enter;
		Test_DisplayHPScript showHP = Button<Test_DisplayHPScript>(panel);
		showHP.m_objTestHP = hp;
		// m_objLabel points at the button itself, so the toggled text lands on the label Button
		// added.
		showHP.m_objLabel = showHP.gameObject;
		Test_AddCoinScript addCoin = Button<Test_AddCoinScript>(panel);
		Test_LevelUpScript levelUp = Button<Test_LevelUpScript>(panel);
		Test_MaxAttack maxAttack = Button<Test_MaxAttack>(panel);
		Test_DeleteSaveScript deleteSave = Button<Test_DeleteSaveScript>(panel);
		Test_DropButtonScript showDrop = Button<Test_DropButtonScript>(panel);
		showDrop.m_panelDrop = dropPanel;
		showDrop.m_objLabel = showDrop.gameObject;
		// The three drop buttons share one script and differ only in their flag: dead coin, double
		// coin, and the Mask_Two present type.
		Test_DropSomethingScript[] drops = new Test_DropSomethingScript[3];
		for (int i = 0; i < drops.Length; i++)
		{
			drops[i] = Button<Test_DropSomethingScript>(dropPanel);
			drops[i].m_objDrop = drop;
		}
		drops[0].m_bDead = true;
		drops[1].m_bDouble = true;
		drops[2].m_CurrentType = PresentDirectory_Singeleton.PresentType.Mask_Two;
		Test_500CoinScript coin500 = Button<Test_500CoinScript>(dropPanel);
		coin500.m_objDrop = drop;
		Test_LuckScript showLuck = Button<Test_LuckScript>(panel);
		showLuck.m_panelLuck = luckPanel;
		showLuck.m_objLabel = showLuck.gameObject;
		Test_SeLuckScript chooseLuck = Button<Test_SeLuckScript>(luckPanel);
		chooseLuck.m_objLuck = luck;
		chooseLuck.m_TurnType = LuckyDrawResultScript.TurnTableType.BlueGem;

		Host.WakeLevel(1);
		Host.Step();
		// After the first frame, both the panel and the HP label are hidden.
		Assert.False(panel.activeSelf);
		Assert.False(hp.activeSelf);
		Press(open);
		Assert.True(panel.activeSelf);
		Assert.False(enter.activeSelf);
		Assert.False(dropPanel.activeSelf);

		Press(showHP);
		// The step lets the HP label refresh before its text is read.
		Host.Step();
		Assert.Equal("Hidden HP", Text(showHP));
		Assert.Equal("2 / 2", hp.GetComponent<UILabel>().text);
		Press(showHP);
		Assert.Equal("Display HP", Text(showHP));
		Assert.False(hp.activeSelf);

		int coins = PlayerProperties.g_GlobalPoint;
		Press(addCoin);
		Assert.Equal(coins + 200, PlayerProperties.g_GlobalPoint);
		Press(levelUp);
		Assert.Equal(2, PlayerProperties.g_PlayerLevel);
		// Level 1 becomes 2 and damage 1 becomes 1.02, compared to three decimal places.
		Assert.Equal(1.02, GlobalVariableScript.g_CoinDamage, 3);
		Press(maxAttack);
		Assert.Equal(10000, GlobalVariableScript.g_CoinDamage);

		Press(showDrop);
		Assert.Equal("Hidden Drop", Text(showDrop));
		foreach (Test_DropSomethingScript button in drops)
		{
			Press(button);
		}
		Press(coin500);
		// The queue holds the listener's prefabs in exactly the order the buttons were pressed.
		GameObject[] dropped = { listener.m_DeadCoin, listener.m_DoubleCoin, listener.m_Mask_Two_Object, listener.m_obj500Coin };
		Assert.Equal(dropped, GlobalVariableScript.g_queDropObject.ToArray());
		Press(showDrop);
		Assert.Equal("Display Drop", Text(showDrop));
		Assert.False(dropPanel.activeSelf);

		// the chosen result: the wheel stops on the blue gem and drops it
		Press(showLuck);
		Assert.Equal("Hidden Luck", Text(showLuck));
		Press(chooseLuck);
		Press(showLuck);
		Assert.Equal("Select Luck", Text(showLuck));
		Assert.False(luckPanel.activeSelf);
		// Clearing the queue ensures that Peek after the spin sees only the wheel's drop.
		GlobalVariableScript.g_queDropObject.Clear();
		PlayerProperties.g_LuckyDrawNumber = 1;
		// The wheel turns for 2.2 s, then AddtoDecreaseAnimation starts its slowdown. After 3 more
		// seconds its yaw is expected at 108 to one decimal place, and TurnningAniamtion then
		// queues the BlueGem prefab chosen by chooseLuck.
		Host.Run(2.2f);
		luck.SendMessage("AddtoDecreaseAnimation");
		Host.Run(3);
		Assert.Equal(108, luck.transform.eulerAngles.y, 1);
		luck.SendMessage("TurnningAniamtion");
		Assert.Same(listener.m_BlueGem, GlobalVariableScript.g_queDropObject.Peek());

		// SaveGame writes a save first, so the delete button has a First key to remove. Deleting
		// also resets the level from 2 to 1.
		SaveFileManager_Script.SaveGame(true);
		Press(deleteSave);
		Assert.False(PlayerPrefs.HasKey(SaveNameManage_Script.g_sName_First));
		Assert.Equal(1, PlayerProperties.g_PlayerLevel);
		Press(close);
		// The closer restores the state from before the opener was pressed.
		Assert.True(enter.activeSelf);
		Assert.False(panel.activeSelf);
	}

	[Fact]
	public void G21_Scenery()
	{
		// With audio enabled at volume 0.3, waking the level is expected to set 0.3 on all eight
		// sources, including shoot and venom, which no manager field references.
		PlayerProperties.g_isDisAudio = false;
		PlayerProperties.g_CurrentAudio_Volume = 0.3f;
		GameObject camera = Make("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<UIRoot2DAdjustor>();
		// The camera sits at z = -10, and the two sheet effects below are expected to face it.
		camera.transform.position = new Vector3(0, 0, -10);
		GameObject cloud = Make("Cloud");
		cloud.AddComponent<UITexture>().material = new Material();
		MainUI_ClouldScript clouds = cloud.AddComponent<MainUI_ClouldScript>();
		clouds.m_isTopCloud = true;
		clouds.m_TopCloudOffset = 0.1f;
		GameObject board = Animated("Billboard", null, "Show");
		AnimationEvent pause = new AnimationEvent();
		pause.functionName = "OnPause";
		pause.time = 0.5f;
		board.animation.clip.AddEvent(pause);
		UI_Billboard_Script billboard = board.AddComponent<UI_Billboard_Script>();
		billboard.m_fDisplayTime = 1;
		billboard.m_fPuaseTime = 1;
		SpriteFlash flash = Make("Flash").AddComponent<SpriteFlash>();
		flash.FlashTime = 0.5f;
		flash.obj = Make("Star", flash.gameObject);
		SpriteMove bob = Make("Bob").AddComponent<SpriteMove>();
		bob.DstY = 1;
		bob.Speed = 0.1f;
		GameObject plate = Make("Plate");
		plate.AddComponent<Rigidbody>().isKinematic = true;
		// At 2 per step, three steps give a yaw of 6 degrees. The weapon's offset of 3 gives 9
		// degrees about z.
		plate.AddComponent<FrontPlamRotateScript>().m_offset = 2;
		GameObject weapon = Make("Weapon");
		weapon.AddComponent<UI_Item_We_Rotate>().m_offset = 3;
		GameObject shoot = Drawn("SpecialShoot");
		GameObject venom = Drawn("Venom");
		venom.transform.position = new Vector3(10, 0, -10);
		Effect_SpecialShoot_Script shootScript = shoot.AddComponent<Effect_SpecialShoot_Script>();
		// Both effects use a 2 x 2 sheet. After three steps the y offset is expected back at 0.
		shootScript.m_iColumnSum = shootScript.m_iRowSum = 2;
		Effect_Venom_Script venomScript = venom.AddComponent<Effect_Venom_Script>();
		venomScript.m_iColumnSum = venomScript.m_iRowSum = 2;
		Audio_Manager_Script manager = Make("AudioManager").AddComponent<Audio_Manager_Script>();
		GameObject[] sounds = { Make("Normal"), Make("Drop"), Make("GiftNormal"), Make("GiftExit"), Make("DropObject"), Make("LevelUp"), shoot, venom };
		foreach (GameObject sound in sounds)
		{
			sound.AddComponent<AudioSource>();
		}
		manager.m_Audio_Normal = sounds[0];
		manager.m_Audio_Drop = sounds[1];
		manager.m_Audio_Gift_Normal = sounds[2];
		manager.m_Audio_Gift_Exit = sounds[3];
		manager.m_DropObject = sounds[4];
		manager.m_LevelUpObject = sounds[5];
		Host.WakeLevel(1);
		foreach (GameObject sound in sounds)
		{
			Assert.Equal(0.3f, sound.audio.volume);
		}

		// The bob rises 0.1 per step: 0.3 after three steps, still short of DstY 1.
		Host.Step(3);
		Assert.Equal(0.2, cloud.GetComponent<UITexture>().material.mainTextureOffset.x, 3);
		Assert.Equal(0.3, bob.transform.localPosition.y, 3);
		Assert.Equal(6, plate.transform.eulerAngles.y, 3);
		Assert.Equal(9, weapon.transform.eulerAngles.z, 3);
		Assert.Equal(0, shoot.renderer.material.mainTextureOffset.y, 3);
		Assert.Equal(0, venom.renderer.material.mainTextureOffset.y, 3);
		// The shoot effect at the origin faces -z, towards the camera at (0,0,-10). The venom
		// effect at (10,0,-10) faces -x, towards the same camera.
		Assert.Equal(-1, (shoot.transform.rotation * Vector3.forward).z, 3);
		Assert.Equal(-1, (venom.transform.rotation * Vector3.forward).x, 3);
		Host.Step(2);
		// Two steps later the shoot effect has destroyed itself, and the overloaded == treats it
		// as null.
		Assert.True(shoot == null);

		// the flash toggles, the billboard shows after its display time, pauses at its event, then plays on
		Assert.True(flash.obj.activeSelf);
		Host.Run(0.6f);
		// At 0.6 s, past the 0.5 s FlashTime, the star is hidden. The billboard has not started
		// yet, since its display time is 1.
		Assert.False(flash.obj.activeSelf);
		Assert.False(board.animation.isPlaying);
		Host.Run(1);
		// By 1.6 s the clip plays but has stopped at its OnPause event with speed 0. After
		// m_fPuaseTime of 1 s, speed is back to 1. Then the clip ends, and 0.5 s later it plays
		// again.
		Assert.True(board.animation.isPlaying);
		Assert.Equal(0, board.animation["Show"].speed);
		Host.Run(1);
		Assert.Equal(1, board.animation["Show"].speed);
		Host.Run(1);
		Assert.False(board.animation.isPlaying);
		Host.Run(0.5f);
		Assert.True(board.animation.isPlaying);
	}
}
