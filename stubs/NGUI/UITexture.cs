// Stand-in for NGUI's UITexture (Tasharen's package is not served by a registry here):
// holds the material and texture the game sets; nothing is drawn.
using UnityEngine;

public class UITexture : MonoBehaviour
{
	public Material material;
	public Texture mainTexture;
}
