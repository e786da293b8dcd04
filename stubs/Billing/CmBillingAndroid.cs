// Stand-in for China Mobile's billing SDK (CmBillingAndroid, an Android plug-in not available here):
// only ExitWithUI(), which UI_Exit_ButtonScript calls; without the SDK's exit dialog it just ends the game.
using UnityEngine;

public class CmBillingAndroid
{
	public static readonly CmBillingAndroid Instance = new CmBillingAndroid();

	public void ExitWithUI()
	{
		Application.Quit();
	}
}
