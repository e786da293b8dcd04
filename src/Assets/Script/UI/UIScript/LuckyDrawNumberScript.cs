/*
 * Shows the global lucky draw count in a label as at least two digits. Awake writes it once, and
 * Update rewrites it only when the global value differs from the last one shown. Update is also
 * where values above 99 are clamped to 99.
 */
using UnityEngine;

public class LuckyDrawNumberScript : MonoBehaviour {

    public GameObject m_objLuckyNum;

    private UILabel m_scLabelLuckyNum;
    /// <summary>
    /// Last value written to the label, so Update rebuilds the text only when the global value
    /// changes.
    /// </summary>
    private int m_oldLuckyDrawNumber;
    
    void Awake() {
        m_scLabelLuckyNum = m_objLuckyNum.GetComponent<UILabel>();
        m_oldLuckyDrawNumber = PlayerProperties.g_LuckyDrawNumber;

        // Values below 10 get a leading zero, so 7 shows as "07". Awake does not clamp, so a
        // starting value above 99 is shown unchanged.
        if (PlayerProperties.g_LuckyDrawNumber < 10) {
            m_scLabelLuckyNum.text = "0" + PlayerProperties.g_LuckyDrawNumber;
        }
        else {
            m_scLabelLuckyNum.text = PlayerProperties.g_LuckyDrawNumber + "";
        }

    }

    // Update is called once per frame
    void Update() {
        if (m_oldLuckyDrawNumber != PlayerProperties.g_LuckyDrawNumber) {
            if (PlayerProperties.g_LuckyDrawNumber > 99) {
                // The clamp writes back to the shared global, so every other reader also sees 99.
                PlayerProperties.g_LuckyDrawNumber = 99;
            }

            if (PlayerProperties.g_LuckyDrawNumber < 10) {
                m_scLabelLuckyNum.text = "0" + PlayerProperties.g_LuckyDrawNumber;

                m_oldLuckyDrawNumber = PlayerProperties.g_LuckyDrawNumber;
            }
            else {
                m_scLabelLuckyNum.text = PlayerProperties.g_LuckyDrawNumber + "";

                m_oldLuckyDrawNumber = PlayerProperties.g_LuckyDrawNumber;
            }
        }
    }
}
