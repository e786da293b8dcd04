/*
 * Keeps a shared point total topped up over time and shows it as a four-digit label beside a
 * countdown. While the total is below 70, Update counts a 30-second timer down and adds one point
 * as it nears zero; at 70 or more the timer is held. When the application regains focus, points
 * are granted for the time spent away, one per 30 seconds and capped at 70, and may be shown on
 * the comeback panel. Any change to PlayerProperties.g_GlobalPoint, from here or elsewhere, is
 * clamped to 9999 and redrawn on the next frame.
 */
using UnityEngine;

public class UIPointDisplayScript : MonoBehaviour {

    public GameObject m_objCoinDisplay;
    public GameObject m_objTimeDisplay;
    public UICamera m_Main_UI;   

    /// <summary>
    /// Clock parts captured when focus is lost and regained. The day part is whole days counted
    /// from DateTime's tick origin, so a gap that crosses midnight still adds up.
    /// </summary>
    private float m_lostFocusSec;
    private float m_lostFocusMin;
    private float m_lostFocusHour;
    private float m_lostFocusDay;
    private float m_onFocusSec;
    private float m_onFocusMin;
    private float m_onFocusHour;
    private float m_onFocusDay;
    /// <summary>
    /// The last total drawn to the coin label. Update redraws only when the global value differs
    /// from it.
    /// </summary>
    private int m_oldPlayerPoint;

    public GameObject m_ComebackCoinObject;

    private bool m_isLostFocus;
    private UIComebackCoinScript m_ComebackCoinScript;
    private bool m_bAdded;

    /// <summary>
    /// Upper limit on the points granted for one absence.
    /// </summary>
    private int m_maxLeaveGold = 70;
    /// <summary>
    /// Seconds until the next passive point. Update counts it down.
    /// </summary>
    private float m_nextAddGoldTime = 30;

    /// <summary>
    /// Set once the timer has been reset after the total reached 70, so that reset happens only
    /// once per stay at or above the threshold.
    /// </summary>
    public bool m_bSetAddTime;

    private UILabel m_scLabelCoinDisplay;
    private UILabel m_scLabelTimeDisplay;
    

    void Awake() {
        m_ComebackCoinScript = m_ComebackCoinObject.GetComponent<UIComebackCoinScript>();

        m_scLabelCoinDisplay = m_objCoinDisplay.GetComponent<UILabel>();
        m_scLabelTimeDisplay = m_objTimeDisplay.GetComponent<UILabel>();
        m_oldPlayerPoint = PlayerProperties.g_GlobalPoint;

        // Clamps before formatting so the label never goes past four digits.
        if (PlayerProperties.g_GlobalPoint > 9999) {
            PlayerProperties.g_GlobalPoint = 9999;
        }

        // Left-pads with zeros to four digits, so 7 shows as 0007 and 250 as 0250. A negative
        // total matches no branch and leaves the label unchanged.
        if (PlayerProperties.g_GlobalPoint >= 1000) {
            m_scLabelCoinDisplay.text = PlayerProperties.g_GlobalPoint + "";
        }
        else if (PlayerProperties.g_GlobalPoint >= 100) {
            m_scLabelCoinDisplay.text = "0" + PlayerProperties.g_GlobalPoint;
        }
        else if (PlayerProperties.g_GlobalPoint >= 10) {
            m_scLabelCoinDisplay.text = "00" + PlayerProperties.g_GlobalPoint;
        }
        else if (PlayerProperties.g_GlobalPoint >= 0) {
            m_scLabelCoinDisplay.text = "000" + PlayerProperties.g_GlobalPoint;
        }

        m_oldPlayerPoint = PlayerProperties.g_GlobalPoint;
        
    }

    void StartShoot() {
        // Restarts the passive countdown at a full 30 seconds.
        m_nextAddGoldTime = 30;
    }

