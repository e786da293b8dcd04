/*
 * Drives one gift slot in the exchange screen. Each frame it checks the PlayerProperties counter
 * chosen by m_PresentType and shows normal or gray textures plus an "x<count>" label. Clicking a
 * slot whose counter is above zero opens the shared confirmation menu and passes it this slot's
 * point value and type through UI_Sec_SingleExchangeScript.UpdateState. Awake must cache the
 * texture, label and helper components before ResetState first runs, because every branch uses
 * them. Drags are passed on to the background's ControlGiftObjectScript.
 */
using UnityEngine;

public class UI_Gift_ExchangeSingleScript : MonoBehaviour {
	
	/// <summary>
	/// Points granted when this slot's present is exchanged; they are only copied into the
	/// confirmation menu on click, and that menu adds them to g_GlobalPoint.
	/// </summary>
	public int m_AddPointYouWant;
	/// <summary>
	/// Selects which g_Present_* counter ResetState and OnClick read. NonePresent has no case, so
	/// such a slot never updates its textures or label and never opens the menu.
	/// </summary>
	public PresentDirectory_Singeleton.PresentType m_PresentType;
	public GameObject m_GiftObject;
	
	public GameObject m_SecMenuObject;
	public GameObject m_Audio_Gift_Noral;
	/// <summary>
	/// Object that carries the confirmation menu's UI_Sec_SingleExchangeScript, looked up in Awake.
	/// </summary>
	public GameObject m_ExchangeButton;
	public GameObject m_Background;
	
	/// <summary>
	/// Frame and icon textures that ResetState swaps in: the normal pair when the counter is above
	/// zero, the gray pair at zero.
	/// </summary>
	public Texture m_NormalTexture;
	public Texture m_GrayTexture;
	public Texture m_NormalGift;
	public Texture m_GrayGift;
	public GameObject m_objLabelNumDisplay;

	private UITexture m_Texture;
	private UITexture m_PresentTexture;
	private ControlGiftObjectScript m_ControlScrit;
	private int m_CurrentNum;
	private UI_Sec_SingleExchangeScript m_SecScript;
	private UILabel m_scLabelNumDisplay;
	
	
	/// <summary>
	/// Forwards the drag delta unchanged to the background's ControlGiftObjectScript, so dragging
	/// across a slot is handled by that script.
	/// </summary>
	void OnDrag(Vector2 delta)
	{
		m_ControlScrit.DragFromExchange(delta);
		
	}
	
	
	

