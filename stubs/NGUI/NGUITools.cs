// Stand-in for NGUI's NGUITools (Tasharen's package is not served by a registry here):
// the two helpers the game calls to read and switch whether an object is active.
using UnityEngine;

public static class NGUITools
{
	public static bool GetActive(GameObject go)
	{
		return go != null && go.activeInHierarchy;
	}

	public static void SetActive(GameObject go, bool state)
	{
		go.SetActive(state);
	}
}
