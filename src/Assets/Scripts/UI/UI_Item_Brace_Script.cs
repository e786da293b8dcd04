/*
 * Scrolls one of two item lists vertically when dragged, and moves a separate brace marker in
 * proportion. Awake records the starting y of this object and of the brace as their limits.
 * m_bFocusWeapon decides whether a drag moves m_objWeapon (up to m_fMaxWepon) or m_objOther (up to
 * m_fMaxOther). Drags arrive either through OnDrag on this object or through OnDragOnFont, which
 * UI_Item_DragOnBackground_Script calls for drags on the background. ResetState puts the active
 * lists and the brace back at their start.
 */
using UnityEngine;

public class UI_Item_Brace_Script : MonoBehaviour {
	
	public bool m_bFocusWeapon;
	public GameObject m_objWeapon;
	public GameObject m_objOther;
	public GameObject m_BraceObject;
	
	//scroll brace
	private float m_min_Brace_y;
	public float m_max_Brace_y;
	
	//scroll distance 
	public float m_fMaxWepon;
	public float m_fMaxOther;
	private float m_min_YPosiiton;
	
	private float m_offset;
	
	
	void Awake()
	{
		// The scroll floor comes from this object's own y, and both lists share it.
		m_min_YPosiiton = gameObject.transform.localPosition.y;
		m_min_Brace_y = m_BraceObject.transform.localPosition.y;
	}
	
	private void DragObject(Vector2 delta,float fMaxPos,GameObject objShift)
	{
		// A step that would leave the range is dropped entirely rather than clamped. fMaxPos is
		// taken to be above the floor.
		if(objShift.transform.localPosition.y + delta.y >= m_min_YPosiiton
		&& objShift.transform.localPosition.y + delta.y <= fMaxPos )
			{
				//change scroll pos
				objShift.transform.localPosition = new Vector3(objShift.transform.localPosition.x,
																objShift.transform.localPosition.y + delta.y,
																objShift.transform.localPosition.z);
				
				//change brace scroll pos
				m_offset = (objShift.transform.localPosition.y - m_min_YPosiiton)/(fMaxPos-m_min_YPosiiton);
				// Maps the list's fraction of its range onto the brace. For example, with floor 0,
				// max 400 and the list at 100, the fraction is 0.25; with brace limits 200 and
				// -200, the brace goes to 200 + (-400 × 0.25) = 100.
				m_BraceObject.transform.localPosition = new Vector3(m_BraceObject.transform.localPosition.x,
																	m_min_Brace_y + ((m_max_Brace_y - m_min_Brace_y)*m_offset),
																	m_BraceObject.transform.localPosition.z);
			}

		// This clamp treats m_min_Brace_y as the upper end and m_max_Brace_y as the lower end, so
		// the brace moves down as the list scrolls up.
		if(m_BraceObject.transform.localPosition.y > m_min_Brace_y)
		{
			m_BraceObject.transform.localPosition = new Vector3(m_BraceObject.transform.localPosition.x,
				m_min_Brace_y,
				m_BraceObject.transform.localPosition.z);
		}
		else if(m_BraceObject.transform.localPosition.y < m_max_Brace_y)
		{
			m_BraceObject.transform.localPosition = new Vector3(m_BraceObject.transform.localPosition.x,
				m_max_Brace_y,
				m_BraceObject.transform.localPosition.z);
		}
	}
	
	
	public void ResetState()
	{
		if(m_objOther.active)
		{
			// This uses this object's x and z, not the list's own.
			m_objOther.transform.localPosition = new Vector3(gameObject.transform.localPosition.x,m_min_YPosiiton,gameObject.transform.localPosition.z);
		}
		if(m_objWeapon.active)
		{
			m_objWeapon.transform.localPosition = new Vector3(gameObject.transform.localPosition.x,m_min_YPosiiton,gameObject.transform.localPosition.z);
		}
		
		
		//brace
		m_BraceObject.transform.localPosition = new Vector3(m_BraceObject.transform.localPosition.x,m_min_Brace_y,m_BraceObject.transform.localPosition.z);
		
	}
	
	public void OnDragOnFont(Vector2 delta)
	{	
		if(m_bFocusWeapon)
		{
			DragObject(delta,m_fMaxWepon,m_objWeapon);
		}
		else
		{
			DragObject(delta,m_fMaxOther,m_objOther);
		}
	}
	
	
	void OnDrag(Vector2 delta)
	{
		if(m_bFocusWeapon)
		{
			DragObject(delta,m_fMaxWepon,m_objWeapon);
		}
		else
		{
			DragObject(delta,m_fMaxOther,m_objOther);
		}
			
		
		 
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
