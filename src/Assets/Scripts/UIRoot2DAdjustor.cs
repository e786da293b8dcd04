/*
 * Start stores a fixed 1.5 design ratio, which is 960/640, next to the device's
 * long-side-to-short-side ratio.
 */
using UnityEngine;

public class UIRoot2DAdjustor : MonoBehaviour
{
    private float designAspcet;
    private float deviceAspect;
    private int designWidth = 640;
	private int designHeight = 960;
    
    void Start()
    {
        designAspcet = 1.5f;
        // Orientation-independent: both 1080x1920 and 1920x1080 give 1.777….
        deviceAspect = (float)(Mathf.Max(Screen.width, Screen.height)) / Mathf.Min(Screen.width, Screen.height);
    }
	
	

}
