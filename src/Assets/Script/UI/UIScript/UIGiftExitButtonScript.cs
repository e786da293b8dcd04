/*
 * Closes the gift screen and hands control back to the main UI, reversing what
 * UIGiftScript.OnClick set up. Awake caches the audio listeners, UICamera components and gift
 * panel script, and registers the object as the static Instance. The back key handler set by
 * UIGiftScript reaches that Instance through DoExit. A click or DoExit hides any open second menu
 * and resets the gift panel. It then moves camera, listener, tag and UI input back to the main
 * camera, restores time scale and restores the default back key handler.
 */
using UnityEngine;

public class UIGiftExitButtonScript : MonoBehaviour {

	/// <summary>
	/// Assigned in Awake, so it is null until this object has woken, and a later instance
	/// overwrites it.
	/// </summary>
	public static UIGiftExitButtonScript Instance = null;

	public GameObject m_Parent;
    public GameObject m_MainUI;
    public GameObject m_GiftPanel;
    public GameObject m_SecDeObject;
    public GameObject m_SecEnObject;
    public GameObject m_SingleSecEnObject;
   
    public Camera m_GiftCamera;
    public Camera m_MainCamera;
    public GameObject m_Audio_Exit;

    private AudioListener m_GiftListen;
    private AudioListener m_MainListen;
    private ControlGiftObjectScript m_GiftScript;
    public GameObject activedObj;
    private UICamera m_Main_UI;
    private UICamera m_Gift_UI;
	// Use this for initialization
	void Awake () {
        m_GiftListen = m_GiftCamera.GetComponent<AudioListener>();
        m_MainListen = m_MainCamera.GetComponent<AudioListener>();
        m_GiftScript = m_GiftPanel.GetComponent<ControlGiftObjectScript>();
        m_Gift_UI=m_GiftCamera.GetComponent<UICamera>();
        m_Main_UI=m_MainCamera.GetComponent<UICamera>();
		Instance = this;
    }

    void OnClick() {
        //do the audio
        m_Audio_Exit.audio.Play();

        //Disable the second menu
        if (m_SecDeObject.active) {
            // Each second menu is turned off with its whole hierarchy, so reopening the gift
            // screen starts with none showing.
            m_SecDeObject.SetActiveRecursively(false);
        }

        if (m_SecEnObject.active) {
            m_SecEnObject.SetActiveRecursively(false);
        }

        if (m_SingleSecEnObject.active) {
            m_SingleSecEnObject.SetActiveRecursively(false);
        }


        //Do the Reset step
        m_GiftScript.ResetState();

        //Do the UI/camera exit step
        m_GiftCamera.enabled = false;
        m_MainCamera.enabled = true;

        // Takes the time scale from GlobalVariableScript.g_CurrentTime instead of a fixed 1,
        // ending the zero time scale set when the gift screen opened.
        Time.timeScale = GlobalVariableScript.g_CurrentTime;

        m_MainUI.SetActiveRecursively(true);
        m_Parent.SetActiveRecursively(false);
        // Only one AudioListener stays enabled, matching the camera that is now rendering.
        m_GiftListen.enabled = false;
        m_MainListen.enabled = true;
		
        m_GiftCamera.tag = "Untagged";
        // Moving the tag back makes Camera.main resolve to the main camera again.
        m_MainCamera.tag = "MainCamera";


        m_Gift_UI.enabled = false;
        m_Main_UI.enabled = true;

        // Hands UI focus to the configured object on the main screen.
        UICamera.selectedObject = activedObj;
        // The back key goes back to the default handler, replacing the gift exit handler.
        BackKeyProcess.Instance.SetBackKeyProcessFunc(BackKeyProcess.Instance.DefaultBackkeyProcessFunc);
    }

    public void DoExit()
    {
        OnClick();
    }
}
