/*
 * Plays a sprite-sheet flash by moving the material's texture offset one frame per Update,
 * repeating the sequence m_ReplayNum times after BeginPlay.
 */
using UnityEngine;

public class LuckyDrawEffectScript : MonoBehaviour {

	public int m_ReplayNum = 2;
	public int m_FrameSum;
	public int m_ColumnSum;
	public int m_RowSum;

	private struct  LuckyDrawTex
	{
		public float x;
		public float y;
	};

	private int m_CurrentIndex;
	private bool m_isPlay;

	private LuckyDrawTex[] m_offsetTexSet;

	private int m_CurrentReset;

	void Awake () 
	{
		m_offsetTexSet = new LuckyDrawTex[m_FrameSum];

		int index = 0;
		// Frames run left to right, then top down: with m_RowSum 4 and m_ColumnSum 2, index 5 (i
		// 1, j 1) gets offset (0.25, 0.5). m_FrameSum must cover m_ColumnSum times m_RowSum.
		for (int i = 0; i < m_ColumnSum; i++)
		{
			for (int j = 0; j < m_RowSum; j++)
			{
				m_offsetTexSet[index].x = (float)j / (float)m_RowSum;
				m_offsetTexSet[index].y = 1 - (float)i / (float)m_ColumnSum;
				++index;
			}
		}
	}

	public void BeginPlay()
	{
		m_isPlay = true;
		m_CurrentReset = m_ReplayNum;
	}

	// Update is called once per frame
	void Update () 
	{
		if (m_isPlay)
		{
			gameObject.renderer.material.mainTextureOffset = 
							new Vector2(m_offsetTexSet[m_CurrentIndex].x, m_offsetTexSet[m_CurrentIndex].y);

			++m_CurrentIndex;
			// Wrapping shows frame 0 again and uses up one replay; at the default of 2, play ends
			// after the second pass.
			if (m_CurrentIndex > m_FrameSum - 1)
			{
				--m_CurrentReset;
				m_CurrentIndex = 0;
				gameObject.renderer.material.mainTextureOffset = 
					new Vector2(m_offsetTexSet[m_CurrentIndex].x, m_offsetTexSet[m_CurrentIndex].y);
			}

			if (m_CurrentReset < 1)
				m_isPlay = false;
		}
	}
}
