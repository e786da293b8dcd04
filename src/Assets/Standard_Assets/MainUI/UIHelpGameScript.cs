/*
 * Help button: on click it stops the parent animation, restores the idle texture, opens the help
 * window and hands UI selection to activedObj.
 */
using UnityEngine;

public class UIHelpGameScript : UIBaseLoginScript 
{
    public GameObject m_HelpUI;
    public GameObject activedObj;

    void Start()
    {
        UIEventListener.Get(gameObject).onClick = (btn) => 
        {
            m_Parent.animation.Stop ();
            gameObject.renderer.material.mainTexture = m_texNoClick;
            UIWindowManager.Instance.ShowWindow("Window_Help", true);
            UICamera.selectedObject = activedObj;
        };
    }
}
