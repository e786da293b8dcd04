// Stand-in for NGUI's UILabel (Tasharen's package is not served by a registry here):
// holds the text, colour and material the game sets; nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color color = new Color(1f, 1f, 1f, 1f);
	public Material material;
}
