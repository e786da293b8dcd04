/*
 * Shows a shop notice with an optional OK button, with this component on that button, and hands
 * UICamera's selection back to whatever held it before once the notice closes.
 */
using UnityEngine;

public class UIShopDialogScript : MonoBehaviour {
	
	public GameObject ShopDialogUIRoot;
	public UILabel lblNoticeInfo;
	
	private GameObject selectedObj ;
	// Use this for initialization
	void Start () {
		UIEventListener.Get (gameObject).onClick=ButtonOK_Click;
	}
	
	void ButtonOK_Click(GameObject btn)
	{
		ShopDialogUIRoot.SetActive (false);
		UICamera.selectedObject=selectedObj;
		selectedObj=null;
	}
	
	public void ShowDialog(string noticeStr,bool okButtonVisible)
	{
		// The prior selection is captured only while the dialog is hidden, so a second ShowDialog
		// does not save the OK button itself.
		if(!ShopDialogUIRoot.activeSelf)
		{
			selectedObj = UICamera.selectedObject;
		}	
		
		lblNoticeInfo.text =noticeStr;
		this.ShopDialogUIRoot.SetActive (true);
		gameObject.SetActive (okButtonVisible);
		UICamera.selectedObject=this.gameObject;
	}
	
	public void CloseDialog()
	{
		if(gameObject.activeSelf)
		{
			gameObject.SetActive (false);
		}
		ShopDialogUIRoot.SetActive (false);
		UICamera.selectedObject=selectedObj;	
		selectedObj=null;
	}
}
