/*
 * When this object is selected, moves a panel to its starting local position plus scrollPos and
 * shifts a scrollbar on y to match. Both start positions are cached once in Awake, so repeated
 * selections land on the same spot and never add up.
 */
using UnityEngine;

public class DraggablePanelKeys : MonoBehaviour 
{
	
	public GameObject panel;
	public Vector3 scrollPos;
	
	public GameObject scrollBarObj;
	public float heighPerScroll;
	
	private float initPosY;
	
	private Vector3 initLocalPos = new Vector3();
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	void Awake()
	{
		if(panel)
		{
			initLocalPos = panel.transform.localPosition;
		}
				
		if(scrollBarObj)
		{
			initPosY = scrollBarObj.transform.localPosition.y;
		}
	}
	
	public virtual void OnSelect(bool isSelected)
	{
		if(!isSelected || panel == null)
			return;
			
	    Vector3 newSelectPos = initLocalPos + scrollPos;
		panel.transform.localPosition = newSelectPos;	
		
		if(scrollBarObj != null)
		{
			// Only y changes, by the scaled offset: initPosY 100, scrollPos.y 2 and heighPerScroll
			// 10 give y 80.
			scrollBarObj.transform.localPosition = new Vector3(scrollBarObj.transform.localPosition.x, 
				initPosY - scrollPos.y * heighPerScroll, scrollBarObj.transform.localPosition.z);
		}	
	}
}
