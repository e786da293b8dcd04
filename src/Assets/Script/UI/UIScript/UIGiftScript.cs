/*
 * Button that opens the gift screen. On click it pauses time, shows the gift menu, and moves
 * rendering, UICamera input and the MainCamera tag to the gift camera. It also sets the back key
 * to leave through UIGiftExitButtonScript.DoExit. Awake hides the gift menu, gives input to the
 * main UICamera, sets the click volume and prepares a material blend helper. Update advances that
 * helper while m_bNormal is false. Update also re-enables the button's collider once it has been
 * off for longer than m_fSumTouchTime.
 */
using UnityEngine;

public class UIGiftScript : MonoBehaviour {

    public GameObject m_GiftMenu;
    public Camera m_GiftCamera;
    public Camera m_MainCamera;
    public GameObject m_ButtonManager;

    private float m_fTime;
    private AudioListener m_GiftListen;
    private AudioListener m_MainListen;
    private UICamera m_Main_UI;
    private UICamera m_Gift_UI;

    public GameObject m_objItemEnter;
    public float m_fSumTouchTime = 1;

    public Material m_matNormal;
    public Material m_matFirstGameBlend;

    public float m_fBlendTime=3.0f;
    public float m_fBlendOffset=0.1f;
    public float m_fBlendTimeOffset=0.1f;

    private UI_Item_Enter_Script m_scItemEnter;
    public bool m_bNormal = true;
    public bool m_bSelected;

    public GameObject activedObj;

    private NewPlayer_InfoScript m_scNewPlayer_Info;

    void fApplayBlend()
    {
        // Built as NewPlayer_ButtonScript but held through the NewPlayer_InfoScript type.
        m_scNewPlayer_Info = new NewPlayer_ButtonScript();

        m_scNewPlayer_Info.fInitialize(gameObject, m_fBlendTime, m_fBlendTimeOffset, m_fBlendOffset,
            m_matNormal, m_matFirstGameBlend);
    }

    void fApplayUpdate()
    {
        m_scNewPlayer_Info.fUpdate(Time.deltaTime);
    }


	// Use this for initialization
	void Awake () {
	    m_scItemEnter = m_objItemEnter.GetComponent<UI_Item_Enter_Script>();
        m_GiftMenu.SetActiveRecursively(false);
        m_Gift_UI = m_GiftCamera.GetComponent<UICamera>();
        m_Main_UI = m_MainCamera.GetComponent<UICamera>();
        m_Gift_UI.enabled = false;
        m_Main_UI.enabled = true;
        m_ButtonManager.audio.volume = PlayerProperties.getCurrentAudio_Volume();

        fApplayBlend();
	}
	
	// Update is called once per frame
	void Update () {

        if (!m_bNormal)
        {
            fApplayUpdate();
        }

        // The timer counts only while the collider is off. With m_fSumTouchTime 1, the collider
        // comes back on the first frame after more than one second has accumulated.
        if (!gameObject.collider.enabled) {
            if (m_fTime > m_fSumTouchTime) {
                // The timer is cleared so the next time the collider is disabled it waits the full
                // delay again.
                m_fTime = 0;
                gameObject.collider.enabled = true;
            }
            else {
                m_fTime += Time.deltaTime;
            }
            
        }
	}

    void OnClick() {
        m_ButtonManager.audio.Play();
        m_GiftMenu.SetActiveRecursively(true);
        // A zero time scale makes Time.deltaTime zero, which stalls this script's collider timer
        // and blend until the exit button restores the time scale.
        Time.timeScale = 0;
        m_GiftCamera.enabled = true;
        m_MainCamera.enabled = false;


        m_Gift_UI.enabled = true;
        m_Main_UI.enabled = false;
        
        m_GiftCamera.tag = "MainCamera";
        m_MainCamera.tag = "Untagged";

        UICamera.selectedObject = activedObj;
        // The back key leaves through the exit button. DoExit sets its own selection, so this line
        // then overrides it and gives focus back to this button.
        BackKeyProcess.Instance.SetBackKeyProcessFunc(() =>
        {
            UIGiftExitButtonScript.Instance.DoExit();
            UICamera.selectedObject = gameObject;
        });
        
    }
}
