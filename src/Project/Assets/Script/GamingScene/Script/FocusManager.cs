/*
 * When its object gains UI selection, moves the hand object just in front of it. If a drag-panel
 * component is present, it also scrolls that panel to a fixed offset from where the panel started.
 * When nothing is selected, the hand is hidden.
 */
using UnityEngine;

public class FocusManager : MonoBehaviour 
{
	public GameObject hand;
	public Vector3 scrollPos;

	/// <summary>
	/// Captured once in Awake, so each selection scrolls to the initial values plus scrollPos
	/// rather than adding to earlier scrolls.
	/// </summary>
	Vector3 initLocalPos = new Vector3(0f, 0f, 0f);
	Vector4 initCr = new Vector4(0f, 0f, 0f, 0f);

	void Awake ()
	{
		UIDragPanelContents ctrl = gameObject.GetComponent<UIDragPanelContents>();
		if(ctrl!=null)
		{
			initLocalPos = ctrl.draggablePanel.gameObject.transform.localPosition;
			initCr = ctrl.draggablePanel.gameObject.GetComponent<UIPanel>().clipRange;
		}
	}

	void Start () {}
	
	void Update () {}

	public virtual void OnSelect (bool isSelected)
	{
		if (isSelected && hand != null)
		{
			if(UICamera.selectedObject == null)
			{
				NGUITools.SetActive(hand, false);
			}
			else
			{
				UIDragPanelContents ctrl = gameObject.GetComponent<UIDragPanelContents>();
				if(ctrl!=null)
				{
					Vector3 movePos = initLocalPos + scrollPos;
					ctrl.draggablePanel.gameObject.transform.localPosition = movePos;

					// The clip centre moves opposite to the panel, so the visible window stays put
					// on screen while the contents shift by scrollPos.
					Vector4 newCr = initCr;
					newCr.x -= scrollPos.x;
					newCr.y -= scrollPos.y;
					ctrl.draggablePanel.gameObject.GetComponent<UIPanel>().clipRange = newCr;
				}		
				
				NGUITools.SetActive(hand, true);
				Vector3 vPos = new Vector3(gameObject.transform.position.x ,
				                           gameObject.transform.position.y ,
				                           gameObject.transform.position.z - 0.1f);
				hand.transform.position = vPos;
			}
		}		
	}
}