    void OnApplicationFocus(bool focus) {
        if (focus == false) {
            // Records when focus is lost. m_isLostFocus makes the regain branch run only after a
            // recorded loss.
            m_lostFocusDay = System.DateTime.Now.Ticks / System.TimeSpan.TicksPerDay;
            m_lostFocusHour = System.DateTime.Now.Hour;
            m_lostFocusMin = System.DateTime.Now.Minute;
            m_lostFocusSec = System.DateTime.Now.Second;

            m_isLostFocus = true;
        }
        else {

            if (m_isLostFocus) {
                m_onFocusDay = System.DateTime.Now.Ticks / System.TimeSpan.TicksPerDay;
                m_onFocusHour = System.DateTime.Now.Hour;
                m_onFocusMin = System.DateTime.Now.Minute;
                m_onFocusSec = System.DateTime.Now.Second;

                int addGold = 0;
                // Elapsed seconds are rebuilt from the parts. Lost at 10:58:40 and regained at
                // 11:02:10 on the same day gives ((0*24 + 1)*60 + 2 - 58)*60 + (10 - 40) = 240 -
                // 30 = 210 seconds, which is 7 points.
                if (m_onFocusDay != m_lostFocusDay || m_onFocusHour != m_lostFocusHour) {
                    float secTime = ((m_onFocusDay - m_lostFocusDay) * 24 + m_onFocusHour - m_lostFocusHour) * 60 + m_onFocusMin - m_lostFocusMin;
                    if (m_lostFocusMin != m_onFocusMin) {
                        secTime *= 60;
                        secTime += (m_onFocusSec) - m_lostFocusSec;

                        addGold = (int)(secTime / 30);
                    }
                    else {
                        secTime *= 60;
                        secTime += (m_onFocusSec) - m_lostFocusSec;

                        addGold = (int)(secTime / 30);
                    }
                }
                else {
                    // Within the same hour only minutes and seconds count. From 10:05:50 to
                    // 10:07:20 gives 2*60 + (20 - 50) = 90 seconds, which is 3 points.
                    float secTime = (m_onFocusMin) - m_lostFocusMin;
                    if (m_lostFocusMin != m_onFocusMin) {
                        secTime *= 60;
                        secTime += (m_onFocusSec) - m_lostFocusSec;

                        addGold = (int)(secTime / 30);
                    }
                    else {
                        secTime *= 60;
                        secTime += (m_onFocusSec) - m_lostFocusSec;

                        addGold = (int)(secTime / 30);
                    }
                    
                }

                if (addGold > m_maxLeaveGold) {
                    addGold = m_maxLeaveGold;
                }

                // The comeback panel appears only when the main UI camera's object has a tag other
                // than Untagged and no message box is open. The points are added in either case.
                if (!(m_Main_UI.tag.Equals("Untagged")) && !MessageBox.IsOpened()) {

                    m_ComebackCoinObject.SetActiveRecursively(true);
                    m_ComebackCoinScript.ApplyDisplayUpdate(addGold);
                }

                PlayerProperties.g_GlobalPoint += addGold;

                // Cleared so that a focus event with no recorded loss before it grants nothing.
                m_isLostFocus = false;
            }
        }
    }
	
	// Update is called once per frame
	void Update () {

	    //if more than the 70, we don't display

        if (PlayerProperties.g_GlobalPoint < 70) {
            // Below 70 the passive timer runs. Clearing m_bSetAddTime lets the timer be reset
            // again the next time the total reaches 70.
            m_bSetAddTime = false;

            // Timer cycle: once the timer falls under 0.35 s, one point is added, guarded by
            // m_bAdded. Once it drops below zero it restarts at 30 and re-arms m_bAdded, giving
            // about one point every 30 seconds.
            if (m_nextAddGoldTime < 0) {
                m_nextAddGoldTime = 30;
                m_bAdded = false;
            }
            else if (m_nextAddGoldTime < 0.35f) {
                //to add the gold because display nothing
                if (!m_bAdded) {
                    PlayerProperties.g_GlobalPoint++;
                    m_bAdded = true;
                }

                m_nextAddGoldTime -= Time.deltaTime;
            }
            else {
                m_nextAddGoldTime -= Time.deltaTime;
            }

            if (m_nextAddGoldTime < 10) {
                // The countdown is truncated, not rounded, so 7.8 seconds shows as 07.
                m_scLabelTimeDisplay.text = "0" + (int)m_nextAddGoldTime;
            }
            else {
                m_scLabelTimeDisplay.text = (int)m_nextAddGoldTime + "";
            }

        }
        else {
            // At 70 or more the timer is reset to 30 only once, so counting starts from full when
            // the total falls back below 70.
            if (!m_bSetAddTime) {
                m_nextAddGoldTime = 30;
                m_bSetAddTime = true;
            }

            // Clamped here as well, because other code can raise the total past 9999.
            if (PlayerProperties.g_GlobalPoint > 9999) {
                PlayerProperties.g_GlobalPoint = 9999;
            }

            m_scLabelTimeDisplay.text = "00";
        }

        // Redraws only when the total has changed since it was last drawn, using the same padding
        // as Awake.
        if (m_oldPlayerPoint != PlayerProperties.g_GlobalPoint) {
            if (PlayerProperties.g_GlobalPoint > 9999) {
                PlayerProperties.g_GlobalPoint = 9999;
            }

            if (PlayerProperties.g_GlobalPoint >= 1000) {
                m_scLabelCoinDisplay.text = PlayerProperties.g_GlobalPoint + "";
            }
            else if (PlayerProperties.g_GlobalPoint >= 100) {
                m_scLabelCoinDisplay.text = "0" + PlayerProperties.g_GlobalPoint;
            }
            else if (PlayerProperties.g_GlobalPoint >= 10) {
                m_scLabelCoinDisplay.text = "00" + PlayerProperties.g_GlobalPoint;
            }
            else if (PlayerProperties.g_GlobalPoint >= 0) {
                m_scLabelCoinDisplay.text = "000" + PlayerProperties.g_GlobalPoint;
            }

            m_oldPlayerPoint = PlayerProperties.g_GlobalPoint;
        }
	}
}
