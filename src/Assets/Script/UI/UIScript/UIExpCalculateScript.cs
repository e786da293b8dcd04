/*
 * Drives the level display. A shader float on a bar object shows the share of the current level's
 * experience still missing, and a label shows the player level as two digits, capped at 99. Awake
 * prepares the level table through GlobalVariableScript and draws both. Update redraws the bar
 * when experience changes. On a level change, Update also redraws the label, queues the new level
 * for a present and pushes two effect objects to UIMIEffect_Singleton.
 */
using UnityEngine;

public class UIExpCalculateScript : MonoBehaviour {

    public GameObject m_objLevelDisplay;
    public GameObject m_NoExp_GameObject;
    public GameObject m_LevelUpObject;
    public GameObject m_LevelUpPresent;
    
    private float m_ExpRange;
    private float m_OldExpNumber;
    private int m_oldPlayerLevel;

    private UILabel m_scLabelLevelDisplay;

    private float CalculateExpRange() {
        int Exp = GlobalVariableScript.CalculateLVExp();
        return PlayerProperties.g_CurrentLVExp / Exp;
    }

    private void CalculatePosition() {
        m_ExpRange = CalculateExpRange();

        // The shader gets the missing share, 1 minus the earned fraction, so an earned fraction of
        // 0.25 sends 0.75.
        m_NoExp_GameObject.renderer.material.SetFloat("_CurrentLevel", (1 - m_ExpRange));     

    }

    private void CalculatePlayerlevel() {
        // Writes the clamp back to the shared global, so the level itself never stays above 99
        // once drawn.
        if (PlayerProperties.g_PlayerLevel > 99) {
            PlayerProperties.g_PlayerLevel = 99;
        }

        if (PlayerProperties.g_PlayerLevel < 10) {
            m_scLabelLevelDisplay.text = "0" + PlayerProperties.g_PlayerLevel;
        }
        else {
            m_scLabelLevelDisplay.text = PlayerProperties.g_PlayerLevel + "";
        }
    }

	// Use this for initialization
	void Awake () {
        m_oldPlayerLevel = PlayerProperties.g_PlayerLevel;
        m_OldExpNumber = PlayerProperties.g_CurrentLVExp;

        // The level table is prepared before CalculatePosition, which divides by CalculateLVExp.
        GlobalVariableScript.InitializeLVMap();
        GlobalVariableScript.CalculateLVExp();

        m_scLabelLevelDisplay = m_objLevelDisplay.GetComponent<UILabel>();
        CalculatePosition();
        CalculatePlayerlevel();

	}
	
	void Start () {

	}

	// Update is called once per frame
	void Update () {
        if (m_OldExpNumber != PlayerProperties.g_CurrentLVExp) {
             CalculatePosition();
            m_OldExpNumber = PlayerProperties.g_CurrentLVExp;
        }

        if (m_oldPlayerLevel != PlayerProperties.g_PlayerLevel) {
            // The first-level-up notice is added once, then the flag is cleared so later level-ups
            // skip it.
            if (PlayerProperties.g_bFirstLevelUp)
            {
                NewPlayer_ManagerScript.m_listNewPlayer.Add(NewPlayer_ManagerScript.eFirstGame_Type.FirstLevelUp);
                PlayerProperties.g_bFirstLevelUp = false;
            }

            CalculatePlayerlevel();
            // One entry per detected change, so a jump of several levels between two frames queues
            // only the final level.
            GlobalVariableScript.g_queLevelUpPresent.Enqueue(PlayerProperties.g_PlayerLevel);
            m_oldPlayerLevel = PlayerProperties.g_PlayerLevel;

            UIMIEffect_Singleton.Instance.Push(m_LevelUpObject);
            UIMIEffect_Singleton.Instance.Push(m_LevelUpPresent);
        }
	}


}
