/*
 * Declares the present kinds: fifteen gift values followed by NonePresent, used by the exchange
 * scripts.
 */
using UnityEngine;

public class PresentDirectory_Singeleton : BaseCoinStackSingleton{
	
	
	public enum PresentType
	{
		Cap_One,
		Cap_Two,
		Cap_Three,
		Diving_One,
		Diving_Two,
		Diving_Three,
		Mask_One,
		Mask_Two,
		Mask_Three,
		
		Tie_One,
		Tie_Two,
		Tie_Three,
		Pumpkin_One,
		Pumpkin_Two,
		Pumpkin_Three,
		NonePresent,
		
		
		
	}
}
