/*
 * Plays a sprite-sheet animation on a billboard that fades in, steps through its frames and spawns
 * a dropped object at one chosen frame. It then fades out and returns itself to a drop pool. Awake
 * builds the grid of texture offsets once. Update turns the object toward the camera, raises the
 * "_BlendSum" fade, advances one frame per call, and at m_iDropObjectFrame either instantiates the
 * next entry of the global drop queue or takes a coin from the pool chosen by the object's tag.
 * After the fade-out every state flag is reset so a pooled object can play again.
 */
using UnityEngine;
using System.Collections.Generic;
public class Effect_dropBaseScript : MonoBehaviour 
{
	private static Dictionary<string,int> table;    
	
	private struct s_TexPosition
	{
		public float x,y;
	}
	/// <summary>
	/// Holds one texture offset per cell, stored row by row starting at the top-left cell of the
	/// sheet.
	/// </summary>
	private s_TexPosition[] m_sTexSet;
	public int m_iColumnSum,m_iRowSum,m_iDropObjectFrame;
	private int m_CurrentIndex;
	public bool m_bCameraStatic;
	private bool m_bBeSet = false;
	private bool m_bBlendComplete;
	
	public float m_offset = 0.1f;
	private float m_BlendSum,
				  m_offsetDel;
	private bool m_bDrop;
	void Awake()
	{
		m_sTexSet = new s_TexPosition[m_iColumnSum * m_iRowSum];
		// m_iRowSum is used as the number of cells across and m_iColumnSum as the number down;
		// e.g. 4 across and 2 down give offsets of 0.25 and 0.5.
		float wOffset = 1.0f / m_iRowSum;
		float hOffset = 1.0f / m_iColumnSum;
		for(int i = 0;i < m_iColumnSum;i++)
		{
			for(int j = 0;j < m_iRowSum;j++)
			{
				m_sTexSet[i * m_iRowSum + j].x = j * wOffset;
				// Texture v runs upward, so rows are counted down from the top: row 0 of a sheet
				// two cells high gets y = 1 - 1 * 0.5 = 0.5.
				m_sTexSet[i * m_iRowSum + j].y = 1.0f - (i + 1) * hOffset;
			}
		}
		gameObject.renderer.material.mainTextureOffset = new Vector2(m_sTexSet[0].x,
																	 m_sTexSet[0].y);
	}

	public virtual void f_objDrop()
	{}
	
	void Update () 
	{
		if(this.gameObject.active)
		{
			// With a static camera the billboard is turned only once per playback; m_bBeSet is
			// reset when the object returns to the pool.
			if(m_bCameraStatic)
			{
				if(!m_bBeSet)
				{
					transform.LookAt(Camera.mainCamera.transform.position,Camera.mainCamera.transform.up);
					m_bBeSet = true;
				}
			}
			else
			{
				transform.LookAt(Camera.mainCamera.transform.position,Camera.mainCamera.transform.up);
			}
			if(!m_bBlendComplete)
			{
				m_offsetDel = m_offset * Time.deltaTime * 30.0f;
				m_BlendSum += m_offsetDel;
				// Frames only start advancing once the fade-in passes 1.
				if(m_BlendSum > 1.0f)
				{
					m_BlendSum = 1.0f;
					m_CurrentIndex = 0;
					m_bBlendComplete = true;
				}
				this.gameObject.renderer.material.SetFloat("_BlendSum",m_BlendSum);
			}
			// One cell per Update call, so the animation speed follows the frame rate, not elapsed
			// time.
			if(m_CurrentIndex < m_iColumnSum * m_iRowSum && m_bBlendComplete)
			{
				this.gameObject.renderer.material.mainTextureOffset = new Vector2(m_sTexSet[m_CurrentIndex].x,
																				  m_sTexSet[m_CurrentIndex].y);
				// m_bDrop limits each playback to one drop.
				if(m_CurrentIndex == m_iDropObjectFrame && !m_bDrop)
				{
					// Objects waiting in the global drop queue take priority over the coin chosen
					// by the tag.
					if(GlobalVariableScript.g_queDropObject.Count > 0)
					Instantiate(GlobalVariableScript.g_queDropObject.Dequeue(),
								this.gameObject.transform.position,
								Quaternion.identity);
					else
					{
						switch(this.gameObject.tag)
						{
						case "CornTag"://TwoCoin 二分币
							{
								// When the pool is empty, a new coin is made far below the scene
								// at y = -200 and pushed, so the Pop that follows returns it.
								if(NormalCoinStack_Singleton.Instance.getStackCount() <= 0)
								{
									GameObject g = Instantiate(NormalCoinStack_Singleton.Instance.getCoinObj() ,
															   new Vector3(0.0f,-200.0f,0.0f),
															   Quaternion.identity)as GameObject;
									NormalCoinStack_Singleton.Instance.Push(g);
								}
								GameObject a = NormalCoinStack_Singleton.Instance.Pop();
								a.transform.position = this.gameObject.transform.position;
								break;
							}
						case "FireCoin"://FiveCoin  emit火焰
							{
								if(FiveCoinStack_Singleton.Instance.getStackCount() <= 0)
								{
									GameObject g = Instantiate(FiveCoinStack_Singleton.Instance.getCoinObj() ,
															   new Vector3(0.0f,-200.0f,0.0f),
															   Quaternion.identity) as GameObject;
									FiveCoinStack_Singleton.Instance.Push(g);
								}
								GameObject a = FiveCoinStack_Singleton.Instance.Pop();
								a.transform.position = this.gameObject.transform.position;
								break;
							}
						case "LightCoin":// TenCoin  emit闪电
							{
								if(TenCoinStack_Singleton.Instance.getStackCount() <= 0)
								{
									GameObject g = Instantiate(TenCoinStack_Singleton.Instance.getCoinObj() ,
															   new Vector3(0.0f,-200.0f,0.0f),
															   Quaternion.identity) as GameObject;
									TenCoinStack_Singleton.Instance.Push(g);
								}
								GameObject a = TenCoinStack_Singleton.Instance.Pop();
								a.transform.position = this.gameObject.transform.position;
								break;
							}
						}
					}
					m_bDrop = true;
				}
				m_CurrentIndex++;
			}
			else if(m_bBlendComplete)
			{
				m_offsetDel = m_offset * Time.deltaTime * 30.0f;
				m_BlendSum -= m_offsetDel;
				if(m_BlendSum < 0.0f)
				{
					m_CurrentIndex = 0;
					m_BlendSum = 0.0f;
					m_bBlendComplete = false;
					// "Untagged" matches no case of the switch, so a later playback drops no
					// tag-based coin unless the tag is set again.
					this.gameObject.tag = "Untagged";
					this.gameObject.renderer.material.mainTextureOffset = new Vector2(m_sTexSet[m_CurrentIndex].x,
																					  m_sTexSet[m_CurrentIndex].y);
					m_bBeSet = false;
					m_bDrop = false;
					// The object returns itself to the drop pool only after all of its state has
					// been reset.
					cSingleton_DropCoin.Instance.Push(gameObject);
				}
				this.gameObject.renderer.material.SetFloat("_BlendSum",m_BlendSum);
			}
		}
	}
}
