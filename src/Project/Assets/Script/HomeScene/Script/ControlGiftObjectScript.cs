/*
 * Drives a drag-to-raise gift display. An instance with m_isBackground set receives drags and
 * forwards them to the copy of this script on the gift object. That copy slides itself vertically
 * between its starting height and m_max_YPosition, and moves the brace object in proportion
 * between its starting height and m_max_Brace_y. ResetState returns both to their starting
 * heights.
 */
using UnityEngine;

public class ControlGiftObjectScript : MonoBehaviour 
{
	public bool m_isBackground = false;
	public GameObject m_Gift_Object;
	public GameObject m_Parent;
	public float m_max_YPosition;
	public GameObject m_BraceObject;
	public float m_max_Brace_y;
	
	private float m_min_Brace_y;
	private float m_min_YPosiiton;
	
	private float m_offset;
	private ControlGiftObjectScript m_ControlGift;
	void Awake()
	{
		// This starting height is the lower limit for dragging and the target of ResetState. Each
		// instance caches only what its role uses.
		m_min_YPosiiton = gameObject.transform.localPosition.y;
		if(m_isBackground)
		{
			m_ControlGift = m_Gift_Object.GetComponent<ControlGiftObjectScript>();
		}
		else
		{
			m_min_Brace_y = m_BraceObject.transform.localPosition.y;
		}
	}

	private void DragObject(Vector2 delta)
	{
		// A drag that would cross either limit is ignored entirely rather than clamped to the
		// edge.
		if(gameObject.transform.localPosition.y + delta.y >= m_min_YPosiiton)
		{
			if(gameObject.transform.localPosition.y + delta.y <= m_max_YPosition)
			{
				gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x ,
															 	 gameObject.transform.localPosition.y + delta.y,
															 	 gameObject.transform.localPosition.z);
				
				// This is the fraction of travel, from 0 to 1. With start 0, max 100 and y 60 it
				// is 0.6, and a brace running from 0 to -50 then moves to -30.
				m_offset = (gameObject.transform.localPosition.y - m_min_YPosiiton)/
						   (m_max_YPosition - m_min_YPosiiton);
				
				m_BraceObject.transform.localPosition = new Vector3(m_BraceObject.transform.localPosition.x ,
																	m_min_Brace_y + (m_max_Brace_y - m_min_Brace_y)* m_offset,
																	m_BraceObject.transform.localPosition.z);
			}
		}
		// Keeps the brace between m_max_Brace_y and m_min_Brace_y, which assumes m_max_Brace_y is
		// not above m_min_Brace_y.
		if(m_BraceObject.transform.localPosition.y > m_min_Brace_y)
		{
			m_BraceObject.transform.localPosition = new Vector3(m_BraceObject.transform.localPosition.x ,
																		m_min_Brace_y,
																		m_BraceObject.transform.localPosition.z);
		}
		else if(m_BraceObject.transform.localPosition.y < m_max_Brace_y)
		{
			m_BraceObject.transform.localPosition = new Vector3(m_BraceObject.transform.localPosition.x ,
																		m_max_Brace_y,
																		m_BraceObject.transform.localPosition.z);
		}
	}
	
	/// <summary>
	/// Does the same forwarding as OnDrag, for callers outside the UI drag events.
	/// </summary>
	public void DragFromExchange(Vector2 delta)
	{
		if(m_isBackground)
		{
			m_ControlGift.DragObject(delta);
		}
	}
	public void ResetState()
	{
		gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x ,
														 m_min_YPosiiton,
														 gameObject.transform.localPosition.z);
		m_BraceObject.transform.localPosition = new Vector3(m_BraceObject.transform.localPosition.x ,
															m_min_Brace_y,
															m_BraceObject.transform.localPosition.z);
	}
	void OnDrag(Vector2 delta)
	{
		if(m_isBackground)
		{
			m_ControlGift.DragObject(delta);
		}
	}
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
