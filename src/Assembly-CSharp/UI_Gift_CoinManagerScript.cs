using UnityEngine;

public class UI_Gift_CoinManagerScript : MonoBehaviour {
	public GameObject m_objCoinLabel;
	
	private UILabel m_labelCoin;

	void Awake()
	{
		m_labelCoin = m_objCoinLabel.GetComponent<UILabel>();
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		m_labelCoin.text = PlayerProperties.g_GlobalPoint + string.Empty;
	}
}
