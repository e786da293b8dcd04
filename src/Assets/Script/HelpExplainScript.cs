/*
 * Drives a horizontal page carousel for a help panel. Drag deltas passed to DragThePage shift this
 * transform and flag a page change. A mouse-button release, or the previous/next buttons, calls
 * DropThePage, which picks the new page index and starts a glide. Update advances that glide each
 * frame until the transform snaps to the page's stored x position. Awake must run first to fill
 * the page map, and each page change sends an UpdateState message to m_HelpPageObject.
 */
using UnityEngine;
using System.Collections.Generic;

public class HelpExplainScript : MonoBehaviour {


	/// <summary>
	/// Set in Awake, so it holds the last instance awakened.
	/// </summary>
	public static HelpExplainScript Instance;

	public GameObject m_Help;
	public GameObject m_HelpPageObject;

	//设定页数--------------------
	public float[] m_fPage = new float[m_iPageCount];
	public static int m_iPageCount = 7;
	public int m_iPageIndex;

	bool m_isGetToNextPage;
	bool m_isGetToBackPage;

	bool m_isMove;
	/// <summary>
	/// Distance from the current x to the target page, and the per-frame step, which is one tenth
	/// of that distance.
	/// </summary>
	float m_offset;
	float m_offset_PerEcu;

	/// <summary>
	/// Distance glided so far; Update compares it with m_offset to end the glide.
	/// </summary>
	float m_moveSum;

	/// <summary>
	/// Extremes of single drag deltas since the last release; they start at opposite bounds so the
	/// first delta replaces them, and Update restores them on release.
	/// </summary>
	float m_max_Drag = -320;
	float m_min_Drag = 320;

	Dictionary <int, float> m_dicPageMap = new Dictionary<int, float>();

	void Awake()
	{
		Instance = this;

		for (int i = 0; i < m_iPageCount; i++ )
		{
			m_dicPageMap.Add(i, m_fPage[i]);
		}
	}

	//拖动
	public void DragThePage(Vector2 delta)
	{
		// On the first page only a delta below -50 flags the next page; deltas between -50 and 10
		// just move the page, and while every delta so far is 10 or more nothing moves.
		if (m_iPageIndex == 0)	//第一页
		{
			if ( delta.x < m_min_Drag )
				m_min_Drag = delta.x;

			if ( m_min_Drag < 10.0f && m_min_Drag > -50.0f)
			{
				transform.localPosition += new Vector3(delta.x, 0, 0);

				m_isGetToNextPage = false;
				m_isGetToBackPage = false;
			}
			else if (m_min_Drag < -50.0f)
			{
				transform.localPosition += new Vector3(delta.x, 0, 0);
				
				m_isGetToNextPage = true;
				m_isGetToBackPage = false;
			}
		}
		else if (m_iPageIndex == m_iPageCount - 1)
		{
			if (delta.x > m_max_Drag)
				m_max_Drag = delta.x;
			
			if (m_max_Drag < 50.0f && m_max_Drag > 0.0f)
			{
				transform.localPosition += new Vector3(delta.x, 0, 0);
				
				m_isGetToNextPage = false;
				m_isGetToBackPage = false;
			}
			else if (m_max_Drag > 50.0f)
			{
				transform.localPosition += new Vector3(delta.x, 0, 0);
				
				m_isGetToNextPage = false;
				m_isGetToBackPage = true;
			}
		}
		else
		{
			// Only one extreme is updated per call; the next-page test is checked before the
			// previous-page test.
			if (delta.x < m_min_Drag)
				m_min_Drag = delta.x;
			else if(delta.x > m_max_Drag)
				m_max_Drag = delta.x;
			
			if (m_max_Drag < 50.0f && m_min_Drag > -50.0f)
			{
				transform.localPosition += new Vector3(delta.x, 0, 0);

				m_isGetToNextPage = false;
				m_isGetToBackPage = false;
			}
			else if (m_min_Drag < -50.0f)
			{
				transform.localPosition += new Vector3(delta.x, 0, 0);
				
				m_isGetToNextPage = true;
				m_isGetToBackPage = false;
			}
			else if (m_max_Drag > 50.0f)
			{
				transform.localPosition += new Vector3(delta.x, 0, 0);
				
				m_isGetToNextPage = false;
				m_isGetToBackPage = true;
			}
		}

	}

	//按键点击
	public void DropPrevPage()
	{
		// The button paths set one direction flag and reuse the same drop logic, and the guards
		// keep the index between 0 and the page count minus 1.
		if (m_iPageIndex <= 0)
			return;

		m_isGetToNextPage = false;
		m_isGetToBackPage = true;

		DropThePage();
	}

	public void DropNextPage()
	{
		if (m_iPageIndex >= m_iPageCount - 1)
			return;

		m_isGetToNextPage = true;
		m_isGetToBackPage = false;
		
		DropThePage();
	}

	//拖到了目标页
	public void DropThePage()
	{		
		m_isMove = true;
		
		// Consumes and then clears the flags set by dragging or the buttons; with no flag set, the
		// glide returns to the current page. Example: at x 0 with a target of -640, m_offset is
		// -640 and each frame moves -64.
		if (m_isGetToNextPage)
			m_iPageIndex++;
		else if (m_isGetToBackPage)
			m_iPageIndex--;
		m_isGetToNextPage = false;
		m_isGetToBackPage = false;
		
		float moveValue;
		m_dicPageMap.TryGetValue(m_iPageIndex, out moveValue);
		m_offset = moveValue - transform.localPosition.x;
		
		m_HelpPageObject.SendMessage("UpdateState");
		
		m_offset_PerEcu = m_offset / 10.0f;
	}

	//重置位置到首页
	public void ResetState()
	{
		m_iPageIndex = 0;
		float moveValue;
		m_dicPageMap.TryGetValue(m_iPageIndex, out moveValue);
		transform.localPosition = new Vector3(moveValue, transform.localPosition.y, transform.localPosition.z);
			
		m_HelpPageObject.SendMessage("UpdateState");
	}

	// Update is called once per frame
	void Update () 
	{
		// Releasing the mouse while the help panel is active always runs a drop, so even a small
		// drag slides back to a page.
		if (m_Help.active && Input.GetMouseButtonUp(0))
		{
			DropThePage();

			m_max_Drag = -320;
			m_min_Drag = 320;
			
			m_isGetToNextPage = false;
			m_isGetToBackPage = false;
		}

		if (m_isMove)
		{
			transform.localPosition = new Vector3(transform.localPosition.x + m_offset_PerEcu,
			                                      transform.localPosition.y, transform.localPosition.z);

			m_moveSum += m_offset_PerEcu;

			// The glide stops once the summed steps pass the offset and then snaps to the exact
			// target; in the -640 example this happens on the eleventh frame.
			if (Mathf.Abs(m_moveSum) > Mathf.Abs(m_offset))
			{
				m_moveSum = 0;
				
				float moveValue;
				m_dicPageMap.TryGetValue(m_iPageIndex, out moveValue);
				
				transform.localPosition = new Vector3(moveValue, transform.localPosition.y, transform.localPosition.z);
			
				m_isMove = false;
				m_offset = 0.0f;
				m_offset_PerEcu = 0;
			}
		}
	}
}
