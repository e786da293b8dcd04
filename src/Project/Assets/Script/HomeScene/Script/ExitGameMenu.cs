/*
 * When clicked, asks for confirmation. On OK it saves the game, empties every coin, drop and
 * effect pool and global queue used by the game scene, then loads scene 0, so the next game starts
 * with empty pools and queues.
 */
using UnityEngine;

public class ExitGameMenu : MonoBehaviour
{	
	void Awake()
	{
	}
	void OnClick() 
	{   //Initiate the message box.
		MessageBox.ShowOkCancel("你确定要返回主界面吗?", delegate() 
		{  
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
}
