using UnityEngine;

public class Test_LevelUpScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	void OnPress(bool bPressed)
	{
		if(bPressed)
		{
			PlayerProperties.g_PlayerLevel ++;
			GlobalVariableScript.f_CalculateDamage();
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
