using UnityEngine;

public class Test_AddCoinScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	void OnPress(bool bPressed)
	{
		if(bPressed)
		{
			PlayerProperties.g_GlobalPoint += 200;
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
