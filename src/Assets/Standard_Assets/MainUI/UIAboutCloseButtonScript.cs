/*
 * Closes the about panel by switching the two panel objects directly, not through UIWindowManager.
 * It clears the current UI selection first.
 */
using UnityEngine;

public class UIAboutCloseButtonScript : MonoBehaviour 
{
    public Transform mainUI;
    public Transform aboutUI;
    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(gameObject).onClick = ButtonClose_Click;
    }

    void ButtonClose_Click(GameObject btn)
    {
        UICamera.selectedObject = null;
        mainUI.gameObject.SetActive(true);
        aboutUI.gameObject.SetActive(false);
    }
}
