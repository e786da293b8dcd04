/*
 * Builds the level-0 main menu in code and drives it through the host's frame loop to check each
 * menu behaviour. BuildMenu creates the root, camera, audio objects, the five windows registered
 * with UIWindowManager, the message box and the loading window. It then wires the four animated
 * main buttons through Login, and BuildOption and BuildHelp fill the option and help windows. The
 * fields keep the created objects so each fact can click, drag, send keys and assert on them.
 * Progress, save and platform setup must come before OpenMenu, which sets the platform, registers
 * the level-1 flag, builds, wakes level 0 and steps one frame.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	/// <summary>
	/// M7 expects the exit button, and M9 the back key, to put this message in the box.
	/// </summary>
	private const string QuitText = "你确定要退出游戏吗？";

	private MainUIScript m_MainUI;
	private GameObject m_Restart;
	private GameObject[] m_Windows;
	private GameObject m_Audio;
	private GameObject m_BGM;
	private MessageBox m_Box;
	private GameObject m_DisBGM;
	private GameObject m_DisAudio;
	private GameObject m_BGMKnob;
	private GameObject m_AudioKnob;
	private GameObject m_OptionExit;
	private HelpExplainScript m_Help;
	private GameObject m_HelpArea;
	private GameObject m_HelpExit;
	/// <summary>
	/// One mark per help page, filled by BuildHelp; m_MarkOn is the lit material that AssertPage
	/// compares by reference.
	/// </summary>
	private UITexture[] m_Marks = new UITexture[7];
	private Material m_MarkOn = new Material();
	private GameObject m_About;
	private UILabel m_AboutText;
	private GameObject m_AboutClose;
	private GameObject m_Exit;
	private GameObject m_MoreGame;
	/// <summary>
	/// Set only by the level-1 builder registered in OpenMenu; AssertLoading reads it after a step.
	/// </summary>
	private bool m_bLevel1Built;

	// The main menu as level 0 holds it.
	private void BuildMenu()
	{
		GameObject root = Make("UI Root");
		GameObject camera = Make("Camera", root);
		camera.AddComponent<UICamera>();
		camera.AddComponent<BackKeyProcess>();
		m_Audio = Make("ButtonAudio", root);
		m_Audio.AddComponent<AudioSource>();
		m_Audio.AddComponent<MainMenuButtonAudiioPlayer>();
		m_BGM = Make("BGM", root);
		m_BGM.AddComponent<AudioSource>();
		m_BGM.AddComponent<BGMManager>();
		// The index order is the window number used everywhere: 0 main, 1 option, 2 help, 3 about,
		// 4 loading, so AssertOpen(1) means the options window.
		string[] names = { "Window_Main", "Window_Option", "Window_Help", "Window_Abount", "Window_Loading" };
		m_Windows = new GameObject[names.Length];
		UIWindowManager manager = root.AddComponent<UIWindowManager>();
		manager.windows = new Transform[names.Length];
		// m_Windows and manager.windows share the same index order.
		for (int i = 0; i < names.Length; i++)
		{
			m_Windows[i] = Make(names[i], camera);
			manager.windows[i] = m_Windows[i].transform;
		}
		GameObject box = Make("MessageBox", camera);
		m_Box = box.AddComponent<MessageBox>();
		m_Box.btnOK = Make("OK", box);
		m_Box.btnCancel = Make("Cancel", box);
		m_Box.lblMessage = Make("Message", box).AddComponent<UILabel>();
		UI_Loading_Script loading = m_Windows[4].AddComponent<UI_Loading_Script>();
		loading.bg = Make("bg", m_Windows[4]);
		loading.logo = Make("logo", m_Windows[4]);

		GameObject main = m_Windows[0];
		m_MainUI = main.AddComponent<MainUIScript>();
		m_MainUI.m_StartButton = Animated("StartAni", main, "StartIn");
		m_MainUI.m_OptionButton = Animated("OptionAni", main, "OptionIn");
		m_MainUI.m_HelpButton = Animated("HelpAni", main, "HelpIn");
		m_MainUI.m_RestartButton = Animated("RestartAni", main, "RestartIn");
		// The drawn children are the click targets, and their animated parents go to Login as
		// m_Parent.
		m_MainUI.m_Child_Start = Drawn("Start", m_MainUI.m_StartButton);
		m_MainUI.m_Child_Option = Drawn("Option", m_MainUI.m_OptionButton);
		m_MainUI.m_Child_Help = Drawn("Help", m_MainUI.m_HelpButton);
		m_MainUI.m_Child_Restart = Drawn("Restart", m_MainUI.m_RestartButton);
		m_Restart = m_MainUI.m_Child_Restart;
		Login<UI_Restart_Script>(m_Restart, m_MainUI.m_RestartButton).uiLoading = m_Windows[4];
		UIStartGameScript start = Login<UIStartGameScript>(m_MainUI.m_Child_Start, m_MainUI.m_StartButton);
		start.m_MainUI = main;
		start.m_LoadingObject = m_Windows[4];
		start.m_OptionButton = m_MainUI.m_OptionButton;
		start.m_HelpButton = m_MainUI.m_HelpButton;
		start.m_objRestart = m_Restart;
		BuildOption(Login<UIOptionGameScript>(m_MainUI.m_Child_Option, m_MainUI.m_OptionButton));
		BuildHelp(Login<UIHelpGameScript>(m_MainUI.m_Child_Help, m_MainUI.m_HelpButton));

		m_About = Make("About", main);
		m_AboutText = Make("Content", m_Windows[3]).AddComponent<UILabel>();
		m_AboutText.gameObject.AddComponent<UIAbountContentScript>();
		m_AboutClose = Make("Close", m_Windows[3]);
		m_About.AddComponent<UI_Abount_ButtonScript>().activedObj = m_AboutClose;
		UIAboutCloseButtonScript close = m_AboutClose.AddComponent<UIAboutCloseButtonScript>();
		close.mainUI = main.transform;
		close.aboutUI = m_Windows[3].transform;
		m_Exit = Make("Exit", main);
		m_Exit.AddComponent<UI_Exit_ButtonScript>();
		m_MoreGame = Make("MoreGame", main);
		m_MoreGame.AddComponent<UI_MoreGame_ButtonScript>();
	}

	// A main-menu button: its script on the drawn child of the animated button.
	private T Login<T>(GameObject button, GameObject parent) where T : UIBaseLoginScript
	{
		T script = button.AddComponent<T>();
		script.m_Parent = parent;
		script.m_ButtonAudio = m_Audio;
		return script;
	}

	private void BuildOption(UIOptionGameScript option)
	{
		GameObject window = m_Windows[1];
		// The chained assignments store each mark both in the option script and in a field. The
		// BGM mark starts inactive, and M4 expects the menu to turn it on when g_isDisBGM is set.
		option.m_DisBgmObject = m_DisBGM = Make("DisBGM", window);
		option.m_DisAudioObject = m_DisAudio = Make("DisAudio", window);
		m_DisBGM.SetActive(false);
		GameObject bar = Make("BGMBar", window);
		BGMControlMusicScript bgm = bar.AddComponent<BGMControlMusicScript>();
		// The knob range is -100..100: M4 drags +150, expects the knob clamped at 100 and volume
		// 1, and for the audio bar drags -150, expecting -100 and volume 0.
		bgm.m_MinPosition_X = -100;
		bgm.m_MaxPosition_X = 100;
		// The BGM knob becomes the window's activedObj; M4 later sends LeftArrow and expects the
		// BGM volume to fall from 1 to 0.9.
		option.activedObj = m_BGMKnob = Knob(bar, m_DisBGM);
		bar = Make("AudioBar", window);
		AudioControlMusicScript audio = bar.AddComponent<AudioControlMusicScript>();
		audio.m_MinPosition_X = -100;
		audio.m_MaxPosition_X = 100;
		m_AudioKnob = Knob(bar, m_DisAudio);
		m_OptionExit = Make("Exit", window);
		OptionUIScript exit = m_OptionExit.AddComponent<OptionUIScript>();
		exit.m_isExitButton = true;
		exit.m_Audio_Exit = m_Audio;
		exit.m_objRestart = m_Restart;
	}

	// The knob of a volume bar, at the bar's middle.
	private static GameObject Knob(GameObject bar, GameObject mark)
	{
		GameObject knob = Make("Knob", bar);
		knob.AddComponent<AudioSource>();
		CurrentVolumeScript volume = knob.AddComponent<CurrentVolumeScript>();
		// The kind comes from which control script the bar carries, so that script must be added
		// before Knob is called; the BGM bar gives m_isBGM true, the audio bar m_isAudio true.
		volume.m_isBGM = bar.GetComponent<BGMControlMusicScript>() != null;
		volume.m_isAudio = !volume.m_isBGM;
		volume.m_Parent = bar;
		volume.m_DisableObject = mark;
		return knob;
	}

	// Seven pages 100 apart, a mark for each, a drag area, the key target and the exit.
	private void BuildHelp(UIHelpGameScript help)
	{
		GameObject window = m_Windows[2];
		GameObject strip = Make("Pages", window);
		m_Help = strip.AddComponent<HelpExplainScript>();
		m_Help.m_Help = window;
		m_Help.m_HelpPageObject = Make("Marks", window);
		HelpPageDisplayScript marks = m_Help.m_HelpPageObject.AddComponent<HelpPageDisplayScript>();
		marks.m_PageControlObject = strip;
		marks.m_matPageIndex = m_MarkOn;
		marks.m_matNorPage = new Material();
		for (int i = 0; i < 7; i++)
		{
			// Page i rests at x = -100*i; for example page 3 is at -300, and AssertPage checks the
			// strip's x against this.
			m_Help.m_fPage[i] = -100 * i;
			marks.m_objPageExp[i] = Make("Mark" + i, m_Help.m_HelpPageObject);
			m_Marks[i] = marks.m_objPageExp[i].AddComponent<UITexture>();
		}
		m_HelpArea = Make("Area", strip);
		m_HelpArea.AddComponent<HelpChildrenScript>().m_Parent = strip;
		help.activedObj = Make("Keys", window);
		help.activedObj.AddComponent<HelpUIScript>();
		m_HelpExit = Make("Exit", window);
		// The exit also uses HelpUIScript, flagged as an exit and given the strip; M5 expects
		// leaving to reset the page to 0.
		HelpUIScript exit = m_HelpExit.AddComponent<HelpUIScript>();
		exit.m_isExitButton = true;
		exit.m_HelpExplain = strip;
		exit.m_Audio_Exit = m_Audio;
		exit.m_objRestart = m_Restart;
	}

	private void OpenMenu(PaymentPlatform platform = PaymentPlatform.UnAvailable)
	{
		// Defaults to UnAvailable; M6 and M8 pass other platforms, which change the about text,
		// exit and more-games behaviour.
		PaymentManager.CurrentPaymentPlatform = platform;
		// Registered before building so that the level-1 load in AssertLoading sets the flag.
		Host.RegisterLevel(1, () => m_bLevel1Built = true);
		BuildMenu();
		Host.WakeLevel(0);
		// One frame lets the menu scripts start, so M1 can assert the main window open right
		// after.
		Host.Step();
	}

	// Coins, level, presents and upgrades, coin look, weapon damage.
	private static void SetProgress(int coins, int level, int count, string coin, float weapon)
	{
		PlayerProperties.g_GlobalPoint = coins;
		PlayerProperties.g_PlayerLevel = level;
		// count feeds both the present mask and the fire-coin upgrade number; M2 and M3 check
		// both.
		PlayerProperties.g_Present_Mask_Two = count;
		PlayerProperties.g_iFireCoin_upNum = count;
		PlayerProperties.g_strCurrentCoin = coin;
		PlayerProperties.g_fWeaponDamage = weapon;
	}

	private static void Click(GameObject obj)
	{
		// Calls OnClick directly, without going through UICamera.
		obj.SendMessage("OnClick");
	}

	private static void Key(KeyCode key)
	{
		// Requires a selected object; NGUI's selectedObject is null when nothing is selected.
		UICamera.selectedObject.SendMessage("OnKey", key);
	}

	private static void Escape()
	{
		// Unlike Click, this goes through host input and a frame, so the back-key handling sees it
		// during an update.
		Host.PressKey(KeyCode.Escape);
		Host.Step();
	}

	// Only this window is open.
	private void AssertOpen(int window)
	{
		// Checks every window, so exactly one may be active.
		for (int i = 0; i < m_Windows.Length; i++)
		{
			Assert.Equal(i == window, m_Windows[i].activeSelf);
		}
	}

	// The loading window is up, level 1 is asked for and built at the frame's end.
	private void AssertLoading()
	{
		AssertOpen(4);
		// Loading is requested now; level 1 is built only at the next step.
		Assert.True(Application.isLoadingLevel);
		Host.Step();
		Assert.True(m_bLevel1Built);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void M1_OpenTheMenu()
	{
		OpenMenu();

		AssertOpen(0);
		Assert.False(m_Restart.activeSelf);

		// At 0.2 s the start animation plays but the help one has not begun; by 0.6 s it has.
		Host.Run(0.2f);
		Assert.True(m_MainUI.m_StartButton.animation.isPlaying);
		Assert.False(m_MainUI.m_HelpButton.animation.isPlaying);
		Host.Run(0.4f);
		Assert.True(m_MainUI.m_HelpButton.animation.isPlaying);
	}

	[Fact]
	public void M2_Start()
	{
		// The saved progress is overwritten in memory with fresh values, so Start must reload the
		// saved ones: 345 coins, level 6, count 2, fire coin. The expected coin damage is 1.06
		// plus the saved weapon damage 3.
		SetProgress(345, 6, 2, "2_FireCoin", 3);
		SaveFileManager_Script.SaveGame(true);
		SetProgress(70, 1, 0, "0_NormalCoin", 0);
		GlobalVariableScript.g_CoinDamage = 1;
		OpenMenu();

		Click(m_MainUI.m_Child_Start);
		Assert.Equal(345, PlayerProperties.g_GlobalPoint);
		Assert.Equal(6, PlayerProperties.g_PlayerLevel);
		Assert.Equal(2, PlayerProperties.g_Present_Mask_Two);
		Assert.Equal(2, PlayerProperties.g_iFireCoin_upNum);
		Assert.Equal("2_FireCoin", PlayerProperties.g_strCurrentCoin);
		Assert.Equal(1.06f + 3, GlobalVariableScript.g_CoinDamage, 4);
		Assert.True(m_Windows[4].GetComponent<UI_Loading_Script>().logo.activeSelf);
		AssertLoading();
	}

	[Fact]
	public void M3_NewGame()
	{
		SetProgress(345, 6, 2, "2_FireCoin", 3);
		SaveFileManager_Script.SaveGame(true);
		OpenMenu();
		// M1, with no save written, expects this button hidden.
		Assert.True(m_Restart.activeSelf);

		Click(m_Restart);
		Assert.True(m_Box.gameObject.activeSelf);
		Assert.Equal("新游戏将清空游戏记录，是否继续？", m_Box.lblMessage.text);
		// Cancel closes the box and keeps both the progress and the save key.
		Click(m_Box.btnCancel);
		Assert.False(m_Box.gameObject.activeSelf);
		Assert.Equal(345, PlayerProperties.g_GlobalPoint);
		Assert.True(PlayerPrefs.HasKey(SaveNameManage_Script.g_sName_First));
		AssertOpen(0);

		Click(m_Restart);
		// OK resets to 70 coins, level 1, no presents and the normal coin, deletes the save key,
		// then loads.
		Click(m_Box.btnOK);
		Assert.Equal(70, PlayerProperties.g_GlobalPoint);
		Assert.Equal(1, PlayerProperties.g_PlayerLevel);
		Assert.Equal(0, PlayerProperties.g_Present_Mask_Two);
		Assert.Equal("0_NormalCoin", PlayerProperties.g_strCurrentCoin);
		Assert.False(PlayerPrefs.HasKey(SaveNameManage_Script.g_sName_First));
		AssertLoading();
	}

	[Fact]
	public void M4_Options()
	{
		PlayerProperties.g_isDisBGM = true;
		OpenMenu();
		// With g_isDisBGM set, the BGM starts at volume 0.
		Assert.Equal(0, m_BGM.audio.volume);

		Click(m_MainUI.m_Child_Option);
		AssertOpen(1);
		Assert.True(m_DisBGM.activeSelf);
		Assert.False(m_DisAudio.activeSelf);

		m_BGMKnob.SendMessage("OnDrag", new Vector2(150, 0));
		// The volume is committed only after the mouse is released and a frame runs.
		Host.ReleaseMouse(0);
		Host.Step();
		Assert.Equal(100, m_BGMKnob.transform.localPosition.x);
		Assert.Equal(1, PlayerProperties.g_CurrentBGM_Volume);
		Assert.False(m_DisBGM.activeSelf);
		Assert.Equal(1, m_BGM.audio.volume);

		m_AudioKnob.SendMessage("OnDrag", new Vector2(-150, 0));
		Host.ReleaseMouse(0);
		Host.Step();
		Assert.Equal(-100, m_AudioKnob.transform.localPosition.x);
		Assert.Equal(0, PlayerProperties.g_CurrentAudio_Volume);
		Assert.Equal(0, m_AudioKnob.audio.volume);
		// The audio knob plays even at volume 0.
		Assert.True(m_AudioKnob.audio.isPlaying);

		// The player value changes at once (1 to 0.9), but the BGM source follows only after a
		// step.
		Key(KeyCode.LeftArrow);
		Assert.Equal(0.9f, PlayerProperties.g_CurrentBGM_Volume, 4);
		Host.Step();
		Assert.Equal(0.9f, m_BGM.audio.volume, 4);

		Click(m_OptionExit);
		AssertOpen(0);
	}

	[Fact]
	public void M5_Help()
	{
		OpenMenu();
		Click(m_MainUI.m_Child_Help);
		AssertOpen(2);

		// A -60 drag, once released, settles after 0.5 s on page 1, with the strip at -100.
		m_HelpArea.SendMessage("OnDrag", new Vector2(-60, 0));
		Host.ReleaseMouse(0);
		Host.Run(0.5f);
		AssertPage(1);

		// Two lefts from page 1 end on page 0.
		Key(KeyCode.LeftArrow);
		Key(KeyCode.LeftArrow);
		Host.Run(0.5f);
		AssertPage(0);
		// Seven rights from page 0 end on page 6, the last one.
		for (int i = 0; i < 7; i++)
		{
			Key(KeyCode.RightArrow);
			Host.Run(0.5f);
		}
		AssertPage(6);
		// A release with no drag leaves the page where it is.
		Host.ReleaseMouse(0);
		Host.Run(0.5f);
		AssertPage(6);

		Click(m_HelpExit);
		AssertPage(0);
		AssertOpen(0);
	}

	// The help shows this page, and only its mark is lit.
	private void AssertPage(int page)
	{
		Assert.Equal(page, m_Help.m_iPageIndex);
		Assert.Equal(-100 * page, m_Help.transform.localPosition.x);
		for (int i = 0; i < 7; i++)
		{
			// Compared by reference, so only the mark holding m_MarkOn counts as lit.
			Assert.Equal(i == page, m_Marks[i].material == m_MarkOn);
		}
	}

	[Fact]
	public void M6_About()
	{
		OpenMenu(PaymentPlatform.Android_ChinaTelecom);

		Click(m_About);
		Host.Step();
		AssertOpen(3);
		Assert.True(m_Audio.audio.isPlaying);
		// Only the start and end of the about text are checked.
		Assert.StartsWith("南瓜大本营 V2.1.0", m_AboutText.text);
		Assert.EndsWith("炫彩公司对此不承担任何法律责任。", m_AboutText.text);

		Click(m_AboutClose);
		AssertOpen(0);
	}

	[Fact]
	public void M7_Exit()
	{
		OpenMenu();

		Click(m_Exit);
		Assert.Equal(QuitText, m_Box.lblMessage.text);
		Click(m_Box.btnCancel);
		Assert.False(Host.HasQuit);
		Click(m_Exit);
		Click(m_Box.btnOK);
		Assert.True(Host.HasQuit);

		// HasQuit is reset by hand. With ChinaMobile, exit quits directly and the box stays
		// closed.
		Host.HasQuit = false;
		PaymentManager.CurrentPaymentPlatform = PaymentPlatform.Android_ChinaMobile;
		Click(m_Exit);
		Assert.True(Host.HasQuit);
		Assert.False(m_Box.gameObject.activeSelf);
	}

	[Fact]
	public void M8_MoreGames()
	{
		OpenMenu();
		Assert.False(m_MoreGame.activeSelf);

		// Host.Clear lets the second OpenMenu build a fresh menu. The more-games button is shown
		// only on ChinaMobile.
		Host.Clear();
		OpenMenu(PaymentPlatform.Android_ChinaMobile);
		Assert.True(m_MoreGame.activeSelf);
		Click(m_MoreGame);
		Assert.Equal("http://g.10086.cn/", Host.OpenedURL);
	}

	[Fact]
	public void M9_BackKey()
	{
		OpenMenu();

		// The first Escape opens the quit box and the second closes it without quitting; from the
		// options window, Escape returns to main.
		Escape();
		Assert.True(m_Box.gameObject.activeSelf);
		Assert.Equal(QuitText, m_Box.lblMessage.text);
		Escape();
		Assert.False(m_Box.gameObject.activeSelf);
		Assert.False(Host.HasQuit);

		Click(m_MainUI.m_Child_Option);
		Escape();
		AssertOpen(0);
	}
}
