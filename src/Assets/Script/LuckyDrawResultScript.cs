/*
 * Runs the lucky-draw wheel: it picks a prize, spins the wheel to that prize's angle and pays the
 * prize out. While draws remain and no spin is active, Update waits over two seconds, spends one
 * draw, calls TurnObject and plays the wheel animation. A received AddtoDecreaseAnimation freezes
 * that animation so Update can rotate this transform by hand, and the animation resumes once the
 * prize angle is reached. TurnningAniamtion then drops the reward, pushes a stage effect and
 * starts the flash. LuckyDrawAnimationScript sends both of these by name.
 */
using UnityEngine;
using System.Collections.Generic;

public class LuckyDrawResultScript : MonoBehaviour {

	/// <summary>
	/// These are cumulative upper bounds for Choose, rising in declaration order: FiveGold covers
	/// rolls below 0.1 (10%), TenGold 0.1 to 0.3 (20%), ThirtyGold 0.3 to 0.6 (30%), and BlueGem
	/// the last 0.04.
	/// </summary>
	public float m_FiveGoldPro = 0.1f;
	public float m_TenGoldPro = 0.3f;
	public float m_ThirtyGoldPro = 0.6f;
	public float m_FireGoldPro = 0.7f;
	public float m_VenomGoldPro = 0.8f;
	public float m_LightingGoldPro = 0.9f;
	public float m_PumpkinRewardPro = 0.91f;
	public float m_GreenGemPro = 0.93f;
	public float m_RedGemPro = 0.96f;
	public float m_BlueGemPro = 1.0f;

	/// <summary>
	/// Final yaw in degrees that the wheel is set to for each prize, also used as the spin target
	/// in TurnObject.
	/// </summary>
	public float m_FiveGoldRotateValue = 18.0f;
	public float m_TenGoldRotateValue = 198.0f;
	public float m_ThirtyGoldRotateValue = 270.0f;
	public float m_FireGoldRotateValue;
	public float m_VenomGoldRotateValue = 126.0f;
	public float m_LightingGoldRotateValue = 216.0f;
	public float m_PumpkinRewardRotateValue = 54.0f;
	public float m_GreenGemRotateValue = 72.0f;
	public float m_RedGemRotateValue = 36.0f;
	public float m_BlueGemRotateValue = 108.0f;


	public enum TurnTableType
	{
		FiveGold = 0,
		TenGold,
		ThirtyGold,
		FireGold,
		VenomGold,
		LightingGold,
		PumpkinReward,
		GreenGem,
		RedGem,
		BlueGem
	};

	private Dictionary<TurnTableType, float> m_TurnTable;
	private Dictionary<TurnTableType, float> m_TurnTableObjectMap;

	private TurnTableType m_ChooseResult;

	private float m_RotateValue;
	private float m_RotateVelocity;
	private float m_Rotate;
	private bool m_isTurnning;
	private bool m_isAnimationPause;
	private float m_LastRotateValue;
	private float m_Time;

	public GameObject m_AnimationObject;
	public GameObject m_DropPositionObject;
	public GameObject m_KnockoutObject;
	public GameObject m_LuckDrawEffectObejct;

	private KnockoutPlateScript m_KnockoutScript;
	private DropSomethingListenerScript m_DropListener;
	private LuckyDrawEffectScript m_LuckyEffectScript;

	//舞台特效
	public GameObject m_RO_BlueGemEffect;
	public GameObject m_RO_RedGemEffect;
	public GameObject m_RO_GreenGemEffect;
	public GameObject m_RO_DoubleGemEffect;
	public GameObject m_RO_DeadEffect;
	public GameObject m_RO_FireEffect;
	public GameObject m_RO_LightingEffect;
	public GameObject m_RO_VenomEffect;
	public GameObject m_RO_BounsEffect;
	public GameObject m_SC_FiveCoinEffect;
	public GameObject m_SC_TenCoinEffect;
	public GameObject m_SC_ThirtyCoinEffect;

