/*
 * Drives the main menu: it staggers the intro animations of the start, option, help and restart
 * buttons, and it sets the back-key action for each menu window. Start subscribes to window-open
 * events and shows the main window. When the main window opens, BeginButtonAni stops the
 * animations, restores the child scales saved in Awake and rearms the flags that Update uses to
 * play each button in turn. The restart button joins the sequence only when
 * PlayerProperties.g_bFirstGame is false, which Awake sets when a saved PlayerPrefs key exists.
 */
using UnityEngine;

public class MainUIScript : MonoBehaviour 
{
	public GameObject m_StartButton;
	public GameObject m_OptionButton;
	public GameObject m_HelpButton;
	public GameObject m_RestartButton;
	public GameObject m_Child_Start;
	public GameObject m_Child_Help;
	public GameObject m_Child_Option;
    public GameObject m_Child_Restart;
    public GameObject m_AboutObj;
    public GameObject m_HelpObj;
    public GameObject m_OptionObj;
    private float m_Time;
    private bool m_isPlaying = false;
	private bool m_isPlayingStart = false;
    private bool m_isPlayingOption = false;
	private bool m_isPlayingHelp = false;
	private bool m_isPlayingRestart = false;
	private Vector3 m_LocalScale_Start;
	private Vector3 m_LocalScale_Help;
	private Vector3 m_LocalScale_Option;
	private Vector3 m_LocalScale_Restart;

    void Awake()
    {
        // Any value stored under this key marks an earlier game, which later lets the restart
        // button show and animate.
        if (PlayerPrefs.HasKey(SaveNameManage_Script.g_sName_First))
        {
            PlayerProperties.g_bFirstGame = false;
        }
        // Setting this true lets Update run the button sequence on the first frames, before any
        // window event arrives.
        m_isPlaying = true;
        foreach (AnimationState item in m_StartButton.animation)
        {
            // A speed of 0.5 plays every clip on these buttons at half rate.
            item.speed = 0.5f;
        }
        foreach (AnimationState item in m_OptionButton.animation)
        {
            item.speed = 0.5f;
        }
        foreach(AnimationState item in m_HelpButton.animation)
        {
            item.speed = 0.5f;
        }
        foreach (AnimationState item in m_RestartButton.animation)
        {
            item.speed = 0.5f;
        }
        // These scales are saved before any animation runs, so BeginButtonAni can put back the
        // scale that an interrupted animation leaves behind.
        m_LocalScale_Start = m_Child_Start.transform.localScale;
        m_LocalScale_Help = m_Child_Help.transform.localScale;
        m_LocalScale_Option = m_Child_Option.transform.localScale;
        m_LocalScale_Restart = m_Child_Restart.transform.localScale;
    }

	// Use this for initialization
	void Start () 
    {
        UIWindowManager.Instance.WindowOpened += OnUIWindowOpend;
        UIWindowManager.Instance.ShowWindow("Window_Main", true);
	}

    void OnUIWindowOpend(GameObject window)
    {
        if (window.name == "Window_Main")
        {
            BeginButtonAni();
        }
        switch (window.name)
        {
            case "Window_Main":
                // On the main window the back key closes an open message box; otherwise it asks
                // before quitting the application.
                BackKeyProcess.Instance.SetBackKeyProcessFunc(() =>
                {
                    UICamera.selectedObject = m_Child_Start;
                    if (MessageBox.IsOpened())
                    {
                        MessageBox.Hidden();
                    }
                    else
                    {
                        MessageBox.ShowOkCancel("你确定要退出游戏吗？",() => { Application.Quit(); }, null);
                    }
                });
                BeginButtonAni();
                break;
            // In each sub-window the back key returns to the main window and moves UI selection to
            // that window's opener object.
            case "Window_Abount":
                BackKeyProcess.Instance.SetBackKeyProcessFunc(() =>
                    {
                        UIWindowManager.Instance.ShowWindow("Window_Main", true);
                        UICamera.selectedObject = m_AboutObj;
                    });
                break;
            case "Window_Help":
                BackKeyProcess.Instance.SetBackKeyProcessFunc(() =>
                    {
                        UIWindowManager.Instance.ShowWindow("Window_Main", true);
                        UICamera.selectedObject = m_HelpObj;
                    });
                break;
            case "Window_Option":
                BackKeyProcess.Instance.SetBackKeyProcessFunc(() =>
                    {
                        UIWindowManager.Instance.ShowWindow("Window_Main", true);
                        UICamera.selectedObject = m_OptionObj;
                    });
                break;
        }
    }

	#region 主界面动画（图标） 
	public void BeginButtonAni()														// 开始按钮的动画
	{
		// m_Time is not reset here; it returns to 0 only when the sequence ends in Update.
		m_isPlaying = true;
        m_isPlayingOption = false;
        m_isPlayingHelp = false;
        m_isPlayingStart = false;
		m_isPlayingRestart = false;

		m_StartButton.animation.Stop ();
		m_OptionButton.animation.Stop ();
		m_HelpButton.animation.Stop ();
		m_RestartButton.animation.Stop ();
		
		m_Child_Start.transform.localScale = m_LocalScale_Start;
		m_Child_Help.transform.localScale = m_LocalScale_Help;
		m_Child_Option.transform.localScale = m_LocalScale_Option;
		m_Child_Restart.transform.localScale = m_LocalScale_Restart;

    }

	void Update () 
	{
        if (m_isPlaying)
        {
            // Only one branch runs per frame, and m_Time grows only when none fires. The buttons
            // therefore start at about 0.10, 0.35, 0.45 and 0.55 seconds of accumulated time.
            if (m_Time > 0.10f && m_isPlayingStart == false) 
            {
                m_StartButton.animation.Play ();
                m_isPlayingStart = true;
            } 
            else if (m_Time > 0.35f && m_isPlayingOption == false) 
            {
                m_OptionButton.animation.Play ();
                m_isPlayingOption = true;
            } 
            else if (m_Time > 0.45f && m_isPlayingHelp == false) 
            {
                m_HelpButton.animation.Play ();
                m_isPlayingHelp = true;
                // In a first game the restart button never plays, so the sequence ends after the
                // help button and the timer resets.
                if (PlayerProperties.g_bFirstGame)
                {
                    m_Time = 0;
                    m_isPlaying = false;
                }
            } 
			else if (m_Time > 0.55f && m_isPlayingRestart == false && PlayerProperties.g_bFirstGame == false)
			{
				// This is the last step for returning players: playing the restart button ends the
				// sequence and clears the timer for the next run.
				m_RestartButton.animation.Play ();
				m_isPlayingRestart = true;
				m_Time = 0;
				m_isPlaying = false;
			}
            else
            {
                m_Time += Time.deltaTime;
            }
        }
	}
	#endregion
}
