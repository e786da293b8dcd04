/*
 * Scrolls a UITexture's material sideways each frame to make a cloud layer drift. If both flags
 * are set, m_isTopCloud wins over m_isButtonCloud.
 */
using UnityEngine;

public class MainUI_ClouldScript : MonoBehaviour 
{
	private const float m_MaxOffset = 1.0f;
	public  float m_TopCloudOffset;
	public  float m_ButtonCloudOffset;
	public  bool m_isTopCloud = false;
	public  bool m_isButtonCloud = false;
	private float m_offset = 0;
	private UITexture m_TextureScript = null;
	
	void Awake()
	{
		m_TextureScript = gameObject.GetComponent<UITexture> ();	
	}

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// 顶层飘云
		if (m_isTopCloud) 
		{
			m_TextureScript.material.mainTextureOffset = new Vector2(m_offset,0);
			// The step is added per frame, not per second, so drift speed follows the frame rate.
			m_offset += m_TopCloudOffset;
			if(m_offset  > m_MaxOffset)
			{
				// Wraps the offset back into range; for example, 0.995 + 0.01 = 1.005 becomes
				// 0.005.
				m_offset = m_offset - 1;
			}
		} 
		// 底层飘云
		else if(m_isButtonCloud)
		{
			m_TextureScript.material.mainTextureOffset = new Vector2(m_offset,0);
			m_offset += m_ButtonCloudOffset;
			if(m_offset  > m_MaxOffset)
			{
				m_offset = m_offset - 1;
			}
		}
	}
}
