// Stand-in for NGUI's UICamera (Tasharen's package is not served by a registry here): keeps the selected
// object and tells it when it gains or loses the selection. Clicks, presses, drags and keys are sent to
// objects by the host, so this camera reads no input itself; the game only turns it on and off.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	static GameObject mSelected;

	// Changing it sends OnSelect(false) to the object left, while it is still the selection,
	// then OnSelect(true) to the object chosen.
	public static GameObject selectedObject
	{
		get
		{
			return mSelected;
		}
		set
		{
			if (mSelected == value)
			{
				return;
			}
			if (mSelected != null)
			{
				mSelected.SendMessage("OnSelect", false, SendMessageOptions.DontRequireReceiver);
			}
			mSelected = value;
			if (value != null)
			{
				value.SendMessage("OnSelect", true, SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
