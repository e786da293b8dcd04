/*
 * One script serves two buttons of the exchange confirmation menu, with the role chosen by
 * m_isExchange or m_isExit. In the exchange role it receives a point value and present type from a
 * gift slot through UpdateState. On press it adds the points to g_GlobalPoint, lowers that
 * present's counter through DesState, redraws all fifteen gift slots and hides m_Parent. The exit
 * role only hides m_Parent.
 */
using UnityEngine;

public class UI_Sec_SingleExchangeScript : MonoBehaviour {
	public bool m_isExchange;
	public bool m_isExit;
	public int m_addPoint;
	public GameObject m_Parent;
	/// <summary>
	/// Fifteen slot objects, one per PresentType before NonePresent; every slot must be assigned in
	/// the exchange role, because Awake reads each one.
	/// </summary>
	public GameObject[] m_ExchangeButton = new GameObject[15];
	public GameObject m_NormalAudioObject;
	public GameObject m_objLabelCoin;
	

	private UILabel m_scLabelCoin;
	/// <summary>
	/// Set by UpdateState; before any call it holds the enum default, Cap_One.
	/// </summary>
	private PresentDirectory_Singeleton.PresentType m_PresentType;
	
	private UI_Gift_ExchangeSingleScript[] m_ExchangeScritp = new UI_Gift_ExchangeSingleScript[15];
	private UI_Gift_ExchangeSingleScript m_ExchangeScript;
	
	
	/// <summary>
	/// Only the exchange role caches the coin label and slot scripts and then hides the menu so it
	/// starts closed; the exit role does nothing at startup.
	/// </summary>
	void Awake()
	{
		if (m_isExchange)
		{
			m_scLabelCoin = m_objLabelCoin.GetComponent<UILabel>();
			for (int i = 0; i < 15; i++)
			{
				m_ExchangeScritp[i] = m_ExchangeButton[i].GetComponent<UI_Gift_ExchangeSingleScript>();
			}
			
			
			m_Parent.SetActiveRecursively(false);
		

			
		}
		


	}
	
	
	/// <summary>
	/// Lowers the chosen present's counter by one, guarded so it never goes below zero; NonePresent
	/// and zero counts leave everything unchanged.
	/// </summary>
	public void DesState(PresentDirectory_Singeleton.PresentType presentType)
	{
	
	switch (presentType)
		{
		
		case PresentDirectory_Singeleton.PresentType.Cap_One:
			if (PlayerProperties.g_Present_Cap_One > 0)
			{
				PlayerProperties.g_Present_Cap_One--;
			}
			break;
		case PresentDirectory_Singeleton.PresentType.Cap_Two:
			if (PlayerProperties.g_Present_Cap_Two > 0)
			{
				PlayerProperties.g_Present_Cap_Two--;
			}
			break;
		case PresentDirectory_Singeleton.PresentType.Cap_Three:
			if (PlayerProperties.g_Present_Cap_Three > 0)
			{
				PlayerProperties.g_Present_Cap_Three--;
			}
			break;
			
			
		
		case PresentDirectory_Singeleton.PresentType.Diving_One:
			if (PlayerProperties.g_Present_Diving_One > 0)
			{
				PlayerProperties.g_Present_Diving_One--;
			}
			break;
		case PresentDirectory_Singeleton.PresentType.Diving_Two:
			if (PlayerProperties.g_Present_Diving_Two > 0)
			{
				PlayerProperties.g_Present_Diving_Two--;
			}
			break;
		case PresentDirectory_Singeleton.PresentType.Diving_Three:
			if (PlayerProperties.g_Present_Diving_Three > 0)
			{
				PlayerProperties.g_Present_Diving_Three--;
			}
			break;
		
			
		
		case PresentDirectory_Singeleton.PresentType.Mask_One:
			if (PlayerProperties.g_Present_Mask_One > 0)
			{	
				PlayerProperties.g_Present_Mask_One--;
			}
			break;
		case PresentDirectory_Singeleton.PresentType.Mask_Two:
			if (PlayerProperties.g_Present_Mask_Two > 0)
			{
				PlayerProperties.g_Present_Mask_Two--;
			}
			break;
		case PresentDirectory_Singeleton.PresentType.Mask_Three:
			if (PlayerProperties.g_Present_Mask_Three > 0)
			{
				PlayerProperties.g_Present_Mask_Three--;
			}
			break;
		
			
		
		case PresentDirectory_Singeleton.PresentType.Pumpkin_One:
			if (PlayerProperties.g_Present_PumpkinHead_One > 0)
			{
				PlayerProperties.g_Present_PumpkinHead_One--;
			}
			break;
		case PresentDirectory_Singeleton.PresentType.Pumpkin_Two:
			if (PlayerProperties.g_Present_PumpkinHead_Two > 0)
			{
				PlayerProperties.g_Present_PumpkinHead_Two--;
			}
			break;
		case PresentDirectory_Singeleton.PresentType.Pumpkin_Three:
			if (PlayerProperties.g_Present_PumpkinHead_Three > 0)
			{
				PlayerProperties.g_Present_PumpkinHead_Three--;
			}
			break;
		
			
		case PresentDirectory_Singeleton.PresentType.Tie_One:
			if (PlayerProperties.g_Present_Tie_One > 0)
			{	
				PlayerProperties.g_Present_Tie_One--;
			}
			break;
		case PresentDirectory_Singeleton.PresentType.Tie_Two:
			if (PlayerProperties.g_Present_Tie_Two > 0)
			{
				PlayerProperties.g_Present_Tie_Two--;
			}
			break;
		case PresentDirectory_Singeleton.PresentType.Tie_Three:
			if (PlayerProperties.g_Present_Tie_Three > 0)
			{
				PlayerProperties.g_Present_Tie_Three--;
			}
			break;
			
			
			
		
		
		
		
		
		}
		
	
	}
	
	
	
	/// <summary>
	/// Ignored in the exit role. In the exchange role it stores the values used by the next press
	/// and shows the point value as text.
	/// </summary>
	public void UpdateState(int addPoint, PresentDirectory_Singeleton.PresentType PresentType)
	{
		if (m_isExchange)
		{
			m_addPoint = addPoint;
			m_scLabelCoin.text = m_addPoint + string.Empty;
			m_PresentType = PresentType;
		}
	}
	
	/// <summary>
	/// Acts only on press-down. Example: with m_addPoint 30, g_GlobalPoint 70 and g_Present_Cap_One
	/// 1, a press leaves 100 points and a count of 0, and ResetState then grays that slot.
	/// </summary>
	void OnPress(bool isPressed)
	{
		if (isPressed)
		{
			m_NormalAudioObject.audio.Play();
			if (m_isExchange)
			{
			
				PlayerProperties.g_GlobalPoint+=m_addPoint;
				DesState(m_PresentType);
				

				for (int i = 0; i < 15; i++)
				{
					m_ExchangeScritp[i].ResetState();
				}	
				m_Parent.SetActiveRecursively(false);
				
				
			}
			else if (m_isExit)
			{
				m_Parent.SetActiveRecursively(false);
			}
		 
		}
		
	}
	
	
	void Update()
	{
	}
	
	
	

}
