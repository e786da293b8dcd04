using UnityEngine;

public class MiddleEffectMangerScript : MonoBehaviour 
{
	public bool m_isEffectFinish = true;
	
	private GameObject m_currentObject;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(m_isEffectFinish && UIMIEffect_Singleton.Instance.Count() > 0)
		{
			m_currentObject = UIMIEffect_Singleton.Instance.Pop();
			m_currentObject.SetActiveRecursively(true);
			m_isEffectFinish = false;
		}
	}
}
