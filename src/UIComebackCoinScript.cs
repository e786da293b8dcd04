/*
 * Shows a coin-amount dialog and pauses the game. Awake hides the dialog and publishes it as
 * Instance. ApplyDisplayUpdate reveals it, selects the exit button, writes the amount into the
 * label and sets the time scale to zero.
 */
using UnityEngine;

public class UIComebackCoinScript : MonoBehaviour 
{
	public GameObject m_ExitButton;
	public int m_addCoin;
	public GameObject m_objLabelCoin;
	private UILabel m_scLabelCoin;

	public static UIComebackCoinScript Instance = null;

	// Use this for initialization
	void Awake () 
	{
		this.gameObject.SetActiveRecursively(false);
		m_scLabelCoin = m_objLabelCoin.GetComponent<UILabel>();

		Instance = this;
	}

	public void ApplyDisplayUpdate(int addCoin)
	{
		this.gameObject.SetActiveRecursively(true);
        UICamera.selectedObject = m_ExitButton;
		m_addCoin = addCoin;
		m_scLabelCoin.text = m_addCoin + string.Empty;
		Time.timeScale = 0;
	}

	public bool DialogOpend
	{
		get { return this.gameObject.activeInHierarchy; }
	}
}
