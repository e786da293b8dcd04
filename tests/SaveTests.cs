/*
 * Checks that progress held in the static PlayerProperties is written to a prefs file, on a timer
 * after level 1 wakes and again on Application.Quit. It also checks that a fresh host starts from
 * defaults until LoadSaveWithoutMusic reads the file back.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
	private static void SetProgress(int coins)
	{
		PlayerProperties.g_GlobalPoint = coins;
		PlayerProperties.g_PlayerLevel = 7;
		PlayerProperties.g_Present_Mask_Two = 2;
		PlayerProperties.g_iFireCoin_upNum = 1;
		PlayerProperties.g_strCurrentCoin = "2_SilverCoin";
	}

	private static void BuildGame()
	{
		GameObject game = Make("GameSaveData");
		game.AddComponent<GameSaveData>();
		game.AddComponent<UI_SaveManager_Script>();
		Host.WakeLevel(1);
	}

	// A new host on the same prefs file, a new game's progress, then the save read back.
	private static void Restart(string path)
	{
		Host.Clear();
		SaveFileManager_Script.ResetSave();
		Host.UsePrefsFile(path);
	}

	[Fact]
	public void G19_Autosave()
	{
		string path = Path.Combine(Path.GetTempPath(), "G19_Autosave.prefs");
		File.Delete(path);
		Host.UsePrefsFile(path);
		BuildGame();
		SetProgress(123);
		// No file exists at 9.5 s but one does by 10.5 s, so the autosave lands between the two.
		Host.Run(9.5f);
		Assert.False(File.Exists(path));
		Host.Run(1.0f);
		Assert.True(File.Exists(path));

		Restart(path);
		// Before loading, the fresh game holds 70 coins, level 1, no presents and the normal coin.
		Assert.Equal(70, PlayerProperties.g_GlobalPoint);
		Assert.Equal(1, PlayerProperties.g_PlayerLevel);
		Assert.Equal(0, PlayerProperties.g_Present_Mask_Two);
		Assert.Equal("0_NormalCoin", PlayerProperties.g_strCurrentCoin);
		// The volume set before loading is kept through the load.
		PlayerProperties.g_CurrentBGM_Volume = 0.9f;
		SaveFileManager_Script.LoadSaveWithoutMusic();
		Assert.Equal(123, PlayerProperties.g_GlobalPoint);
		Assert.Equal(7, PlayerProperties.g_PlayerLevel);
		Assert.Equal(2, PlayerProperties.g_Present_Mask_Two);
		Assert.Equal(1, PlayerProperties.g_iFireCoin_upNum);
		Assert.Equal("2_SilverCoin", PlayerProperties.g_strCurrentCoin);
		Assert.Equal(0.9f, PlayerProperties.g_CurrentBGM_Volume);

		BuildGame();
		PlayerProperties.g_GlobalPoint = 5;
		// Quitting saves at once, so 5 coins come back rather than the autosaved 123.
		Application.Quit();
		Restart(path);
		SaveFileManager_Script.LoadSaveWithoutMusic();
		Assert.Equal(5, PlayerProperties.g_GlobalPoint);
		File.Delete(path);
	}
}
