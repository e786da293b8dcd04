/*
 * Checks the present pickups and the gift menu. The scene objects are built by hand, the scripts
 * are wired to each other through their public fields, level 1 is woken through Host, and the
 * objects are then driven with SendMessage. Results are read back from the static PlayerProperties
 * counts and coins, Time.timeScale, the cameras, and the textures and labels the menu scripts set.
 * G13 drops one present on the add-point plane; the G14 tests exchange a single present, drag and
 * close the list, and exchange whole sets.
 */
using UnityEngine;
using Xunit;

public class PresentGiftTests : GameTest
{
	/// <summary>
	/// The enum values are also the indexes into m_Presents, because BuildGiftMenu gives the
	/// present at index i the type (PresentType)i.
	/// </summary>
	private const int MaskOne = (int)PresentDirectory_Singeleton.PresentType.Mask_One;
	private const int MaskTwo = (int)PresentDirectory_Singeleton.PresentType.Mask_Two;

	/// <summary>
	/// These are four separate instances so Assert.Same can tell which texture a present shows.
	/// G14_GiftMenu expects the normal pair on a present the player holds and the gray pair on one
	/// at zero.
	/// </summary>
	private Texture m_texNormal = new Texture();
	private Texture m_texGray = new Texture();
	private Texture m_texGift = new Texture();
	private Texture m_texGrayGift = new Texture();
	private Material m_matNormal = new Material();
	private Material m_matBlink = new Material();
	private Camera m_MainCamera;
	private Camera m_GiftCamera;
	private GameObject m_GiftButton;
	private GameObject m_GiftMenu;
	private GameObject m_Background;
	private GameObject m_List;
	private GameObject m_Brace;
	private GameObject m_Confirm;
	private GameObject m_ConfirmOK;
	private GameObject m_SetConfirm;
	private GameObject m_SetOK;
	private GameObject m_NotEnough;
	private GameObject m_Exit;
	private UILabel m_CoinLabel;
	/// <summary>
	/// There are fifteen present buttons, one per PresentType value, and five set buttons in the
	/// order Cap, Tie, Diving, Mask, Pumpkin head.
	/// </summary>
	private GameObject[] m_Presents = new GameObject[15];
	private GameObject[] m_SetButtons = new GameObject[5];

	private static Camera MakeCamera(string name, string tag)
	{
		GameObject obj = Make(name);
		obj.tag = tag;
		obj.AddComponent<UICamera>();
		obj.AddComponent<AudioListener>();
		return obj.AddComponent<Camera>();
	}

	private static UITexture Textured(string name, GameObject parent)
	{
		UITexture texture = Make(name, parent).AddComponent<UITexture>();
		texture.material = new Material();
		return texture;
	}

	private static Texture Shown(GameObject obj)
	{
		return obj.GetComponent<UITexture>().material.mainTexture;
	}

	/// <summary>
	/// Reads the first UILabel on the object or below it. For a present that is its Num count
	/// label; for a confirm box it is its Coins price label.
	/// </summary>
	private static string Label(GameObject obj)
	{
		return obj.GetComponentInChildren<UILabel>().text;
	}

