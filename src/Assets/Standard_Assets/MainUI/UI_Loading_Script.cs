	/*
	 * Hides itself in Awake. LoadingLevel then shows the background and logo and loads build scene
	 * 1 asynchronously.
	 */
	using UnityEngine;

public class UI_Loading_Script : MonoBehaviour 
{
	public GameObject bg;
	public GameObject logo;

	void LoadingLevel()
	{
		bg.SetActive (true);
		logo.SetActive (true);
		Application.LoadLevelAsync (1);
	}
	
	void Awake()
	{
		gameObject.SetActiveRecursively(false);
	}

}
