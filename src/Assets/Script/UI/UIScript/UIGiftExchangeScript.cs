/*
 * Exchange button for one gift set, chosen by the first true flag in this order: cap, diving,
 * mask, pumpkin head, tie. On click it checks that the player holds at least one of each of the
 * set's three parts. If so, it shows the enable second menu and its children, then tells
 * UISecMenuControlScript which exchange was chosen. Otherwise it shows the other second menu. The
 * click sound plays every time, even when no flag is set. Drags on the button are forwarded to the
 * background's ControlGiftObjectScript.
 */
using UnityEngine;

public class UIGiftExchangeScript : MonoBehaviour {

    /// <summary>
    /// Only the first true flag in OnClick's order counts, and with none set a click only plays the
    /// sound.
    /// </summary>
    public bool m_isCapExchangeButton;
    public bool m_isTieExchangeButton;
    public bool m_isMaskExchangeButton;
    public bool m_isDivingExchangeButton;
    public bool m_isPumpkinHeadButton;

    public GameObject m_EnSecMenuObject;
    public GameObject m_DeSecMenuObject;
    public GameObject m_NormalButtonObject;
    public GameObject m_Background;

    /// <summary>
    /// Read from the enable menu object, which must carry UISecMenuControlScript for the exchange
    /// calls to work.
    /// </summary>
    private UISecMenuControlScript m_UISecScript;
    /// <summary>
    /// Taken from m_Background, and OnDrag calls it on every drag.
    /// </summary>
    private ControlGiftObjectScript m_ControlScript;

	// Use this for initialization
	void Awake () {
        m_UISecScript = m_EnSecMenuObject.GetComponent<UISecMenuControlScript>();
        m_ControlScript = m_Background.GetComponent<ControlGiftObjectScript>();
	}
	
	void Start () {
	
	}
    void OnClick() {
        if (m_isCapExchangeButton) {
            // Every part count must be above zero. Counts of 2, 1 and 0 fail because of the third
            // part and open the other menu.
            if (PlayerProperties.g_Present_Cap_One > 0 && PlayerProperties.g_Present_Cap_Two > 0 && PlayerProperties.g_Present_Cap_Three > 0) {
                m_EnSecMenuObject.active = true;
                // GetComponentInChildren returns the menu's own Transform, and enumerating a
                // Transform visits only its direct children. Deeper descendants keep whatever
                // active state they had.
                foreach (Transform childComp in m_EnSecMenuObject.GetComponentInChildren<Transform>()) {
                    childComp.gameObject.active = true;
                }

                // The menu is activated first, so it is already showing when it learns which set
                // to exchange.
                m_UISecScript.CapExchangeDown();
            }
            else {
                // The set is incomplete, so this menu opens and no exchange call is made.
                m_DeSecMenuObject.active = true;
                foreach (Transform childComp in m_DeSecMenuObject.GetComponentInChildren<Transform>()) {
                    childComp.gameObject.active = true;
                }
            }
        }
        else if (m_isDivingExchangeButton) {
            // Same check and menu steps as the cap branch, applied to the three diving parts.
            if (PlayerProperties.g_Present_Diving_One > 0 && PlayerProperties.g_Present_Diving_Two > 0 && PlayerProperties.g_Present_Diving_Three > 0) {
                m_EnSecMenuObject.active = true;
                foreach (Transform childComp in m_EnSecMenuObject.GetComponentInChildren<Transform>()) {
                    childComp.gameObject.active = true;
                }

                m_UISecScript.DivingExchangeDown();
            }
            else {
                m_DeSecMenuObject.active = true;
                foreach (Transform childComp in m_DeSecMenuObject.GetComponentInChildren<Transform>()) {
                    childComp.gameObject.active = true;
                }
            }
        }
        else if (m_isMaskExchangeButton) {
            // Same pattern for the three mask parts.
            if (PlayerProperties.g_Present_Mask_One > 0 && PlayerProperties.g_Present_Mask_Two > 0 && PlayerProperties.g_Present_Mask_Three > 0) {
                m_EnSecMenuObject.active = true;
                foreach (Transform childComp in m_EnSecMenuObject.GetComponentInChildren<Transform>()) {
                    childComp.gameObject.active = true;
                }

                m_UISecScript.MaskExchangeDown();
            }
            else {
                m_DeSecMenuObject.active = true;
                foreach (Transform childComp in m_DeSecMenuObject.GetComponentInChildren<Transform>()) {
                    childComp.gameObject.active = true;
                }
            }
        }
        else if (m_isPumpkinHeadButton) {
            // Same pattern for the three pumpkin head parts.
            if (PlayerProperties.g_Present_PumpkinHead_One > 0 && PlayerProperties.g_Present_PumpkinHead_Two > 0 && PlayerProperties.g_Present_PumpkinHead_Three > 0) {
                m_EnSecMenuObject.active = true;
                foreach (Transform childComp in m_EnSecMenuObject.GetComponentInChildren<Transform>()) {
                    childComp.gameObject.active = true;
                }

                m_UISecScript.PumpkinHeadExchangeDown();
            }
            else {
                m_DeSecMenuObject.active = true;
                foreach (Transform childComp in m_DeSecMenuObject.GetComponentInChildren<Transform>()) {
                    childComp.gameObject.active = true;
                }
            }
        }
        else if (m_isTieExchangeButton) {
            // Same pattern for the three tie parts. Tie is tested last, so it loses to any other
            // flag that is also set.
            if (PlayerProperties.g_Present_Tie_One > 0 && PlayerProperties.g_Present_Tie_Two > 0 && PlayerProperties.g_Present_Tie_Three > 0) {
                m_EnSecMenuObject.active = true;
                foreach (Transform childComp in m_EnSecMenuObject.GetComponentInChildren<Transform>()) {
                    childComp.gameObject.active = true;
                }

                m_UISecScript.TieExchangeDown();
            }
            else {
                m_DeSecMenuObject.active = true;
                foreach (Transform childComp in m_DeSecMenuObject.GetComponentInChildren<Transform>()) {
                    childComp.gameObject.active = true;
                }
            }
        }

        // Runs after every branch, including the case where no flag is set.
        m_NormalButtonObject.audio.Play();
    }

    void OnDrag(Vector2 delta) {
       // The raw delta is passed on, so a drag that starts on this button still reaches the gift
       // panel's drag handling.
       m_ControlScript.DragFromExchange(delta);
    }

	// Update is called once per frame
	void Update () {
	
	}
}
