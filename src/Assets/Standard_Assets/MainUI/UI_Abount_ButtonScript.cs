/*
 * About button: on click it plays the shared menu click sound, opens the about window through
 * UIWindowManager and moves UI selection to activedObj.
 */
using UnityEngine;

public class UI_Abount_ButtonScript : MonoBehaviour 
{
    public Transform aboutUIRoot;
    public Transform mainUIRoot;
    public GameObject activedObj;
	// Use this for initialization
	void Start () 
	{
        UIEventListener.Get(gameObject).onClick = ButtonOpenMenu_Click;
    }

    void ButtonOpenMenu_Click(GameObject btn)
    {
		MainMenuButtonAudiioPlayer.PlayAudio ();
        UIWindowManager.Instance.ShowWindow("Window_Abount", true);
        UICamera.selectedObject = activedObj;
    }
}
