/*
 * Drops pooled coins at this object's child positions in step with its animation. Awake records
 * each child position, gives each child the current coin material, and adds one animation event
 * per child. Each event places one coin from NormalCoinStack_Singleton. Update plays the animation
 * while the knockout plate's start and finish flags are both set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DropCoinAnimationScript : MonoBehaviour 
{
	static int m_CurrentDropIndex = 0;
	public GameObject m_KnockoutPlate;
	public GameObject m_objDropListener;

	KnockoutPlateScript m_KnockoutPlateScript;

	Queue<Vector3> m_ChildrenPositionSet;

	DropSomethingListenerScript m_scDropListen;

	void Awake()
	{
		m_ChildrenPositionSet = new Queue<Vector3>();
		foreach(Transform element in this.gameObject.GetComponentInChildren<Transform>())
		{
			element.gameObject.renderer.material = GlobalVariableScript.g_matCurrentCoin;
			m_ChildrenPositionSet.Enqueue(element.position);
		}
		m_KnockoutPlateScript = m_KnockoutPlate.GetComponent<KnockoutPlateScript>();
		m_scDropListen = m_objDropListener.GetComponent<DropSomethingListenerScript>();

		for(int i = 0 ; i < m_ChildrenPositionSet.Count ; i ++)
		{
			AnimationEvent evt = new AnimationEvent();
			evt.functionName = "DropCoinObject";
			// Events are spread evenly over the clip: a 2 s clip with 4 children fires at 0, 0.5,
			// 1 and 1.5 s.
			evt.time = (this.gameObject.animation.clip.length / m_ChildrenPositionSet.Count) * i;
			this.gameObject.animation.clip.AddEvent(evt);
		}
		this.gameObject.animation.Stop();
	}
	
	public void DropCoinObject()
	{
		Vector3 pos = m_ChildrenPositionSet.Dequeue();

		GameObject go = NormalCoinStack_Singleton.Instance.Pop();
		go.transform.position = pos;
		// Putting the position back at the tail keeps the queue size equal to the child count and
		// rotates through the positions.
		m_ChildrenPositionSet.Enqueue(pos);

		// The counter is static, so every instance shares it. When it passes the last child it
		// resets, asks for a bonus drop (bonus 2 passes 1 + 2*2 = 5), stops the animation and
		// clears the plate's start flag.
		++m_CurrentDropIndex;
		if(m_CurrentDropIndex > m_ChildrenPositionSet.Count - 1)
		{
			m_CurrentDropIndex = 0;
			if(PlayerProperties.g_iBouns_upNum > 0)
				m_scDropListen.Drop500Coin(1 + 2 * PlayerProperties.g_iBouns_upNum);
			else
				m_scDropListen.Drop500Coin();
            this.gameObject.animation.Stop();
			m_KnockoutPlateScript.m_isAnimationStart = false;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(m_KnockoutPlateScript.m_isAnimationStart && m_KnockoutPlateScript.m_isFinish)
		{
			this.gameObject.animation.Play();
		}
	}
}
