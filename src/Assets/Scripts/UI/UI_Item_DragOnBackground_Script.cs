using UnityEngine;

public class UI_Item_DragOnBackground_Script : MonoBehaviour {

	public GameObject m_objBrace;
	
	private UI_Item_Brace_Script m_scBrace;
	// Use this for initialization
	void Awake () {
		m_scBrace = m_objBrace.GetComponent<UI_Item_Brace_Script>();
	}
	
	void Start () {
	
	}
	
	void OnDrag(Vector2 drag)
	{
		m_scBrace.OnDragOnFont(drag);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