	/// <summary>
	/// Refreshes this slot from its counter. It is called from Awake, from every Update, and by the
	/// confirmation script on all fifteen slots after an exchange. For example, g_Present_Mask_Two
	/// = 2 gives the normal textures and the label "x2", while 0 gives the gray textures and "x0".
	/// </summary>
	public void ResetState()
	{
		
		switch (m_PresentType)
		{
		
		// Each case writes both material textures and the label, so a slot never shows a stale mix
		// after its count changes.
		case PresentDirectory_Singeleton.PresentType.Cap_One:
			if (PlayerProperties.g_Present_Cap_One > 0)
			{
				m_Texture.material.mainTexture= m_NormalTexture;
				m_PresentTexture.material.mainTexture = m_NormalGift;
			}
			else
			{
				m_Texture.material.mainTexture= m_GrayTexture;
				m_PresentTexture.material.mainTexture= m_GrayGift;
			}
			// The label is rebuilt from the raw counter on every call, so a count of zero shows
			// "x0" next to the gray pair.
			m_scLabelNumDisplay.text = "x"+PlayerProperties.g_Present_Cap_One;
			break;
		case PresentDirectory_Singeleton.PresentType.Cap_Two:
			if (PlayerProperties.g_Present_Cap_Two > 0)
			{
				m_Texture.material.mainTexture= m_NormalTexture;
				m_PresentTexture.material.mainTexture = m_NormalGift;
			}
			else
			{
				m_Texture.material.mainTexture= m_GrayTexture;
				m_PresentTexture.material.mainTexture= m_GrayGift;
			}
			m_scLabelNumDisplay.text = "x"+PlayerProperties.g_Present_Cap_Two;
			break;
		case PresentDirectory_Singeleton.PresentType.Cap_Three:
			if (PlayerProperties.g_Present_Cap_Three > 0)
			{
				m_Texture.material.mainTexture= m_NormalTexture;
				m_PresentTexture.material.mainTexture = m_NormalGift;
			}
			else
			{
				m_Texture.material.mainTexture= m_GrayTexture;
				m_PresentTexture.material.mainTexture= m_GrayGift;
			}
			m_scLabelNumDisplay.text = "x"+PlayerProperties.g_Present_Cap_Three;
			break;
		
			
		
		// The Diving cases read the g_Present_Diving_* counters with the same normal-or-gray
		// choice.
		case PresentDirectory_Singeleton.PresentType.Diving_One:
			if (PlayerProperties.g_Present_Diving_One > 0)
			{
				m_Texture.material.mainTexture= m_NormalTexture;
				m_PresentTexture.material.mainTexture = m_NormalGift;
			}
			else
			{
				m_Texture.material.mainTexture= m_GrayTexture;
				m_PresentTexture.material.mainTexture= m_GrayGift;
			}
			m_scLabelNumDisplay.text = "x"+PlayerProperties.g_Present_Diving_One;
			break;
		case PresentDirectory_Singeleton.PresentType.Diving_Two:
			if (PlayerProperties.g_Present_Diving_Two > 0)
			{
				m_Texture.material.mainTexture= m_NormalTexture;
				m_PresentTexture.material.mainTexture = m_NormalGift;
			}
			else
			{
				m_Texture.material.mainTexture= m_GrayTexture;
				m_PresentTexture.material.mainTexture= m_GrayGift;
			}
			m_scLabelNumDisplay.text = "x"+PlayerProperties.g_Present_Diving_Two;
			break;
		case PresentDirectory_Singeleton.PresentType.Diving_Three:
			if (PlayerProperties.g_Present_Diving_Three > 0)
			{
				m_Texture.material.mainTexture= m_NormalTexture;
				m_PresentTexture.material.mainTexture = m_NormalGift;
			}
			else
			{
				m_Texture.material.mainTexture= m_GrayTexture;
				m_PresentTexture.material.mainTexture= m_GrayGift;
			}
			m_scLabelNumDisplay.text = "x"+PlayerProperties.g_Present_Diving_Three;
			break;
		
			
		// The Mask cases follow the same pattern with the g_Present_Mask_* counters.
		case PresentDirectory_Singeleton.PresentType.Mask_One:
			if (PlayerProperties.g_Present_Mask_One > 0)
			{
				m_Texture.material.mainTexture= m_NormalTexture;
				m_PresentTexture.material.mainTexture = m_NormalGift;
			}
			else
			{
				m_Texture.material.mainTexture= m_GrayTexture;
				m_PresentTexture.material.mainTexture= m_GrayGift;
			}
			m_scLabelNumDisplay.text = "x"+PlayerProperties.g_Present_Mask_One;
			break;
		case PresentDirectory_Singeleton.PresentType.Mask_Two:
			if (PlayerProperties.g_Present_Mask_Two > 0)
			{	
				m_Texture.material.mainTexture= m_NormalTexture;
				m_PresentTexture.material.mainTexture = m_NormalGift;
			}
			else
			{
				m_Texture.material.mainTexture= m_GrayTexture;
				m_PresentTexture.material.mainTexture= m_GrayGift;
			}
			m_scLabelNumDisplay.text = "x"+PlayerProperties.g_Present_Mask_Two;
			break;
		case PresentDirectory_Singeleton.PresentType.Mask_Three:
			if (PlayerProperties.g_Present_Mask_Three > 0)
			{
				m_Texture.material.mainTexture= m_NormalTexture;
				m_PresentTexture.material.mainTexture = m_NormalGift;
			}
			else
			{
				m_Texture.material.mainTexture= m_GrayTexture;
				m_PresentTexture.material.mainTexture= m_GrayGift;
			}
			m_scLabelNumDisplay.text = "x"+PlayerProperties.g_Present_Mask_Three;
			break;
		
			
		
		// Pumpkin enum values map to the g_Present_PumpkinHead_* counters. Because the names
		// differ, a new or renamed counter must be wired by hand here, in OnClick and in DesState.
		case PresentDirectory_Singeleton.PresentType.Pumpkin_One:
			if (PlayerProperties.g_Present_PumpkinHead_One > 0)
			{
				m_Texture.material.mainTexture= m_NormalTexture;
				m_PresentTexture.material.mainTexture = m_NormalGift;
			}
			else
			{
				m_Texture.material.mainTexture= m_GrayTexture;
				m_PresentTexture.material.mainTexture= m_GrayGift;
			}
			m_scLabelNumDisplay.text = "x"+PlayerProperties.g_Present_PumpkinHead_One;
			break;
		case PresentDirectory_Singeleton.PresentType.Pumpkin_Two:
			if (PlayerProperties.g_Present_PumpkinHead_Two > 0)
			{
				m_Texture.material.mainTexture= m_NormalTexture;
				m_PresentTexture.material.mainTexture = m_NormalGift;
			}
			else
			{
				m_Texture.material.mainTexture= m_GrayTexture;
				m_PresentTexture.material.mainTexture= m_GrayGift;
			}
			m_scLabelNumDisplay.text = "x"+PlayerProperties.g_Present_PumpkinHead_Two;
			break;
		case PresentDirectory_Singeleton.PresentType.Pumpkin_Three:
			if (PlayerProperties.g_Present_PumpkinHead_Three > 0)
			{
				m_Texture.material.mainTexture= m_NormalTexture;
				m_PresentTexture.material.mainTexture = m_NormalGift;
			}
			else
			{
				m_Texture.material.mainTexture= m_GrayTexture;
				m_PresentTexture.material.mainTexture= m_GrayGift;
			}
			m_scLabelNumDisplay.text = "x"+PlayerProperties.g_Present_PumpkinHead_Three;
			break;
		
			
		// Tie cases come last here although Tie precedes Pumpkin in the enum; switch order has no
		// effect, only the value-to-counter mapping matters.
		case PresentDirectory_Singeleton.PresentType.Tie_One:
			if (PlayerProperties.g_Present_Tie_One > 0)
			{
				m_Texture.material.mainTexture= m_NormalTexture;
				m_PresentTexture.material.mainTexture = m_NormalGift;
			}
			else
			{
				m_Texture.material.mainTexture= m_GrayTexture;
				m_PresentTexture.material.mainTexture= m_GrayGift;
			}
			m_scLabelNumDisplay.text = "x"+PlayerProperties.g_Present_Tie_One;
			break;
		case PresentDirectory_Singeleton.PresentType.Tie_Two:
			if (PlayerProperties.g_Present_Tie_Two > 0)
			{
				m_Texture.material.mainTexture= m_NormalTexture;
				m_PresentTexture.material.mainTexture = m_NormalGift;
			}
			else
			{
				m_Texture.material.mainTexture= m_GrayTexture;
				m_PresentTexture.material.mainTexture= m_GrayGift;
			}
			m_scLabelNumDisplay.text = "x"+PlayerProperties.g_Present_Tie_Two;
			break;
		case PresentDirectory_Singeleton.PresentType.Tie_Three:
			if (PlayerProperties.g_Present_Tie_Three > 0)
			{
				m_Texture.material.mainTexture= m_NormalTexture;
				m_PresentTexture.material.mainTexture = m_NormalGift;
			}
			else
			{
				m_Texture.material.mainTexture= m_GrayTexture;
				m_PresentTexture.material.mainTexture= m_GrayGift;
			}
			m_scLabelNumDisplay.text = "x"+PlayerProperties.g_Present_Tie_Three;
			break;
			
			
		}
		
		
	}

