/*
 * Queues drops and places effect objects for coins, gems, special coins and presents. Single items
 * and presents go as prefabs onto GlobalVariableScript.g_queDropObject, and one effect is taken
 * from the shared cSingleton_DropCoin pool and moved to this object. Counts of normal coins are
 * instead split into rows of m_iRowCoinNum and queued in m_DropNormalCoinArray. Update empties
 * that queue in a single frame, and DropNormalCoinCalculate spreads each row's effects between
 * m_min_X and m_max_X, one depth step further back per row. The static m_CurrentOffset holds that
 * row index for every instance and cycles from 0 to 3.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class DropSomethingListenerScript : MonoBehaviour {
	/// <summary>
	/// Coin value of a queued row; ApplayParticle(CoinType) and DropNormalCoinCalculate turn it
	/// into the tag set on each effect object.
	/// </summary>
	enum CoinType
	{
		eOneCoinType,
		eFiveCoinType,
		eTenCoinType,
	};
	/// <summary>
	/// One queued row: iNum effects of one coin type, placed together in a single
	/// DropNormalCoinCalculate call.
	/// </summary>
	struct sInfoDrop
	{
		public int iNum;
		public CoinType eCoinType;
	}; 

	/// <summary>
	/// Gets one true for each coin row queued, in step with m_DropNormalCoinArray.
	/// </summary>
	public  Queue<bool> m_isDropArray = new Queue<bool>();

	private const int m_MaxOffsetNum = 3;
	/// <summary>
	/// Static, so every instance shares it; it counts the rows placed in the current burst, runs
	/// from 0 to m_MaxOffsetNum inclusive and then wraps to 0, which gives four depths.
	/// </summary>
	public static int m_CurrentOffset = 0; 
	/// <summary>
	/// Spacing in x between the effects of one row, worked out again for each row.
	/// </summary>
	float m_offet ;
	public GameObject m_DropEffect;

	/// <summary>
	/// Set by the DropNormalCoin methods and cleared by Update once it has emptied the row queue.
	/// </summary>
	bool m_isDropCoin = false;

	Queue<sInfoDrop> m_DropNormalCoinArray = new Queue<sInfoDrop>();
	
	/// <summary>
	/// Depth step per row: row k sits m_ZOffset * k behind this object, e.g. 15 units back for row
	/// 3 at the default of 5.
	/// </summary>
	public float m_ZOffset = 5.0f;

	
	/// <summary>
	/// Gives the 5- and 10-coin prefabs to their stack singletons and fills the shared effect pool
	/// with 10 inactive copies of m_DropEffect, so the first drops pop existing objects instead of
	/// creating them.
	/// </summary>
	void Awake(){
		FiveCoinStack_Singleton.Instance.setCoinObj(m_obj5Coin);
		TenCoinStack_Singleton.Instance.setCoinObj(m_obj10Coin);
		for(int i = 0 ; i < 10 ; ++i)
		{
			GameObject tempobj = (GameObject)Instantiate(m_DropEffect,gameObject.transform.position,Quaternion.identity);
			tempobj.active=false;
			cSingleton_DropCoin.Instance.Push(tempobj);
		}
	}
	/// <summary>
	/// Makes sure the pool holds at least one object by creating an inactive one when it is empty,
	/// then pops one and moves it to this object's position.
	/// </summary>
	void ApplayParticle()
	{
		if(cSingleton_DropCoin.Instance.getStackCount() < 1 )
		{
			GameObject tempobj = (GameObject)Instantiate(m_DropEffect,gameObject.transform.position,Quaternion.identity);
			tempobj.active =false;
			cSingleton_DropCoin.Instance.Push(tempobj);		
		}
		
		GameObject tempobj1 = cSingleton_DropCoin.Instance.Pop();
		tempobj1.transform.position = gameObject.transform.position;
	}

	/// <summary>
	/// Handles the pool the same way as ApplayParticle() and also tags the effect by coin type: one
	/// coin gives CornTag, five gives FireCoin, ten gives LightCoin, anything else gives Untagged.
	/// </summary>
	void ApplayParticle(CoinType ctype){
		if(cSingleton_DropCoin.Instance.getStackCount() < 1 )
		{
			GameObject tempobj = (GameObject)Instantiate(m_DropEffect,gameObject.transform.position,Quaternion.identity);
			tempobj.active =false;
			cSingleton_DropCoin.Instance.Push(tempobj);		
		}

		GameObject tempobj1 = cSingleton_DropCoin.Instance.Pop();

		switch(ctype)
		{
			case CoinType.eOneCoinType:
			{
				tempobj1.tag ="CornTag";
			};
			break;
		case CoinType.eFiveCoinType:
			{
				tempobj1.tag ="FireCoin";
			};
			break;
		case CoinType.eTenCoinType:
			{
				tempobj1.tag ="LightCoin";
			};
			break;
		default :
			{
				tempobj1.tag ="Untagged";
			};
			break;
		}

		tempobj1.transform.position = gameObject.transform.position;
	}


	/// <summary>
	/// Enqueues the prefab that matches presentType onto the global drop queue. A type with no case
	/// enqueues nothing, but the effect at the end still plays.
	/// </summary>
	public void DropPresent(PresentDirectory_Singeleton.PresentType presentType)
	{
		// Runs once only: the first present drop adds FirstPresentDrop to the new-player list and
		// clears the global flag.
		if(PlayerProperties.g_bFirstPresentDrop)
		{
			NewPlayer_ManagerScript.m_listNewPlayer.Add(NewPlayer_ManagerScript.eFirstGame_Type.FirstPresentDrop);
			PlayerProperties.g_bFirstPresentDrop = false;
			
		}
		switch(presentType)
		{
		case PresentDirectory_Singeleton.PresentType.Cap_One:
			{
				GlobalVariableScript.g_queDropObject.Enqueue(m_Cap_One_Object);
			};break;
		case PresentDirectory_Singeleton.PresentType.Cap_Two:
			{
				GlobalVariableScript.g_queDropObject.Enqueue(m_Cap_Two_Object);
			};break;
		case PresentDirectory_Singeleton.PresentType.Cap_Three:
			{
				GlobalVariableScript.g_queDropObject.Enqueue(m_Cap_Three_Object);
			};break;
		case PresentDirectory_Singeleton.PresentType.Diving_One:
			{
				GlobalVariableScript.g_queDropObject.Enqueue(m_Diving_One_Object);
			};break;
		case PresentDirectory_Singeleton.PresentType.Diving_Two:
			{
				GlobalVariableScript.g_queDropObject.Enqueue(m_Diving_Two_Object);
			};break;
		case PresentDirectory_Singeleton.PresentType.Diving_Three:
			{
				GlobalVariableScript.g_queDropObject.Enqueue(m_Diving_Three_Object);
			};break;
		case PresentDirectory_Singeleton.PresentType.Mask_One:
			{
				GlobalVariableScript.g_queDropObject.Enqueue(m_Mask_One_Object);
			};break;
		case PresentDirectory_Singeleton.PresentType.Mask_Two:
			{
				GlobalVariableScript.g_queDropObject.Enqueue(m_Mask_Two_Object);
			};break;
		case PresentDirectory_Singeleton.PresentType.Mask_Three:
			{
				GlobalVariableScript.g_queDropObject.Enqueue(m_Mask_Three_Object);
			};break;
		case PresentDirectory_Singeleton.PresentType.Pumpkin_One:
			{
				GlobalVariableScript.g_queDropObject.Enqueue(m_PumpkinHead_One_Object);
			};break;
		case PresentDirectory_Singeleton.PresentType.Pumpkin_Two:
			{
				GlobalVariableScript.g_queDropObject.Enqueue(m_PumpkinHead_Two_Object);
			};break;
		case PresentDirectory_Singeleton.PresentType.Pumpkin_Three:
			{
				GlobalVariableScript.g_queDropObject.Enqueue(m_PumpkinHead_Three_Object);
			};break;
		case PresentDirectory_Singeleton.PresentType.Tie_One:
			{
				GlobalVariableScript.g_queDropObject.Enqueue(m_Tie_One_Object);
			};break;
		case PresentDirectory_Singeleton.PresentType.Tie_Two:
			{
				GlobalVariableScript.g_queDropObject.Enqueue(m_Tie_Two_Object);
			};break;
		case PresentDirectory_Singeleton.PresentType.Tie_Three:
			{
				GlobalVariableScript.g_queDropObject.Enqueue(m_Tie_Three_Object);
			};break;
		default:
			{

			};break;
		}
		ApplayParticle();
	}



	/// <summary>
	/// Places one queued row. The queue must not be empty; Update checks its Count before each
	/// call.
	/// </summary>
	void DropNormalCoinCalculate()
	{
		sInfoDrop tempInfo = m_DropNormalCoinArray.Dequeue();
		
		// Rows of two or more are spread evenly from m_min_X to m_max_X. With -2 and 2 and five
		// coins the step is 1, giving x = -2, -1, 0, 1, 2. The sound plays once per row, not once
		// per coin.
		if(tempInfo.iNum > 1)
		{
			m_offet = (m_max_X - m_min_X) / (tempInfo.iNum - 1);
			gameObject.audio.Play();
			for(int i = 0 ; i < tempInfo.iNum ; ++i )
			{
				if(cSingleton_DropCoin.Instance.getStackCount() < 1 )
				{
					GameObject tempobj = (GameObject)Instantiate(this.m_DropEffect,gameObject.transform.position,Quaternion.identity);
					tempobj.active =false;
					cSingleton_DropCoin.Instance.Push(tempobj);		
				}
				GameObject tempobj1 = cSingleton_DropCoin.Instance.Pop();
				// y follows this object; z moves back by m_ZOffset for each row already placed in
				// this burst.
				tempobj1.transform.position = new Vector3(m_min_X + m_offet * i ,		gameObject.transform.position.y,gameObject.transform.position.z - m_ZOffset * m_CurrentOffset);				
				switch(tempInfo.eCoinType)
				{
					case CoinType.eOneCoinType:
					{
						tempobj1.tag ="CornTag";
					};
				break;
				case CoinType.eFiveCoinType:
					{
						tempobj1.tag ="FireCoin";
					};
				break;
				case CoinType.eTenCoinType:
					{
						tempobj1.tag ="LightCoin";
					};
				break;
				default :
					{
						tempobj1.tag ="Untagged";
					};
				break;
				}				
			}
		}
		else
		{
			
			// A row of one or zero coins uses a single effect at this object's position, so the
			// division by iNum - 1 above is never reached with a zero divisor.
			ApplayParticle(tempInfo.eCoinType);
		}

		// Moves the shared row index on so the next row lands one step deeper; after 3 it wraps to
		// 0.
		m_CurrentOffset ++ ;
		if(m_CurrentOffset > m_MaxOffsetNum )
		{
			m_CurrentOffset = 0;
		}
	}
	
	/// <summary>
	/// Coins per row for both DropNormalCoin methods.
	/// </summary>
	public int m_iRowCoinNum = 5; 
	/// <summary>
	/// Splits iDropNum one-value coins into rows. With m_iRowCoinNum at 5, 12 gives rows of 5, 5
	/// and 2, and 3 gives one row of 3. An input of 0 still queues a row of 0, which
	/// DropNormalCoinCalculate shows as one effect. The rows are placed on the next Update.
	/// </summary>
	public void DropNormalCOin(int iDropNum)
	{
		sInfoDrop tempInfo ;
		tempInfo.eCoinType = DropSomethingListenerScript.CoinType.eOneCoinType;

		bool temphasCoin = true;
		int iFullRows = iDropNum / m_iRowCoinNum;
		int iRest = iDropNum % m_iRowCoinNum;
		
		if (iFullRows > 0)
		{
			for( int i = 0 ; i < iFullRows ; ++i)
			{
				tempInfo.iNum = m_iRowCoinNum;
				m_DropNormalCoinArray.Enqueue(tempInfo);
				m_isDropArray.Enqueue(temphasCoin);
			}
			if(iRest!=0)
			{	
				tempInfo.iNum = iRest;
				m_DropNormalCoinArray.Enqueue(tempInfo);
				m_isDropArray.Enqueue(temphasCoin);
			}
		}
		else
		{
			tempInfo.iNum = iRest;
			m_DropNormalCoinArray.Enqueue(tempInfo);		
			m_isDropArray.Enqueue(temphasCoin);
		}
		
		m_isDropCoin = true;
	}



	/// <summary>
	/// Queues rows for one-, five- and ten-value coins in that order, each split as in
	/// DropNormalCOin. For example (7, 0, 5) gives one-coin rows of 5 and 2, then a ten-coin row of
	/// 5. Unlike DropNormalCOin, a count of 0 queues nothing for its type.
	/// </summary>
	public void DropNormalCoin(int iDropNum,int iDropFiveNum,int iDropTenNum)
	{
		sInfoDrop tempInfo;

		bool temphasCoin = true;
		
		int iFullRows;
		int iRest;

		if(iDropNum > 0)
		{
			tempInfo.eCoinType =  DropSomethingListenerScript.CoinType.eOneCoinType;
			iFullRows = iDropNum / m_iRowCoinNum;
			iRest = iDropNum % m_iRowCoinNum;
			
			if(iFullRows > 0)
			{
				for( int i = 0 ; i < iFullRows ; ++i)
				{
					tempInfo.iNum = m_iRowCoinNum;
					m_DropNormalCoinArray.Enqueue(tempInfo);
					m_isDropArray.Enqueue(temphasCoin);
				}
				if(iRest!=0)
				{		
					tempInfo.iNum = iRest;			
					m_DropNormalCoinArray.Enqueue(tempInfo);
					m_isDropArray.Enqueue(temphasCoin);
				}
			}
			else
			{
				tempInfo.iNum = iRest;			
				m_DropNormalCoinArray.Enqueue(tempInfo);		
				m_isDropArray.Enqueue(temphasCoin);
			}
		}


		if(iDropFiveNum > 0)
		{
			tempInfo.eCoinType =  DropSomethingListenerScript.CoinType.eFiveCoinType;
			iFullRows = iDropFiveNum / m_iRowCoinNum;
			iRest = iDropFiveNum % m_iRowCoinNum;
			if(iFullRows > 0)
			{
				for( int i = 0 ; i < iFullRows ; ++i)
				{
					tempInfo.iNum = m_iRowCoinNum;
					
					m_DropNormalCoinArray.Enqueue(tempInfo);		
					m_isDropArray.Enqueue(temphasCoin);
				}
				if(iRest!=0)
				{
					tempInfo.iNum = iRest;					
					m_DropNormalCoinArray.Enqueue(tempInfo);		
					m_isDropArray.Enqueue(temphasCoin);
				}
			}
			else
			{
				tempInfo.iNum = iRest;				
				m_DropNormalCoinArray.Enqueue(tempInfo);		
				m_isDropArray.Enqueue(temphasCoin);
			}
		}

		if(iDropTenNum > 0)
		{
			tempInfo.eCoinType =  DropSomethingListenerScript.CoinType.eTenCoinType;
			iFullRows = iDropTenNum / m_iRowCoinNum;
			iRest = iDropTenNum % m_iRowCoinNum;
			
			if(iFullRows > 0)
			{
				for( int i = 0 ; i < iFullRows ; ++i)
				{
					tempInfo.iNum = m_iRowCoinNum;
					m_DropNormalCoinArray.Enqueue(tempInfo);
					m_isDropArray.Enqueue(temphasCoin);
				}
				if(iRest!=0)
				{
					tempInfo.iNum = iRest;
					m_DropNormalCoinArray.Enqueue(tempInfo);
					m_isDropArray.Enqueue(temphasCoin);
				}
			}
			else
			{
				tempInfo.iNum = iRest;
				m_DropNormalCoinArray.Enqueue(tempInfo);		
				m_isDropArray.Enqueue(temphasCoin);
			}
		}
		m_isDropCoin = true;
	}


	/// <summary>
	/// Each single drop enqueues its prefab onto the global drop queue and places one effect at
	/// this object. The coin drops also play this object's sound; the gem drops do not.
	/// </summary>
	public void DropFireCoin()
	{
		GlobalVariableScript.g_queDropObject.Enqueue(m_FireCoin);
		gameObject.audio.Play();
		ApplayParticle();
	}

	public void DropLightingCoin()
	{
		GlobalVariableScript.g_queDropObject.Enqueue(m_LightCoin);
		gameObject.audio.Play();
		ApplayParticle();
	}

	public void DropVenomCoin()
	{
		GlobalVariableScript.g_queDropObject.Enqueue(m_VenomCoin);
		gameObject.audio.Play();
		ApplayParticle();
	}


	public void DropGreenGem()
	{
		GlobalVariableScript.g_queDropObject.Enqueue(m_GreenGem);
		ApplayParticle();
	}
	
	public void DropBlueGem()
	{
		GlobalVariableScript.g_queDropObject.Enqueue(m_BlueGem);		
		ApplayParticle();
	}

	
	public void DropRedGem()
	{
		GlobalVariableScript.g_queDropObject.Enqueue(m_RedGem);
		ApplayParticle();
	}

	/// <summary>
	/// Passes the count to DropNormalCOin, so a lucky reward is laid out as rows of one-value
	/// coins.
	/// </summary>
	public void DropNorCoinAboutLucky(int num)
	{
		DropNormalCOin(num);
	}

	public void DropDoubleCoin()
	{
		GlobalVariableScript.g_queDropObject.Enqueue(m_DoubleCoin);
		gameObject.audio.Play();
		ApplayParticle();
	}

	public void DropDeadCoin()
	{
		GlobalVariableScript.g_queDropObject.Enqueue(m_DeadCoin);
		gameObject.audio.Play();
		ApplayParticle();
	}
	

	public void Drop500Coin()
	{
		GlobalVariableScript.g_queDropObject.Enqueue(m_obj500Coin);
		gameObject.audio.Play();
		ApplayParticle();
	}

	
	/// <summary>
	/// Enqueues DropNum 500-coin prefabs and spreads DropNum effects across x like a coin row at
	/// the current depth. Unlike DropNormalCoinCalculate, it places them at once instead of on
	/// Update and does not move m_CurrentOffset on.
	/// </summary>
	public void Drop500Coin(int DropNum)
	{
		m_offet = (m_max_X - m_min_X) / (DropNum - 1);
		gameObject.audio.Play();
		for(int i = 0 ; i < DropNum ; ++i)
		{
			if(cSingleton_DropCoin.Instance.getStackCount() < 1 )
			{
				GameObject tempobj = (GameObject)Instantiate(this.m_DropEffect,gameObject.transform.position,Quaternion.identity);
				tempobj.active=false;
				cSingleton_DropCoin.Instance.Push(tempobj);
			}
			
			GlobalVariableScript.g_queDropObject.Enqueue(m_obj500Coin);
			GameObject tempobj1 = cSingleton_DropCoin.Instance.Pop();
			tempobj1.transform.position = new Vector3(m_min_X + m_offet * i , gameObject.transform.position.y , gameObject.transform.position.z - m_ZOffset * m_CurrentOffset);
		}
	}
	
	/// <summary>
	/// Prefabs assigned in the Inspector and enqueued by DropPresent, three tiers per kind of
	/// present.
	/// </summary>
	public GameObject m_PumpkinHead_One_Object;
	public GameObject m_PumpkinHead_Two_Object;
	public GameObject m_PumpkinHead_Three_Object;

	public GameObject m_Diving_One_Object;
	public GameObject m_Diving_Two_Object;
	public GameObject m_Diving_Three_Object;

	public GameObject m_Cap_One_Object;
	public GameObject m_Cap_Two_Object;
	public GameObject m_Cap_Three_Object;

	public GameObject m_Mask_One_Object;
	public GameObject m_Mask_Two_Object;
	public GameObject m_Mask_Three_Object;

	public GameObject m_Tie_One_Object;
	public GameObject m_Tie_Two_Object;
	public GameObject m_Tie_Three_Object;
	
	public GameObject m_obj500Coin;
	public GameObject m_obj5Coin;
	public GameObject m_obj10Coin;


	public GameObject m_GreenGem;
	public GameObject m_BlueGem;
	public GameObject m_RedGem;

	public GameObject m_FireCoin;
	public GameObject m_LightCoin;
	public GameObject m_VenomCoin;
	public GameObject m_DeadCoin;
	
	public GameObject m_DoubleCoin;


	/// <summary>
	/// The x range across which each row's effects are spread.
	/// </summary>
	public float m_min_X,m_max_X;

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Every pending row is placed in this one frame, so rows from several calls stack at
		// successive depths.
		if(m_isDropCoin)
		{
			while(m_DropNormalCoinArray.Count >0)
			{
				DropNormalCoinCalculate();
			}
			
			m_isDropCoin = false;
		}
		else
		{
			// A frame with no pending rows resets the shared row index, so the next burst starts
			// again at this object's z.
			m_CurrentOffset = 0;
		}
	}
}
