/*
 * Relays the lucky-draw animation steps: it plays the begin, looping spin and end clips on this
 * object's audio source, forwards the slow-down and finish steps to m_Parent by SendMessage, and
 * starts or stops a separate pointer object that carries its own copy of this script.
 */
using UnityEngine;

public class LuckyDrawAnimationScript : MonoBehaviour {

	public GameObject m_Parent;
	public GameObject m_PtrObject;

	private bool m_isStopAnimation;
	private LuckyDrawAnimationScript m_LuckyScript;
	public AudioClip m_Audio_Lucky_Begin;
	public AudioClip m_Audio_Lucky_End;
	public AudioClip m_Audio_Lucky_Rotateing;

	void Awake()
	{
		// With no pointer object, m_LuckyScript stays null, so the pointer start and stop methods
		// need m_PtrObject to be set.
		if (null != m_PtrObject)
		{
			//不让指针自己动
			m_PtrObject.animation.Stop();
			m_LuckyScript = m_PtrObject.GetComponent<LuckyDrawAnimationScript>();
		}
	}

	void BeginAniamtion()  //幸运转盘开始动画
	{
		gameObject.audio.volume = PlayerProperties.getCurrentAudio_Volume();
		gameObject.audio.clip = m_Audio_Lucky_Begin;
		gameObject.audio.loop = false;
		gameObject.audio.Play();
	}

	void AddtoDecreaseAnimation() //减速动画
	{
		m_Parent.SendMessage("AddtoDecreaseAnimation");
	}

	void EndAnimation()  //幸运转盘结束动画
	{
		gameObject.audio.clip = m_Audio_Lucky_End;
		gameObject.audio.loop = false;
		m_Parent.SendMessage("TurnningAniamtion");
		gameObject.animation.Stop();
		gameObject.audio.Play();
	}

	void StartPtrObjectmMove()
	{
		m_LuckyScript.m_isStopAnimation = false;
		m_PtrObject.animation.Play();

		gameObject.audio.clip = m_Audio_Lucky_Rotateing;
		gameObject.audio.loop = true;
		gameObject.audio.Play();
	}

	void StopPtrObjectmMove()
	{
		// Setting the flag on the pointer's copy makes its MovePtrTwo stop reversing that
		// pointer's animation.
		m_LuckyScript.m_isStopAnimation = true;

		gameObject.audio.clip = m_Audio_Lucky_Begin;
		gameObject.audio.loop = false;
		gameObject.audio.Play();
	}

	void MovePtrTwo()
	{
		if (!m_isStopAnimation)
		{
			foreach (AnimationState state in gameObject.animation)
			{
				state.speed = -1.0f;
			}
		}
	}

	void MovePtrOne()
	{
		foreach (AnimationState state in gameObject.animation)
		{
			state.speed = 1.0f;
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
