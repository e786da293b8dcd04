using UnityEngine;

// 背景音乐音量条：滑块的 x 在 m_MinPosition_X 到 m_MaxPosition_X 之间，对应音量 0 到 1
public class BGMControlMusicScript : MonoBehaviour
{
	public float m_MinPosition_X;
	public float m_MaxPosition_X;

	public void UpdateState()
	{
		// 滑块是音量条下带 CurrentVolumeScript 的子物体
		float fKnob_X = GetComponentInChildren<CurrentVolumeScript>().transform.localPosition.x;
		PlayerProperties.g_CurrentBGM_Volume = (fKnob_X - m_MinPosition_X) / (m_MaxPosition_X - m_MinPosition_X);
	}
}
