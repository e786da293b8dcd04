using UnityEngine;

public class IsCoinDropOutScript : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	}
	void Start () {
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "NormalCoinTag" || other.gameObject.tag == "HitCoin")
		{
			other.gameObject.tag = "NormalCoinTag";
			NormalCoinStack_Singleton.Instance.Push(other.gameObject);
		}
	}	
	
	// Update is called once per frame
	void Update () {
	}
}
