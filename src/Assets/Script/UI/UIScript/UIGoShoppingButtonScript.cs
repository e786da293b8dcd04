/*
 * Opens the shop. A click pauses time, activates the shop UI camera object and moves the
 * MainCamera tag to it. It then hands UI focus to the configured object and points the back key at
 * UIShopExitButtonScript.DoExit.
 */
using UnityEngine;

public class UIGoShoppingButtonScript : MonoBehaviour {

    public GameObject shopUICamera;
    public Camera m_ShopCamera;
    public Camera m_MainCamera;

    public GameObject activedObj;

	// Use this for initialization
	void Start () {
        UIEventListener.Get(gameObject).onClick = ButtonGoShopping_Click;
	}

	void ButtonGoShopping_Click (GameObject btn) {
        Time.timeScale = 0;
        shopUICamera.SetActive(true);
        shopUICamera.tag = "MainCamera";
        m_MainCamera.tag = "Untagged";
        UICamera.selectedObject = activedObj;
        BackKeyProcess.Instance.SetBackKeyProcessFunc(UIShopExitButtonScript.Instance.DoExit);
	}
}
