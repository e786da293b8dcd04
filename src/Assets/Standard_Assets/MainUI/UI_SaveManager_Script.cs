using UnityEngine;

public class UI_SaveManager_Script : MonoBehaviour 
{
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnApplicationQuit()
	{
		SaveFileManager_Script.SaveGame (false);
	}
}
