// Plays Unity's part for level 0: builds the main menu's objects as the scene holds them, wakes the level, clicks
// Start and reports the level the game asks for, with the progress it loaded. Level 1 is not built here: the game
// only saves its progress there, on quit. The prefs file (first argument) keeps the save from one run to the next.
using System;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Attaching through the transform's parent makes the child's active state follow the parent's.
	/// A null parent leaves the object at the root, where WakeLevel wakes it.
	/// </summary>
	private static GameObject Make(string name, GameObject parent)
	{
		GameObject obj = new GameObject(name);
		if (parent != null)
		{
			obj.transform.parent = parent.transform;
		}
		return obj;
	}

	// A menu button's parent, which carries its fly-in animation.
	private static GameObject Animated(string name, GameObject parent)
	{
		GameObject obj = Make(name, parent);
		// The clip is named after the object plus "In", so StartButton gives StartButtonIn.
		// Setting it also adds its state, and playAutomatically stays off.
		obj.AddComponent<Animation>().clip = new AnimationClip(name + "In", 0.5f);
		return obj;
	}

	private static GameObject Button(string name, GameObject parent)
	{
		GameObject obj = Make(name, parent);
		obj.AddComponent<Renderer>().material = new Material();
		return obj;
	}

	public static void Main(string[] args)
	{
		string prefs = args.Length > 0 ? args[0] : "halloween.prefs";
		// Clear must come first because it loads prefs from null and empties the registered
		// levels. Run later, it would drop the file and the level 1 builder.
		Host.Clear();
		Host.UsePrefsFile(prefs);
		// The builder runs at the end of the frame that asks for level 1, after each root object
		// of level 0 is destroyed.
		Host.RegisterLevel(1, () => Make("SaveManager", null).AddComponent<UI_SaveManager_Script>());

		GameObject root = Make("UI Root", null);
		GameObject camera = Make("Camera", root);
		camera.AddComponent<UICamera>();
		camera.AddComponent<BackKeyProcess>();
		UIWindowManager windows = root.AddComponent<UIWindowManager>();
		// The order matters: index 0 is read back as the main window and index 4 as the loading
		// window.
		string[] names = { "Window_Main", "Window_Option", "Window_Help", "Window_Abount", "Window_Loading" };
		windows.windows = new Transform[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			windows.windows[i] = Make(names[i], camera).transform;
		}
		GameObject box = Make("MessageBox", camera);
		MessageBox messageBox = box.AddComponent<MessageBox>();
		messageBox.btnOK = Make("OK", box);
		messageBox.btnCancel = Make("Cancel", box);
		messageBox.lblMessage = Make("Message", box).AddComponent<UILabel>();

		GameObject main = windows.windows[0].gameObject;
		MainUIScript mainUI = main.AddComponent<MainUIScript>();
		mainUI.m_StartButton = Animated("StartButton", main);
		mainUI.m_OptionButton = Animated("OptionButton", main);
		mainUI.m_HelpButton = Animated("HelpButton", main);
		mainUI.m_RestartButton = Animated("RestartButton", main);
		mainUI.m_Child_Start = Button("Start", mainUI.m_StartButton);
		mainUI.m_Child_Option = Button("Option", mainUI.m_OptionButton);
		mainUI.m_Child_Help = Button("Help", mainUI.m_HelpButton);
		mainUI.m_Child_Restart = Button("Restart", mainUI.m_RestartButton);
		GameObject buttonAudio = Make("ButtonAudio", root);
		buttonAudio.AddComponent<AudioSource>();

		GameObject loading = windows.windows[4].gameObject;
		UI_Loading_Script loadingScript = loading.AddComponent<UI_Loading_Script>();
		loadingScript.bg = Make("Background", loading);
		loadingScript.logo = Make("Logo", loading);
		UIStartGameScript start = mainUI.m_Child_Start.AddComponent<UIStartGameScript>();
		start.m_Parent = mainUI.m_StartButton;
		start.m_MainUI = main;
		start.m_ButtonAudio = buttonAudio;
		start.m_LoadingObject = loading;
		start.m_OptionButton = mainUI.m_Child_Option;
		start.m_HelpButton = mainUI.m_Child_Help;
		start.m_objRestart = mainUI.m_Child_Restart;

		Host.WakeLevel(0);
		// This runs whole frames of Host.FrameStep, enough to cover one second, so Start has run
		// for every script before the state is read.
		Host.Run(1.0f);
		Console.WriteLine("Level " + Application.loadedLevel + ": " + (main.activeSelf ? "Window_Main" : "?") + " open, "
			+ (PlayerProperties.g_bFirstGame ? "no save yet" : "a save found in " + prefs));

		// The message reaches every script on the Start button, but only while the button is
		// active.
		mainUI.m_Child_Start.SendMessage("OnClick");
		Console.WriteLine("Start clicked: " + (loading.activeSelf ? "Window_Loading" : "?") + " shown, level "
			+ (Application.isLoadingLevel ? "being loaded" : "not asked for"));
		// This frame's end builds the level that was asked for, so loadedLevel reports it
		// afterwards.
		Host.Step();
		Console.WriteLine("Level " + Application.loadedLevel + " started with " + PlayerProperties.g_GlobalPoint + " coins at level "
			+ PlayerProperties.g_PlayerLevel + ", coin " + PlayerProperties.g_strCurrentCoin);
		Application.Quit();
		Console.WriteLine("Quit: progress saved to " + prefs);
	}
}
