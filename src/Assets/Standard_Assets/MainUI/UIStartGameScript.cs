/*
 * Start button: it hides the other menu buttons and the main UI, loads the save without music and
 * hands over to the loading object, which starts the scene load.
 */
using UnityEngine;

public class UIStartGameScript : UIBaseLoginScript 
{
	public GameObject m_LoadingObject;
	public GameObject m_OptionButton;
	public GameObject m_HelpButton;
	public GameObject m_objRestart;
	// Use this for initialization
	
	void Start ()
	{
		UIEventListener.Get(gameObject).onClick = ButtonStartGame_Click;
	}
	
	void ButtonStartGame_Click(GameObject btn)
	{
		m_Parent.animation.Stop ();
        gameObject.renderer.material.mainTexture = m_texNoClick;

		m_OptionButton.active = false;
		m_HelpButton.active = false;
		m_objRestart.active = false;

		m_MainUI.SetActive (false);
		
		SaveFileManager_Script.LoadSaveWithoutMusic ();
		
		// The loading object is moved to its parent's origin and reactivated before it is told to
		// load, because UI_Loading_Script deactivates it in Awake.
		m_LoadingObject.transform.localPosition = Vector3.zero;
		m_LoadingObject.SetActiveRecursively(true);
		m_LoadingObject.SendMessage ("LoadingLevel");
		
		// Deactivating itself last stops this button from taking further clicks while the level
		// loads.
		gameObject.active = false;
	}
}
