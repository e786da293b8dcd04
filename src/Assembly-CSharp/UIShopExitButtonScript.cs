/*
 * On click, unless BuyButtonScript.PaymentIng is set, moves the MainCamera tag back from the shop
 * camera and hides ShopUICamera. It also restores Time.timeScale from
 * GlobalVariableScript.g_CurrentTime, resets the back-key handler and reselects activedObj.
 * DoExit, reachable through the static Instance, runs the same steps.
 */
using UnityEngine;
public class UIShopExitButtonScript : MonoBehaviour {
public GameObject ShopUICamera;
public GameObject activedObj;	
public Camera m_ShopCamera;
	public Camera m_MainCamera;
	public static UIShopExitButtonScript Instance;
	
	
	// Use this for initialization
	void Awake () {
		Instance = this;
	}
	void Start () {
		
		ShopUICamera.SetActive(false);
		UIEventListener.Get(this.gameObject).onClick = ButtonExitShop_Click;
	}

	
	
	
	void ButtonExitShop_Click(GameObject btn)
	{
		if (!BuyButtonScript.PaymentIng)
		{
			// Swapping the tags changes which camera Camera.main returns.
			m_ShopCamera.tag = "Untagged";
			m_MainCamera.tag = "MainCamera";
			ShopUICamera.SetActive(false);
			Time.timeScale = GlobalVariableScript.g_CurrentTime;
			
			BackKeyProcess.Instance.SetBackKeyProcessFunc(BackKeyProcess.Instance.DefaultBackkeyProcessFunc);
			UICamera.selectedObject = activedObj;
		}
	}

	public void DoExit()
	{
		ButtonExitShop_Click(this.gameObject);
	}
}
