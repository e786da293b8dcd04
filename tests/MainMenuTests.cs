using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	private MainUIScript m_MainUI;
	private GameObject m_Restart;
	private GameObject[] m_Windows;

	// The main menu as level 0 holds it.
	private void BuildMenu()
	{
		GameObject root = Make("UI Root");
		GameObject camera = Make("Camera", root);
		camera.AddComponent<UICamera>();
		camera.AddComponent<BackKeyProcess>();
		string[] names = { "Window_Main", "Window_Option", "Window_Help", "Window_Abount", "Window_Loading" };
		m_Windows = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			m_Windows[i] = Make(names[i], camera);
		}
		UIWindowManager manager = root.AddComponent<UIWindowManager>();
		manager.windows = new Transform[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			manager.windows[i] = m_Windows[i].transform;
		}
		GameObject box = Make("MessageBox", camera);
		MessageBox messageBox = box.AddComponent<MessageBox>();
		messageBox.btnOK = Make("OK", box);
		messageBox.btnCancel = Make("Cancel", box);
		messageBox.lblMessage = Make("Message", box).AddComponent<UILabel>();

		GameObject main = m_Windows[0];
		m_MainUI = main.AddComponent<MainUIScript>();
		m_MainUI.m_StartButton = Animated("StartAni", main, "StartIn");
		m_MainUI.m_OptionButton = Animated("OptionAni", main, "OptionIn");
		m_MainUI.m_HelpButton = Animated("HelpAni", main, "HelpIn");
		m_MainUI.m_RestartButton = Animated("RestartAni", main, "RestartIn");
		m_MainUI.m_Child_Start = Drawn("Start", m_MainUI.m_StartButton);
		m_MainUI.m_Child_Option = Drawn("Option", m_MainUI.m_OptionButton);
		m_MainUI.m_Child_Help = Drawn("Help", m_MainUI.m_HelpButton);
		m_MainUI.m_Child_Restart = Drawn("Restart", m_MainUI.m_RestartButton);
		m_Restart = m_MainUI.m_Child_Restart;
		UI_Restart_Script restart = m_Restart.AddComponent<UI_Restart_Script>();
		restart.m_Parent = m_MainUI.m_RestartButton;
		restart.m_ButtonAudio = Make("ButtonAudio", root);
		restart.m_ButtonAudio.AddComponent<AudioSource>();
		restart.uiLoading = m_Windows[4];
	}

	[Fact]
	public void M1_OpenTheMenu()
	{
		BuildMenu();
		Host.WakeLevel(0);
		Host.Step();

		Assert.True(m_Windows[0].activeSelf);
		for (int i = 1; i < m_Windows.Length; i++)
		{
			Assert.False(m_Windows[i].activeSelf);
		}
		Assert.False(m_Restart.activeSelf);

		Host.Run(0.2f);
		Assert.True(m_MainUI.m_StartButton.animation.isPlaying);
		Assert.False(m_MainUI.m_HelpButton.animation.isPlaying);
		Host.Run(0.4f);
		Assert.True(m_MainUI.m_HelpButton.animation.isPlaying);
	}
}
