using UnityEngine;

public class HelpChildrenScript : MonoBehaviour {

	public GameObject m_Parent;
	private HelpExplainScript m_HelpScript;

	void Awake()
	{
		m_HelpScript = m_Parent.GetComponent<HelpExplainScript>();
	}

	void OnDrag(Vector2 delta)
	{
		m_HelpScript.DragThePage(delta);
	}

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
