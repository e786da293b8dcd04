/*
 * Routes the Escape (Android back) key to a replaceable handler. Awake registers this component as
 * the static instance and installs EscapeKeyDown. Other code can swap the handler through
 * SetBackKeyProcessFunc. Update calls the handler once per press unless a level is loading.
 */
using UnityEngine;
using System;

public class BackKeyProcess : MonoBehaviour {
	private Action onBackkeyPress;
	private Action defaultBackkeyPress;

	public Action DefaultBackkeyProcessFunc {
		get {
			// Caches the delegate, so repeated reads return the same instance.
			if (defaultBackkeyPress == null)
				defaultBackkeyPress = EscapeKeyDown;
			return defaultBackkeyPress;
		}
	}

	static BackKeyProcess _instance;

	void Awake() {
		// The most recently awakened component replaces any earlier one as the instance.
		_instance = this;
		SetBackKeyProcessFunc(DefaultBackkeyProcessFunc);
	}
	
	public static BackKeyProcess Instance {
		get {
			return _instance;
		}
	}

	public void SetBackKeyProcessFunc(Action onBackkeyPressed) {
		onBackkeyPress = onBackkeyPressed;
	}

	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape) && !Application.isLoadingLevel)
		{
			if (onBackkeyPress != null)
				onBackkeyPress();
		}
	}

	void EscapeKeyDown() {
		// An open message box is closed first, so a press never stacks dialogs.
		if(MessageBox.IsOpened())
			MessageBox.Hidden();
		else {
			// Scene 1 asks to return to scene 0; any other scene asks to quit the app.
			if(Application.loadedLevel == 1)
			{
				MessageBox.ShowOkCancel("你确定要返回主界面吗？",delegate {
					// Saves the game, then empties the static pools and queues, which would
					// otherwise keep their entries across the level load.
					SaveFileManager_Script.SaveGame(true);
					NormalCoinStack_Singleton.Instance.Clear();
					FiveCoinStack_Singleton.Instance.Clear();
					TenCoinStack_Singleton.Instance.Clear();
					cSingleton_DropCoin.Instance.Clear();
					NewPlayer_ManagerScript.m_listNewPlayer.Clear();
					UIMIEffect_Singleton.Instance.Clear();
					GlobalVariableScript.g_queDropObject.Clear();
					GlobalVariableScript.g_queLevelUpPresent.Clear();
					GlobalMonsterStackScript.Clear();

					DropCoinEffect_Singleton.Instance.Clear();
					Application.LoadLevel(0);
				}, null);
			}
			else 
			{
				MessageBox.ShowOkCancel("你确定要退出游戏吗?", () => Application.Quit(), () => { });
			}
		}
	}
	

}