	// The game's gift button, and the gift menu with its list of fifteen presents and five sets, its confirm menus
	// and its exit, under the gift camera, as level 1 holds them.
	private void BuildGiftMenu()
	{
		GameObject audio = Make("ButtonAudio");
		audio.AddComponent<AudioSource>();
		Make("BackKey").AddComponent<BackKeyProcess>();
		m_MainCamera = MakeCamera("MainCamera", "MainCamera");
		m_GiftCamera = MakeCamera("GiftCamera", "Untagged");
		// The gift camera starts off, so opening the menu has to switch it on and the main camera
		// off.
		m_GiftCamera.enabled = false;
		GameObject mainUI = Make("MainUI", m_MainCamera.gameObject);
		m_GiftButton = Drawn("GiftButton", mainUI);
		m_GiftButton.AddComponent<BoxCollider>();
		UIGiftScript gift = m_GiftButton.AddComponent<UIGiftScript>();
		gift.m_GiftCamera = m_GiftCamera;
		gift.m_MainCamera = m_MainCamera;
		gift.m_ButtonManager = audio;
		gift.m_objItemEnter = Make("ItemEnter", mainUI);
		gift.m_matNormal = m_matNormal;
		gift.m_matFirstGameBlend = m_matBlink;
		gift.m_bNormal = false;

		GameObject giftRoot = m_GiftCamera.gameObject;
		m_GiftMenu = Make("GiftMenu", giftRoot);
		gift.m_GiftMenu = m_GiftMenu;
		m_CoinLabel = Make("Coins", m_GiftMenu).AddComponent<UILabel>();
		// The coin manager writes the coin total into this label, which G14_GiftMenu reads as "16"
		// after an exchange.
		m_CoinLabel.gameObject.AddComponent<UI_Gift_CoinManagerScript>().m_objCoinLabel = m_CoinLabel.gameObject;
		m_Background = Make("Background", m_GiftMenu);
		// The background is the drag surface, and m_Gift_Object points it at the list it moves.
		ControlGiftObjectScript background = m_Background.AddComponent<ControlGiftObjectScript>();
		background.m_isBackground = true;
		m_List = Make("List", m_GiftMenu);
		background.m_Gift_Object = m_List;
		m_Brace = Make("Brace", m_GiftMenu);
		ControlGiftObjectScript list = m_List.AddComponent<ControlGiftObjectScript>();
		// G14_GiftMenu checks that the list stays inside y 0 to m_max_YPosition 100 and that the
		// brace stays inside -40 to 0.
		list.m_max_YPosition = 100;
		list.m_BraceObject = m_Brace;
		list.m_max_Brace_y = -40;

		m_Confirm = Make("SingleConfirm", giftRoot);
		Make("Coins", m_Confirm).AddComponent<UILabel>();
		m_ConfirmOK = Make("OK", m_Confirm);
		UI_Sec_SingleExchangeScript ok = m_ConfirmOK.AddComponent<UI_Sec_SingleExchangeScript>();
		ok.m_isExchange = true;
		ok.m_Parent = m_Confirm;
		ok.m_NormalAudioObject = audio;
		ok.m_objLabelCoin = m_Confirm.GetComponentInChildren<UILabel>().gameObject;
		// Present i gets type i and a price of 6 coins, and it shares the one confirm box and OK
		// button. It is also put at index i of the OK script's m_ExchangeButton.
		for (int i = 0; i < 15; i++)
		{
			m_Presents[i] = Textured("Present" + i, m_List).gameObject;
			UI_Gift_ExchangeSingleScript present = m_Presents[i].AddComponent<UI_Gift_ExchangeSingleScript>();
			present.m_PresentType = (PresentDirectory_Singeleton.PresentType)i;
			present.m_AddPointYouWant = 6;
			present.m_GiftObject = Textured("Gift", m_Presents[i]).gameObject;
			present.m_objLabelNumDisplay = Make("Num", m_Presents[i]);
			present.m_objLabelNumDisplay.AddComponent<UILabel>();
			present.m_SecMenuObject = m_Confirm;
			present.m_Audio_Gift_Noral = audio;
			present.m_ExchangeButton = m_ConfirmOK;
			present.m_Background = m_Background;
			present.m_NormalTexture = m_texNormal;
			present.m_GrayTexture = m_texGray;
			present.m_NormalGift = m_texGift;
			present.m_GrayGift = m_texGrayGift;
			ok.m_ExchangeButton[i] = m_Presents[i];
		}

		m_SetConfirm = Make("SetConfirm", giftRoot);
		Make("Coins", m_SetConfirm).AddComponent<UILabel>();
		m_SetOK = Make("OK", m_SetConfirm);
		UISecMenuControlScript setMenu = m_SetConfirm.AddComponent<UISecMenuControlScript>();
		setMenu.m_isParent = true;
		setMenu.m_isExchangeCoinDisplay = true;
		setMenu.m_objLabelCoin = m_SetConfirm.GetComponentInChildren<UILabel>().gameObject;
		setMenu.m_ExchangeButton = m_SetOK;
		m_SetConfirm.SetActive(false);
		UISecMenuControlScript setOK = m_SetOK.AddComponent<UISecMenuControlScript>();
		setOK.m_isExchangeButton = true;
		setOK.m_Parent = m_SetConfirm;
		setOK.m_NormalAudioObject = audio;
		m_NotEnough = Make("NotEnough", giftRoot);
		m_NotEnough.SetActive(false);
		// Exactly one flag is true per button, so index 0 is the cap set and index 4 the pumpkin
		// head set, matching the coin table in G14_SetExchangeNeedsAFullSet.
		for (int i = 0; i < 5; i++)
		{
			m_SetButtons[i] = Make("Set" + i, m_List);
			UIGiftExchangeScript set = m_SetButtons[i].AddComponent<UIGiftExchangeScript>();
			set.m_isCapExchangeButton = i == 0;
			set.m_isTieExchangeButton = i == 1;
			set.m_isDivingExchangeButton = i == 2;
			set.m_isMaskExchangeButton = i == 3;
			set.m_isPumpkinHeadButton = i == 4;
			set.m_EnSecMenuObject = m_SetConfirm;
			set.m_DeSecMenuObject = m_NotEnough;
			set.m_NormalButtonObject = audio;
			set.m_Background = m_Background;
		}

		// The exit button gets every object it must hide or restore: the menu, the list, both
		// confirm boxes, NotEnough and the two cameras.
		m_Exit = Make("Exit", m_GiftMenu);
		UIGiftExitButtonScript exit = m_Exit.AddComponent<UIGiftExitButtonScript>();
		exit.m_Parent = m_GiftMenu;
		exit.m_MainUI = mainUI;
		exit.m_GiftPanel = m_List;
		exit.m_SecDeObject = m_NotEnough;
		exit.m_SecEnObject = m_SetConfirm;
		exit.m_SingleSecEnObject = m_Confirm;
		exit.m_GiftCamera = m_GiftCamera;
		exit.m_MainCamera = m_MainCamera;
		exit.m_Audio_Exit = audio;
	}

