/*
 * Credits a present the first time it enters a trigger tagged AddPoint: it bumps the
 * PlayerProperties counter that matches its PresentType, then queues that type in
 * GlobalVariableScript.g_quePresentType for whatever shows the present. Update removes the object
 * once it falls below y = -50, whether or not it was counted.
 */
using UnityEngine;

// 礼物：进入加分区时该类礼物数量加一，并排队显示礼物特效
public class PresentScript : MonoBehaviour
{
	public PresentDirectory_Singeleton.PresentType m_PresentType;
	/// <summary>
	/// Never reset, so a present that leaves and re-enters, or touches a second AddPoint trigger,
	/// is counted only once in its life.
	/// </summary>
	bool m_bAdd = false;

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "AddPoint" && !m_bAdd)
		{
			m_bAdd = true;
			// Each Pumpkin type feeds a PumpkinHead counter. A type with no case here changes no
			// counter but is still queued below.
			switch (m_PresentType)
			{
			case PresentDirectory_Singeleton.PresentType.Cap_One:
				PlayerProperties.g_Present_Cap_One++;
				break;
			case PresentDirectory_Singeleton.PresentType.Cap_Two:
				PlayerProperties.g_Present_Cap_Two++;
				break;
			case PresentDirectory_Singeleton.PresentType.Cap_Three:
				PlayerProperties.g_Present_Cap_Three++;
				break;
			case PresentDirectory_Singeleton.PresentType.Diving_One:
				PlayerProperties.g_Present_Diving_One++;
				break;
			case PresentDirectory_Singeleton.PresentType.Diving_Two:
				PlayerProperties.g_Present_Diving_Two++;
				break;
			case PresentDirectory_Singeleton.PresentType.Diving_Three:
				PlayerProperties.g_Present_Diving_Three++;
				break;
			case PresentDirectory_Singeleton.PresentType.Mask_One:
				PlayerProperties.g_Present_Mask_One++;
				break;
			case PresentDirectory_Singeleton.PresentType.Mask_Two:
				PlayerProperties.g_Present_Mask_Two++;
				break;
			case PresentDirectory_Singeleton.PresentType.Mask_Three:
				PlayerProperties.g_Present_Mask_Three++;
				break;
			case PresentDirectory_Singeleton.PresentType.Tie_One:
				PlayerProperties.g_Present_Tie_One++;
				break;
			case PresentDirectory_Singeleton.PresentType.Tie_Two:
				PlayerProperties.g_Present_Tie_Two++;
				break;
			case PresentDirectory_Singeleton.PresentType.Tie_Three:
				PlayerProperties.g_Present_Tie_Three++;
				break;
			case PresentDirectory_Singeleton.PresentType.Pumpkin_One:
				PlayerProperties.g_Present_PumpkinHead_One++;
				break;
			case PresentDirectory_Singeleton.PresentType.Pumpkin_Two:
				PlayerProperties.g_Present_PumpkinHead_Two++;
				break;
			case PresentDirectory_Singeleton.PresentType.Pumpkin_Three:
				PlayerProperties.g_Present_PumpkinHead_Three++;
				break;
			}
			// Outside the switch, so every counted present is queued once, in the order the
			// presents were counted.
			GlobalVariableScript.g_quePresentType.Enqueue(m_PresentType);
		}
	}

	void Update()
	{
		// Fixed floor of -50 on world y, checked every frame, counted or not.
		if (gameObject.transform.position.y < -50f)
		{
			Destroy(gameObject);
		}
	}
}