	/// <summary>
	/// Caches the frame texture on this object, the icon texture on m_GiftObject, the confirmation
	/// script, the drag handler and the count label, then draws the initial state. Each referenced
	/// object must carry the named component, otherwise GetComponent returns null and later use
	/// throws.
	/// </summary>
	void Awake()
	{
		m_Texture = gameObject.GetComponent<UITexture>();
		m_PresentTexture = m_GiftObject.GetComponent<UITexture>(); 
		m_SecScript = m_ExchangeButton.GetComponent<UI_Sec_SingleExchangeScript>();
		m_ControlScrit = m_Background.GetComponent<ControlGiftObjectScript>();
		m_scLabelNumDisplay = m_objLabelNumDisplay.GetComponent<UILabel>();
		ResetState();
		
	}
	
	
	
	// Use this for initialization
	void Start () {
	}
	
	/// <summary>
	/// Plays the click sound on every click, even when the slot is empty and nothing else happens.
	/// </summary>
	void OnClick()
	{
		m_Audio_Gift_Noral.audio.Play();

		switch (m_PresentType)
		{
		
		// The menu is activated first and then given m_AddPointYouWant and m_PresentType; its
		// exchange press later uses these to add points and lower this counter.
		case PresentDirectory_Singeleton.PresentType.Cap_One:
			if (PlayerProperties.g_Present_Cap_One > 0)
			{
				m_SecMenuObject.SetActiveRecursively(true);
				m_SecScript.UpdateState(m_AddPointYouWant,m_PresentType);
			}
			break;
		case PresentDirectory_Singeleton.PresentType.Cap_Two:
			if (PlayerProperties.g_Present_Cap_Two > 0)
			{
				m_SecMenuObject.SetActiveRecursively(true);
				m_SecScript.UpdateState(m_AddPointYouWant,m_PresentType);
			}
			break;
		case PresentDirectory_Singeleton.PresentType.Cap_Three:
			if (PlayerProperties.g_Present_Cap_Three > 0)
			{
				m_SecMenuObject.SetActiveRecursively(true);
				m_SecScript.UpdateState(m_AddPointYouWant,m_PresentType);
			}
			break;
		
			
			
		case PresentDirectory_Singeleton.PresentType.Diving_One:
			if (PlayerProperties.g_Present_Diving_One > 0)
			{	
				m_SecMenuObject.SetActiveRecursively(true);
				m_SecScript.UpdateState(m_AddPointYouWant,m_PresentType);
			}
			break;
		case PresentDirectory_Singeleton.PresentType.Diving_Two:
			if (PlayerProperties.g_Present_Diving_Two > 0)
			{
				m_SecMenuObject.SetActiveRecursively(true);
				m_SecScript.UpdateState(m_AddPointYouWant,m_PresentType);
			}
			break;
		case PresentDirectory_Singeleton.PresentType.Diving_Three:
			if (PlayerProperties.g_Present_Diving_Three > 0)
			{
				m_SecMenuObject.SetActiveRecursively(true);
				m_SecScript.UpdateState(m_AddPointYouWant,m_PresentType);
			}
			break;
		
			
			
		case PresentDirectory_Singeleton.PresentType.Mask_One:
			if (PlayerProperties.g_Present_Mask_One > 0)
			{
				m_SecMenuObject.SetActiveRecursively(true);
				m_SecScript.UpdateState(m_AddPointYouWant,m_PresentType);
			}
			break;
		case PresentDirectory_Singeleton.PresentType.Mask_Two:	
			if (PlayerProperties.g_Present_Mask_Two > 0)
			{
				m_SecMenuObject.SetActiveRecursively(true);
				m_SecScript.UpdateState(m_AddPointYouWant,m_PresentType);
			}
			
			break;
		case PresentDirectory_Singeleton.PresentType.Mask_Three:
			if (PlayerProperties.g_Present_Mask_Three > 0)
			{
				m_SecMenuObject.SetActiveRecursively(true);
				m_SecScript.UpdateState(m_AddPointYouWant,m_PresentType);
			}
			break;
			
			
		
		// Pumpkin values again read the g_Present_PumpkinHead_* counters, matching ResetState.
		case PresentDirectory_Singeleton.PresentType.Pumpkin_One:
			if (PlayerProperties.g_Present_PumpkinHead_One > 0)
			{
				m_SecMenuObject.SetActiveRecursively(true);
				m_SecScript.UpdateState(m_AddPointYouWant,m_PresentType);
			}
			break;
		case PresentDirectory_Singeleton.PresentType.Pumpkin_Two:
			if (PlayerProperties.g_Present_PumpkinHead_Two > 0)
			{
				m_SecMenuObject.SetActiveRecursively(true);
				m_SecScript.UpdateState(m_AddPointYouWant,m_PresentType);
			}
			break;
		case PresentDirectory_Singeleton.PresentType.Pumpkin_Three:
			if (PlayerProperties.g_Present_PumpkinHead_Three > 0)
			{
				m_SecMenuObject.SetActiveRecursively(true);
				m_SecScript.UpdateState(m_AddPointYouWant,m_PresentType);
			}
			break;
		
			
		case PresentDirectory_Singeleton.PresentType.Tie_One:
			if (PlayerProperties.g_Present_Tie_One > 0)
			{
				m_SecMenuObject.SetActiveRecursively(true);
				m_SecScript.UpdateState(m_AddPointYouWant,m_PresentType);
			}
			break;
		case PresentDirectory_Singeleton.PresentType.Tie_Two:
			if (PlayerProperties.g_Present_Tie_Two > 0)
			{
				m_SecMenuObject.SetActiveRecursively(true);
				m_SecScript.UpdateState(m_AddPointYouWant,m_PresentType);
			}
			break;
		// Tie_Three is the last handled value; for NonePresent the switch matches nothing and only
		// the click sound plays.
		case PresentDirectory_Singeleton.PresentType.Tie_Three:
			if (PlayerProperties.g_Present_Tie_Three > 0)
			{
				m_SecMenuObject.SetActiveRecursively(true);
				m_SecScript.UpdateState(m_AddPointYouWant,m_PresentType);
			}
			break;
		
		}
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		// Redrawing every frame keeps the slot in step with counter changes made elsewhere, such
		// as the decrement in DesState, at the cost of reassigning the textures and label text
		// each frame.
		ResetState();
	
	}
}
