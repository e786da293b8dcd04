// Stand-in for NGUI's UIDraggablePanel (Tasharen's package is not served by a registry here):
// marks the scrolled panel; the game reaches only its object, and moves that object itself.
using UnityEngine;

public class UIDraggablePanel : MonoBehaviour
{
}