	[Fact]
	public void G13_Presents()
	{
		// This is the effect manager and the effect the plane shows when a present lands.
		// m_texMA_1 and m_texMA_2 are separate textures so the check below can tell them apart.
		GameObject manager = Make("MiddleEffectManager");
		manager.AddComponent<MiddleEffectMangerScript>();
		GameObject effect = Animated("Effect_Present", null, "Present");
		Effect_Present_Script presentEffect = effect.AddComponent<Effect_Present_Script>();
		presentEffect.m_EffectManager = manager;
		presentEffect.m_Child_1 = Drawn("Picture", effect);
		presentEffect.m_texMA_1 = new Texture();
		presentEffect.m_texMA_2 = new Texture();
		GameObject plane = Make("AddPointPlane");
		plane.tag = "AddPoint";
		plane.AddComponent<BoxCollider>();
		plane.AddComponent<AudioSource>();
		AddPointScript addPoint = plane.AddComponent<AddPointScript>();
		addPoint.m_isAddPointPlane = true;
		addPoint.m_DropCoinEffectPref = Host.Prefab("DropCoinEffect");
		addPoint.m_RL_PresentEffect = effect;
		// DropSomethingListenerScript's m_Mask_Two_Object, as the editor made it.
		GameObject prefab = Host.Prefab("Mask_Two_Object");
		prefab.tag = "PresentTag";
		prefab.AddComponent<BoxCollider>();
		prefab.AddComponent<PresentScript>().m_PresentType = PresentDirectory_Singeleton.PresentType.Mask_Two;
		Host.WakeLevel(1);
		GameObject present = (GameObject)Object.Instantiate(prefab, new Vector3(0, 2, -7), Quaternion.identity);
		Host.Step();

		// One trigger call goes to the plane and two go to the present. The count rising by
		// exactly one shows a repeated trigger is not counted again.
		plane.SendMessage("OnTriggerEnter", present.collider);
		present.SendMessage("OnTriggerEnter", plane.collider);
		present.SendMessage("OnTriggerEnter", plane.collider);
		Assert.Equal(1, PlayerProperties.g_Present_Mask_Two);
		Host.Step(2);
		Assert.True(effect.activeSelf);
		Assert.Same(presentEffect.m_texMA_2, presentEffect.m_Child_1.renderer.material.mainTexture);

		// Dropped far below the stage, the present is destroyed on the next step and its count
		// does not change again.
		present.transform.position = new Vector3(0, -60, -7);
		Host.Step();
		Assert.True(present == null);
		Assert.Equal(1, PlayerProperties.g_Present_Mask_Two);
	}

