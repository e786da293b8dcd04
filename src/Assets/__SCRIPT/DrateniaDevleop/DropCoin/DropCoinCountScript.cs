/*
 * Shows a floating "+N" coin label. While coins are pending in
 * GlobalVariableScript.g_AddCoinInTime, it counts time up to m_DisplayTime; it then writes the
 * total, clears the global and plays the animation. An event at the clip's end stops the clip and
 * starts fading the label's _BlendSum from 1 to 0. After the fade the script resets and waits for
 * the next batch.
 */
using UnityEngine;

public class DropCoinCountScript : MonoBehaviour {

	public int 			m_ColSum;
	public int 			m_RowSum;

	public float 		m_DisplayTime;
	public GameObject 	m_objLabel;
	public GameObject 	m_Background;

	public float 		m_offset = 0.25f;
	private float 		m_BlendSum = 1f;
	private float 		m_offsetDel;

	private Vector3 	m_Ogri_Position;

	private bool 		m_isBeginAnimation;
	private bool 		m_isBlend;

	private float 		m_Time;

	private UILabel m_sciLabel;

	// Use this for initialization
	void Awake()
	{
		m_sciLabel = m_objLabel.GetComponent<UILabel>();
		m_sciLabel.material.SetFloat("_BlendSum", m_BlendSum);
		AnimationEvent _aniEvent = new AnimationEvent();
		_aniEvent.functionName	=	"AnimationEnd";
		// The end event calls AnimationEnd, which starts the fade; the empty AnimationBegin is the
		// receiver for the event at 1 second.
		_aniEvent.time			=	animation.clip.length;

		animation.clip.AddEvent(_aniEvent);

		AnimationEvent _aniEvent1 = new AnimationEvent();
		_aniEvent1.functionName	=	"AnimationBegin";
		_aniEvent1.time			=	1f;

		animation.clip.AddEvent(_aniEvent1);

		m_Ogri_Position = m_Background.transform.localPosition;
	}

	void AnimationEnd()
	{
		m_isBlend = true;
		animation.Stop();
	}

	void AnimationBegin()
	{

	}

	void Update()
	{
		// The timer only advances while coins are pending, so with none it never fires; an
		// m_DisplayTime of 0 or less fires on the next frame even when nothing is pending.
		if(!m_isBeginAnimation && m_Time < m_DisplayTime)
		{
			if(GlobalVariableScript.g_AddCoinInTime > 0)
			{
				m_Time += Time.deltaTime;
			}
		}
		else if(!m_isBeginAnimation)
		{
			m_Time = 0;
			m_sciLabel.text = "+" + GlobalVariableScript.g_AddCoinInTime;
			m_isBeginAnimation = true;
			animation.Play();
			// Coins added after this reset wait for the next cycle, because the first branch stays
			// blocked until the fade clears m_isBeginAnimation.
			GlobalVariableScript.g_AddCoinInTime = 0;
		}

		if(m_isBlend)
		{
			// The step is scaled to 30 fps: an m_offset of 0.25 at 60 fps removes 0.125 per frame,
			// so the fade lasts about 8 frames.
			m_offsetDel = m_offset * Time.deltaTime * 30f;
			
			m_BlendSum -= m_offsetDel;
			
			if(m_BlendSum < 0)
			{
				m_BlendSum = 1f;
				m_isBlend = false;
				m_sciLabel.material.SetFloat("_BlendSum", m_BlendSum);
				m_isBeginAnimation = false;
				m_Background.transform.localPosition = m_Ogri_Position;
			}
			else
			{
				m_sciLabel.material.SetFloat("_BlendSum", m_BlendSum);
			}
		}
	}
}