	void Initialize()
	{
		// Both maps are built only once, so a later Initialize call keeps the existing entries and
		// ignores changed inspector values.
		if (null == m_TurnTable)
		{
			m_TurnTable = new Dictionary<TurnTableType, float>();
			m_TurnTable.Add(TurnTableType.FiveGold, m_FiveGoldPro);
			m_TurnTable.Add(TurnTableType.TenGold, m_TenGoldPro);
			m_TurnTable.Add(TurnTableType.ThirtyGold, m_ThirtyGoldPro);
			m_TurnTable.Add(TurnTableType.FireGold, m_FireGoldPro);
			m_TurnTable.Add(TurnTableType.VenomGold, m_VenomGoldPro);
			m_TurnTable.Add(TurnTableType.LightingGold, m_LightingGoldPro);
			m_TurnTable.Add(TurnTableType.PumpkinReward, m_PumpkinRewardPro);
			m_TurnTable.Add(TurnTableType.GreenGem, m_GreenGemPro);
			m_TurnTable.Add(TurnTableType.RedGem, m_RedGemPro);
			m_TurnTable.Add(TurnTableType.BlueGem, m_BlueGemPro);
		}

		if (null == m_TurnTableObjectMap)
		{
			m_TurnTableObjectMap = new Dictionary<TurnTableType, float>();
			m_TurnTableObjectMap.Add(TurnTableType.FiveGold, m_FiveGoldRotateValue);
			m_TurnTableObjectMap.Add(TurnTableType.TenGold, m_TenGoldRotateValue);
			m_TurnTableObjectMap.Add(TurnTableType.ThirtyGold, m_ThirtyGoldRotateValue);
			m_TurnTableObjectMap.Add(TurnTableType.FireGold, m_FireGoldRotateValue);
			m_TurnTableObjectMap.Add(TurnTableType.VenomGold, m_VenomGoldRotateValue);
			m_TurnTableObjectMap.Add(TurnTableType.LightingGold, m_LightingGoldRotateValue);
			m_TurnTableObjectMap.Add(TurnTableType.PumpkinReward, m_PumpkinRewardRotateValue);
			m_TurnTableObjectMap.Add(TurnTableType.GreenGem, m_GreenGemRotateValue);
			m_TurnTableObjectMap.Add(TurnTableType.RedGem, m_RedGemRotateValue);
			m_TurnTableObjectMap.Add(TurnTableType.BlueGem, m_BlueGemRotateValue);
		}

		m_DropListener = m_DropPositionObject.GetComponent<DropSomethingListenerScript>();
		m_LuckyEffectScript = m_LuckDrawEffectObejct.GetComponent<LuckyDrawEffectScript>();
	}
	
	// Use this for initialization
	void Awake () 
	{
		Initialize();

		m_KnockoutScript = m_KnockoutObject.GetComponent<KnockoutPlateScript>();
	}

	void Start () 
	{
		
	}

	TurnTableType Choose()
	{
		//Random.value 随机 0.0～1.0  
		float probability = UnityEngine.Random.value;
		
		foreach (KeyValuePair<TurnTableType, float> de in m_TurnTable)
		{
			// The first entry whose bound exceeds the roll wins; visited in Add order, a roll of
			// 0.45 passes 0.1 and 0.3 and stops at ThirtyGold.
			if (probability < de.Value)
				return de.Key;
		}
		
		// Reached only when the roll is not below any bound, such as a roll of exactly 1.0 against
		// BlueGem's 1.0.
		return TurnTableType.BlueGem;
	}

	bool m_bNormal_Test = true;

	/// <summary>
	/// Passing false fixes the result to turnType for every later spin until this is called again
	/// with true.
	/// </summary>
	public void Test_Choose(bool bNormal, TurnTableType turnType)
	{
		m_bNormal_Test = bNormal;
		m_ChooseResult = turnType;
	}

	void TurnObject()
	{
		if (m_bNormal_Test)
			m_ChooseResult = Choose();

		float rotateValue;
		m_TurnTableObjectMap.TryGetValue(m_ChooseResult, out rotateValue);
		
		// The spin starts from the previous prize angle, so it covers the rest of a full turn plus
		// the new angle: from 18 to 198 it is 360 - 18 + 198 = 540 degrees.
		m_RotateValue = 360 - m_LastRotateValue;

		m_LastRotateValue = rotateValue;
		m_RotateValue += rotateValue;
	
		m_RotateValue *= 1.0f;

		m_isTurnning = true;
	}

	/// <summary>
	/// A speed of zero freezes the animation instead of stopping it, so Update can resume it from
	/// the same point after the manual spin.
	/// </summary>
	void AddtoDecreaseAnimation()
	{
		foreach (AnimationState state in m_AnimationObject.animation)
		{
			state.speed = 0.0f;
		}
		
		m_isAnimationPause = true;
	}

