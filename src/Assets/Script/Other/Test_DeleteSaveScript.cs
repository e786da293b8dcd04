using UnityEngine;

public class Test_DeleteSaveScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnPress(bool bPressed)
	{
		if(bPressed)
		{
			SaveFileManager_Script.ResetSave();
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
