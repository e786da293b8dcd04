using UnityEngine;

public class Test_MaxAttack : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void OnPress(bool bPressed)
	{
		if(bPressed)
		{
			GlobalVariableScript.g_CoinDamage = 10000;
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
