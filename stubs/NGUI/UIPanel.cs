// Stand-in for NGUI's UIPanel (Tasharen's package is not served by a registry here):
// holds the clipping rectangle (centre x, y, width, height) that the game moves along with a scrolled list.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public Vector4 clipRange;
}
