// Stand-in for NGUI's UIButtonKeys (Tasharen's package is not served by a registry here):
// moves the selection to a neighbouring button when an arrow key reaches the selected one.
using UnityEngine;

public class UIButtonKeys : MonoBehaviour
{
	public UIButtonKeys selectOnUp;
	public UIButtonKeys selectOnDown;
	public UIButtonKeys selectOnLeft;
	public UIButtonKeys selectOnRight;

	void OnKey(KeyCode key)
	{
		if (!enabled || !NGUITools.GetActive(gameObject))
		{
			return;
		}
		UIButtonKeys next = null;
		// Tab is ignored here; NGUI's version also moves the selection on Tab.
		switch (key)
		{
		case KeyCode.UpArrow:
			next = selectOnUp;
			break;
		case KeyCode.DownArrow:
			next = selectOnDown;
			break;
		case KeyCode.LeftArrow:
			next = selectOnLeft;
			break;
		case KeyCode.RightArrow:
			next = selectOnRight;
			break;
		}
		if (next != null)
		{
			UICamera.selectedObject = next.gameObject;
		}
	}
}
