/*
 * Makes a button pulse for a set time. fInitialize puts matNewPlayer on the target and sets
 * _BlendSum to 1. Each fUpdate call then moves _BlendSum down or up by m_fOffsetBlend once every
 * m_fOffsetTime seconds, clamped to 0..1. After m_fSumTime it puts the normal material back and
 * reports done.
 */
using UnityEngine;

// 新手按钮闪烁：换上新手材质，_BlendSum 来回变化，时间到后换回普通材质
public class NewPlayer_ButtonScript : NewPlayer_InfoScript
{
	private GameObject m_objVistor;
	private float m_fSumTime;
	private float m_fOffsetTime;
	private float m_fOffsetBlend;
	private Material m_matNormal;

	private float m_fTime;
	private float m_fOffsetTimeSum;
	private float m_fBlendSum = 1.0f;
	private bool m_bBlendDown = true;
	private bool m_bFinish = false;

	/// <summary>
	/// Must run before fUpdate, which uses m_objVistor without a check.
	/// </summary>
	public void fInitialize(GameObject objVistor, float fSumTime, float fOffsetTime, float fOffsetBlend, Material matNormal, Material matNewPlayer)
	{
		m_objVistor = objVistor;
		m_fSumTime = fSumTime;
		m_fOffsetTime = fOffsetTime;
		m_fOffsetBlend = fOffsetBlend;
		m_matNormal = matNormal;

		m_objVistor.renderer.material = matNewPlayer;
		m_objVistor.renderer.material.SetFloat("_BlendSum", m_fBlendSum);
	}

	// 结束后返回 true
	public bool fUpdate(float fDelTime)
	{
		if (m_bFinish)
		{
			return true;
		}

		m_fTime += fDelTime;
		if (m_fTime >= m_fSumTime)
		{
			m_objVistor.renderer.material = m_matNormal;
			m_bFinish = true;
			return true;
		}

		m_fOffsetTimeSum += fDelTime;
		// With step 0.25, the blend goes 1, .75, .5, .25, 0, then 0 again (which flips it), then
		// .25 and so on. The ends hold for two ticks because the checks are strict.
		if (m_fOffsetTimeSum >= m_fOffsetTime)
		{
			// Leftover time past m_fOffsetTime is dropped, so each call makes at most one step.
			m_fOffsetTimeSum = 0;

			if (m_bBlendDown)
			{
				m_fBlendSum -= m_fOffsetBlend;
				if (m_fBlendSum < 0.0f)
				{
					m_fBlendSum = 0.0f;
					m_bBlendDown = false;
				}
			}
			else
			{
				m_fBlendSum += m_fOffsetBlend;
				if (m_fBlendSum > 1.0f)
				{
					m_fBlendSum = 1.0f;
					m_bBlendDown = true;
				}
			}
			m_objVistor.renderer.material.SetFloat("_BlendSum", m_fBlendSum);
		}
		return false;
	}
}
