/*
 * Plays a grid-based texture animation by shifting the material's texture offset one frame every
 * m_PlayTime seconds. After the last frame it wraps to the first and passes the object to
 * DropCoinEffect_Singleton.Instance.Push.
 */
using UnityEngine;

public class DropPointEffectScript : MonoBehaviour 
{
	public int m_colNum = 2;
	public int m_rowNum = 7;

	struct OffsetPosition
	{
		public float x;
		public float y;
	}

	OffsetPosition[] m_OffsetSet;

	float m_DelTime;
	float m_Time;
	public float m_PlayTime = 0.1f;

	int m_CurrentIndex=0;

	// Use this for initialization
	void Awake () {
		m_OffsetSet = new OffsetPosition[m_colNum * m_rowNum];

		float percentCol = 1f / m_colNum;
		float percentRow = 1f / m_rowNum;

		for(int i = 0; i < m_colNum; ++i)
		{
			for(int j = 0; j < m_rowNum; ++j)
			{
				// Frame index i * m_rowNum + j; with defaults, index 8 (i=1, j=1) gives x=1/7,
				// y=0.5.
				m_OffsetSet[i * m_rowNum + j].x = percentRow * j;
				m_OffsetSet[i * m_rowNum + j].y = 1f - percentCol * i;
			}
		}
	}

	void Start () 
	{
	}

	void Update()
	{
		if(gameObject.active)
		{
			m_DelTime = m_PlayTime;

			// Time isn't accumulated on the frame that advances.
			if (m_Time > m_DelTime) 
			{
				m_Time = 0;
				renderer.material.mainTextureOffset = new Vector2(m_OffsetSet[m_CurrentIndex].x, m_OffsetSet[m_CurrentIndex].y);
				m_CurrentIndex ++;

            	// With defaults, wraps after index 13.
            	if(m_CurrentIndex > (m_colNum) * (m_rowNum) - 1)
            	{
                	m_CurrentIndex = 0;
	                DropCoinEffect_Singleton.Instance.Push(gameObject);
            	}
        	}
        	else
        	{
            	m_Time += Time.deltaTime;
        	}
		}
    }
}
