/*
 * New-game button, hidden in a first game. On click it asks for confirmation; on OK it wipes the
 * save, shows the loading window and starts the scene load.
 */
using UnityEngine;

public class UI_Restart_Script : UIBaseLoginScript {

    public GameObject uiAbount;
    public GameObject uiHelp;
    public GameObject uiLoading;
    public GameObject uiMain;
    public GameObject uiOption;

	void Start () 
	{
        if (PlayerProperties.g_bFirstGame)
            this.gameObject.active = false;

        UIEventListener.Get(gameObject).onClick = ButtonNewGame_Click;
	}

    void ButtonNewGame_Click(GameObject btn)
    {
        gameObject.renderer.material.mainTexture = m_texNoClick;
        // Nothing is reset unless OK is chosen, because the cancel action passed here is null.
        MessageBox.ShowOkCancel("新游戏将清空游戏记录，是否继续？", () =>
            {
                SaveFileManager_Script.ResetSave();
                UIWindowManager.Instance.ShowWindow("Window_Loading", true);
                uiLoading.SendMessage("LoadingLevel");
            }, null);
    }
}