	void TurnningAniamtion()
	{
		m_isTurnning = false;
		switch (m_ChooseResult)
		{
		case TurnTableType.FireGold:
			UIMIEffect_Singleton.Instance.Push(m_RO_FireEffect);
			m_DropListener.DropFireCoin();
			break;
		case TurnTableType.LightingGold:
			m_DropListener.DropLightingCoin();
			UIMIEffect_Singleton.Instance.Push(m_RO_LightingEffect);
			break;
		case TurnTableType.VenomGold:
			m_DropListener.DropVenomCoin();
			UIMIEffect_Singleton.Instance.Push(m_RO_VenomEffect);
			break;
		case TurnTableType.ThirtyGold:
			// The coin count grows with the upgrade level: with g_i3Coin_upNum 2 this drops 3 + 6
			// = 9 coins, and the ten and five cases scale the same way.
			m_DropListener.DropNorCoinAboutLucky(3 + PlayerProperties.g_i3Coin_upNum * 3);
			UIMIEffect_Singleton.Instance.Push(m_SC_ThirtyCoinEffect);
			break;
		case TurnTableType.TenGold:
			m_DropListener.DropNorCoinAboutLucky(10 + PlayerProperties.g_i10Coin_upNum * 10);
			UIMIEffect_Singleton.Instance.Push(m_SC_TenCoinEffect);
			break;
		case TurnTableType.FiveGold:
			m_DropListener.DropNorCoinAboutLucky(5 + PlayerProperties.g_i5Coin_upNum * 5);
			UIMIEffect_Singleton.Instance.Push(m_SC_FiveCoinEffect);
			break;
		case TurnTableType.PumpkinReward:
			UIMIEffect_Singleton.Instance.Push(m_RO_BounsEffect);
			m_KnockoutScript.m_isPumkpinRewardMax = true;
			break;
		case TurnTableType.BlueGem:
			m_DropListener.DropBlueGem();
			UIMIEffect_Singleton.Instance.Push(m_RO_BlueGemEffect);
			break;
		case TurnTableType.RedGem:
			m_DropListener.DropRedGem();
			UIMIEffect_Singleton.Instance.Push(m_RO_RedGemEffect);
			break;
		case TurnTableType.GreenGem:
			m_DropListener.DropGreenGem();
			UIMIEffect_Singleton.Instance.Push(m_RO_GreenGemEffect);
			break;
		}
		
		m_LuckyEffectScript.BeginPlay();
	}

	// Update is called once per frame
	void Update () 
	{
		
		
		if (m_isTurnning && m_isAnimationPause)
		{
			if (Time.timeScale > 0.0001f)
			{
				// The spin rate is 180 degrees per second, so at 30 frames per second each frame
				// turns 6 degrees and the 540-degree example takes three seconds.
				m_RotateVelocity = 6.0f * Time.deltaTime * 30;
				m_Rotate += m_RotateVelocity;
				// On overshoot the wheel is snapped to the prize angle and the animation resumes
				// at normal speed.
				if (m_Rotate > m_RotateValue)
				{
					m_Rotate = 0.0f;
					m_isAnimationPause = false;
					
					float rotateValue;
					
					m_TurnTableObjectMap.TryGetValue(m_ChooseResult, out rotateValue);
					
					transform.eulerAngles = new Vector3(0, rotateValue, 0);
					
					foreach (AnimationState state in m_AnimationObject.animation)
					{
						state.speed = 1.0f;
					}
					return;
				}
				
				// If less than one more step remains, the spin ends instead of overshooting, and
				// the animated object's local rotation is also reset before the snap.
				if ((m_RotateValue - m_Rotate) < m_RotateVelocity)
				{
					m_Rotate = 0.0f;
					m_isAnimationPause = false;
					
					foreach (AnimationState state in m_AnimationObject.animation)
					{
						state.speed = 1.0f;
					}
					
					float rotateValue;
					
					m_TurnTableObjectMap.TryGetValue(m_ChooseResult, out rotateValue);
					
					m_AnimationObject.transform.localRotation = Quaternion.identity;
					
					transform.eulerAngles = new Vector3(0, rotateValue, 0);
					
					return;
				}
				
				transform.Rotate(Vector3.up, m_RotateVelocity);
			}
		}
		else if (PlayerProperties.g_LuckyDrawNumber > 0 && !m_isTurnning)
		{
			// Draws are spaced by more than two seconds; m_Time only grows while draws are waiting
			// and no spin is running.
			if (m_Time > 2.0f)
			{
				PlayerProperties.g_LuckyDrawNumber--;
				TurnObject();
				m_Time = 0.0f;
				m_AnimationObject.animation.Play();
			}
			m_Time += Time.deltaTime;
		}
		
		
	}
}