	[Fact]
	public void G14_GiftMenu()
	{
		// Two Mask_Two presents, ten coins and g_CurrentTime 1, all set before the build and the
		// wake.
		PlayerProperties.g_Present_Mask_Two = 2;
		PlayerProperties.g_GlobalPoint = 10;
		GlobalVariableScript.g_CurrentTime = 1;
		BuildGiftMenu();
		Host.WakeLevel(1);
		// The first game's blink, then the menu opens on the counts.
		Host.Run(0.5f);
		Assert.Same(m_matBlink, m_GiftButton.renderer.material);
		Assert.InRange(m_matBlink.GetFloat("_BlendSum"), 0.1f, 0.9f);
		Host.Run(3);
		Assert.Same(m_matNormal, m_GiftButton.renderer.material);

		// Opening the menu pauses the game (timeScale 0) and swaps to the gift camera.
		m_GiftButton.SendMessage("OnClick");
		Host.Step();
		Assert.True(m_GiftMenu.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Same(m_GiftCamera, Camera.main);
		Assert.False(m_MainCamera.enabled);
		Assert.False(m_Confirm.activeSelf);
		// A held present shows the normal textures and its count as "x2"; a present at zero shows
		// the gray ones and "x0".
		Assert.Same(m_texNormal, Shown(m_Presents[MaskTwo]));
		Assert.Same(m_texGift, Shown(m_Presents[MaskTwo].GetComponent<UI_Gift_ExchangeSingleScript>().m_GiftObject));
		Assert.Equal("x2", Label(m_Presents[MaskTwo]));
		Assert.Same(m_texGray, Shown(m_Presents[MaskOne]));
		Assert.Same(m_texGrayGift, Shown(m_Presents[MaskOne].GetComponent<UI_Gift_ExchangeSingleScript>().m_GiftObject));
		Assert.Equal("x0", Label(m_Presents[MaskOne]));

		// A present without a count does nothing; one with a count is exchanged after the confirm.
		m_Presents[MaskOne].SendMessage("OnClick");
		Assert.False(m_Confirm.activeSelf);
		m_Presents[MaskTwo].SendMessage("OnClick");
		Assert.True(m_Confirm.activeSelf);
		Assert.Equal("6", Label(m_Confirm));
		// OK is pressed with OnPress(true), not clicked. One step later the box is gone, the coins
		// are 10 + 6 = 16, and Mask_Two falls from 2 to 1.
		m_ConfirmOK.SendMessage("OnPress", true);
		Host.Step();
		Assert.False(m_Confirm.activeSelf);
		Assert.Equal(16, PlayerProperties.g_GlobalPoint);
		Assert.Equal("16", m_CoinLabel.text);
		Assert.Equal("x1", Label(m_Presents[MaskTwo]));

		// The list drags between its bottom (0) and top (100); a drag past either is refused.
		m_Background.SendMessage("OnDrag", new Vector2(0, 30));
		Assert.Equal(30, m_List.transform.localPosition.y);
		Assert.InRange(m_Brace.transform.localPosition.y, -40, 0);
		// From 30, the +80 drag would reach 110, above the top, and the -40 drag would reach -10,
		// below the bottom. y still at 30 after both shows that neither moved the list.
		m_Presents[MaskTwo].SendMessage("OnDrag", new Vector2(0, 80));
		m_Background.SendMessage("OnDrag", new Vector2(0, -40));
		Assert.Equal(30, m_List.transform.localPosition.y);

		// Exit undoes the opening: the menu is hidden, timeScale is 1, the main camera is back,
		// the gift camera is off and the list is reset to y 0.
		m_Exit.SendMessage("OnClick");
		Assert.False(m_GiftMenu.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.Same(m_MainCamera, Camera.main);
		Assert.False(m_GiftCamera.enabled);
		Assert.Equal(0, m_List.transform.localPosition.y);
	}

	// A set button takes one of each of its three presents for the set's coins, and only from a full set.
	[Fact]
	public void G14_SetExchangeNeedsAFullSet()
	{
		PlayerProperties.g_GlobalPoint = 0;
		BuildGiftMenu();
		Host.WakeLevel(1);
		// The menu is opened first and the counts are set afterwards, so the set buttons are
		// judged on counts changed while it is open.
		m_GiftButton.SendMessage("OnClick");
		PlayerProperties.g_Present_Cap_One = PlayerProperties.g_Present_Cap_Two = PlayerProperties.g_Present_Cap_Three = 1;
		PlayerProperties.g_Present_Tie_One = PlayerProperties.g_Present_Tie_Two = PlayerProperties.g_Present_Tie_Three = 1;
		PlayerProperties.g_Present_Diving_One = PlayerProperties.g_Present_Diving_Two = PlayerProperties.g_Present_Diving_Three = 1;
		PlayerProperties.g_Present_Mask_One = PlayerProperties.g_Present_Mask_Two = PlayerProperties.g_Present_Mask_Three = 1;
		PlayerProperties.g_Present_PumpkinHead_One = PlayerProperties.g_Present_PumpkinHead_Two = PlayerProperties.g_Present_PumpkinHead_Three = 1;

		// Cap, Tie, Diving, Mask, Pumpkin in turn.
		int[] coins = { 28, 16, 31, 34, 40 };
		// Each set shows its price in the confirm box, and OK's OnClick closes the box and adds
		// that price: 28 + 16 + 31 + 34 + 40 = 149 coins in all.
		for (int i = 0; i < 5; i++)
		{
			int before = PlayerProperties.g_GlobalPoint;
			m_SetButtons[i].SendMessage("OnClick");
			Assert.True(m_SetConfirm.activeSelf);
			Assert.Equal(coins[i].ToString(), Label(m_SetConfirm));
			m_SetOK.SendMessage("OnClick");
			Assert.False(m_SetConfirm.activeSelf);
			Assert.Equal(before + coins[i], PlayerProperties.g_GlobalPoint);
		}
		// After a step every present label reads "x0", because the five sets took the single copy
		// of all fifteen presents.
		Host.Step();
		foreach (GameObject present in m_Presents)
		{
			Assert.Equal("x0", Label(present));
		}

		// Mask_Three stays at 0, so the mask set is incomplete. NotEnough opens instead of the
		// confirm box, and neither the coins (149) nor Mask_One change.
		PlayerProperties.g_Present_Mask_One = PlayerProperties.g_Present_Mask_Two = 1;
		m_SetButtons[3].SendMessage("OnClick");
		Assert.False(m_SetConfirm.activeSelf);
		Assert.True(m_NotEnough.activeSelf);
		Assert.Equal(149, PlayerProperties.g_GlobalPoint);
		Assert.Equal(1, PlayerProperties.g_Present_Mask_One);
	}
}
