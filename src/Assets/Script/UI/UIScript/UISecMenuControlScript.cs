/*
 * One component plays several roles in an item-exchange submenu, chosen by inspector flags: parent
 * window, coin-display label, exchange button, and OK/Cancel buttons. As a parent, it saves the
 * current UI selection when enabled, selects activedObj, and restores the old selection when
 * disabled. On the coin display, the ExchangeDown methods write the chosen item type into the
 * linked exchange button's component and show that item's point reward. Clicking the exchange
 * button then removes one of each of the three pieces of that item, adds the reward to the global
 * total and hides the parent window.
 */
using UnityEngine;

public class UISecMenuControlScript : MonoBehaviour {

    public enum ButtonType {
        Cap,
        Mask,
        Tie,
        Diving,
        PumpkinHead
    }

    /// <summary>
    /// Role flags. OnClick tests cancel/ensure before exchange, so a button with both set only
    /// closes the window.
    /// </summary>
    public bool m_isParent;
    public bool m_isExchangeCoinDisplay;
    public bool m_isExchangeButton;
    public bool m_isEnsureButton;
    public bool m_isCancelButton;

    public GameObject m_objLabelCoin;
    public GameObject m_Parent;
    public GameObject m_ExchangeButton;
    public GameObject m_NormalAudioObject;

    public GameObject activedObj;

    /// <summary>
    /// Fetched in Awake only for the coin-display role.
    /// </summary>
    private UILabel m_scLabelCoin;

    /// <summary>
    /// The reward most recently shown by this display. The exchange click reads
    /// GlobalVariableScript directly rather than this field.
    /// </summary>
    public int m_addCoinNumber = 0;
    /// <summary>
    /// The item to exchange, Cap (0) by default. The coin display's ExchangeDown methods write it
    /// onto the exchange button's component.
    /// </summary>
    public ButtonType m_ButtonType = 0;

    /// <summary>
    /// The component on m_ExchangeButton. It is assigned only for the coin-display role, so the
    /// ExchangeDown methods depend on that role.
    /// </summary>
    private UISecMenuControlScript m_ExchangeScript;

    private GameObject oldActiveObj;

    void Awake() {
        if (m_isExchangeCoinDisplay) {
            m_scLabelCoin = m_objLabelCoin.GetComponent<UILabel>();
            m_ExchangeScript = m_ExchangeButton.GetComponent<UISecMenuControlScript>();
        }     
    }

    void OnEnable()
    {
        if (m_isParent)
        {
            // Saves whatever was selected so OnDisable can return focus there once this window
            // closes.
            oldActiveObj = UICamera.selectedObject;
            UICamera.selectedObject = activedObj;
        }
    }

    void OnDisable()
    {
        if (m_isParent)
        {
            // Restores the selection saved on enable and drops the reference.
            UICamera.selectedObject = oldActiveObj;
            oldActiveObj = null;
        }
    }

	// Use this for initialization
	void Start () {
	    
	}

    /// <summary>
    /// Tells the exchange button which item to trade and shows its reward. Each item type below
    /// follows the same pattern.
    /// </summary>
    public void CapExchangeDown() {
        m_ExchangeScript.m_ButtonType = ButtonType.Cap;
        m_addCoinNumber = GlobalVariableScript.g_CapExchangeCoinNum;

        if (m_isExchangeCoinDisplay) {
            m_scLabelCoin.text = m_addCoinNumber + "";
        }
    }

    public void TieExchangeDown() {
        m_ExchangeScript.m_ButtonType = ButtonType.Tie;
        m_addCoinNumber = GlobalVariableScript.g_TieExchangeCoinNum;

        if (m_isExchangeCoinDisplay) {
            m_scLabelCoin.text = m_addCoinNumber + "";
        }
    }

    public void DivingExchangeDown() {
        m_ExchangeScript.m_ButtonType = ButtonType.Diving;
        m_addCoinNumber = GlobalVariableScript.g_DivingExchangeCoinNum;

        if (m_isExchangeCoinDisplay) {
            m_scLabelCoin.text = m_addCoinNumber + "";
        }
    }

    public void MaskExchangeDown() {
        m_ExchangeScript.m_ButtonType = ButtonType.Mask;
        m_addCoinNumber = GlobalVariableScript.g_MaskExchangeCoinNum;

        if (m_isExchangeCoinDisplay) {
            m_scLabelCoin.text = m_addCoinNumber + "";
        }
    }

    public void PumpkinHeadExchangeDown() {
        m_ExchangeScript.m_ButtonType = ButtonType.PumpkinHead;
        m_addCoinNumber = GlobalVariableScript.g_PumpkinExchangeCoinNum;

        if (m_isExchangeCoinDisplay) {
            m_scLabelCoin.text = m_addCoinNumber + "";
        }
    }

    void OnClick() {
        // The click sound plays for every role before any other action.
        m_NormalAudioObject.audio.Play();

        if (m_isCancelButton || m_isEnsureButton) {
            // OK and Cancel only hide the window; no counters or points change.
            m_Parent.active = false;
        }
        else if (m_isExchangeButton) {
            //Dedicate do the exchange step
            switch (m_ButtonType) {
                // m_ButtonType comes from the coin display's last ExchangeDown call and stays Cap
                // if none was made. Each case takes one from each of that item's three counters
                // and adds its reward.
                case ButtonType.Cap: {
                    //reduce the model
                    PlayerProperties.g_Present_Cap_One--;
                    PlayerProperties.g_Present_Cap_Two--;
                    PlayerProperties.g_Present_Cap_Three--;

                    //gain the point
                    PlayerProperties.g_GlobalPoint += GlobalVariableScript.g_CapExchangeCoinNum;
                }
                break;

                case ButtonType.Mask: {
                    //reduce the model
                    PlayerProperties.g_Present_Mask_One--;
                    PlayerProperties.g_Present_Mask_Two--;
                    PlayerProperties.g_Present_Mask_Three--;

                    //gain the poin
                    PlayerProperties.g_GlobalPoint += GlobalVariableScript.g_MaskExchangeCoinNum;
                }
                break;

                case ButtonType.Diving: {
                    //reduce the model
                    PlayerProperties.g_Present_Diving_One--;
                    PlayerProperties.g_Present_Diving_Two--;
                    PlayerProperties.g_Present_Diving_Three--;

                    //gain the point
                    PlayerProperties.g_GlobalPoint += GlobalVariableScript.g_DivingExchangeCoinNum;
                }
                break;

                case ButtonType.Tie: {
                    //reduce the model
                    PlayerProperties.g_Present_Tie_One--;
                    PlayerProperties.g_Present_Tie_Two--;
                    PlayerProperties.g_Present_Tie_Three--;

                    //gain the point
                    PlayerProperties.g_GlobalPoint += GlobalVariableScript.g_TieExchangeCoinNum;
                }
                break;

                case ButtonType.PumpkinHead: {
                    //reduce the model
                    PlayerProperties.g_Present_PumpkinHead_One--;
                    PlayerProperties.g_Present_PumpkinHead_Two--;
                    PlayerProperties.g_Present_PumpkinHead_Three--;

                    //gain the point
                    PlayerProperties.g_GlobalPoint += GlobalVariableScript.g_PumpkinExchangeCoinNum;
                }
                break;

            }

            // Logs the new total after the exchange.
            Debug.Log(PlayerProperties.g_GlobalPoint);
            //Disable the outside window
            m_Parent.active = false;
        }
    }

	

	// Update is called once per frame
	void Update () {
	    
	}
}
