// Stand-in for NGUI's UIDragPanelContents (Tasharen's package is not served by a registry here):
// ties an item of a scrolled list to the panel that scrolls it.
using UnityEngine;

public class UIDragPanelContents : MonoBehaviour
{
	public UIDraggablePanel draggablePanel;
}
