/*
 * Shows one indicator texture per help page, giving the current page the highlight material and
 * every other page the normal one; Awake highlights page 0, and UpdateState re-reads the page
 * index from HelpExplainScript.
 */
using UnityEngine;

public class HelpPageDisplayScript : MonoBehaviour {

	/// <summary>
	/// Must hold HelpExplainScript.m_iPageCount assigned objects, each with a UITexture.
	/// </summary>
	public GameObject[] m_objPageExp = new GameObject[HelpExplainScript.m_iPageCount];
	private UITexture[] m_uitPageExp = new UITexture[HelpExplainScript.m_iPageCount];
	public GameObject m_PageControlObject;

	public Material m_matPageIndex;
	public Material m_matNorPage;

	private HelpExplainScript m_HelpControl;

	void Awake () 
	{
		for (int i = 0; i < HelpExplainScript.m_iPageCount; i++)
		{
			m_uitPageExp[i] = m_objPageExp[i].GetComponent<UITexture>();
			m_uitPageExp[i].material = m_matNorPage;
		}

		m_uitPageExp[0].material = m_matPageIndex;

		m_HelpControl = m_PageControlObject.GetComponent<HelpExplainScript>();
	}

	void Start () 
	{
	}


	public void UpdateState()
	{
		for (int i = 0 ; i < HelpExplainScript.m_iPageCount; i++)
		{
			if (i == m_HelpControl.m_iPageIndex)
				m_uitPageExp[i].material = m_matPageIndex;
			else
				m_uitPageExp[i].material = m_matNorPage;
		}
	}
}
