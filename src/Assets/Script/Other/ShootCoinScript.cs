/*
 * Fires pooled coin objects from a fixed shoot point toward an aiming pointer when the tap region
 * is pressed. The press handler picks the coin tag and sound from the active skill on
 * Effect_Skill_Script, getCoinObj supplies a coin from the shared stack, and ShootObject places
 * it, plays the preset clip and sets its rigidbody velocity. Each shot spends one point of
 * PlayerProperties.g_GlobalPoint.
 */
using UnityEngine;

public class ShootCoinScript : MonoBehaviour {
	
	public GameObject	m_goldPerf;
	
	public Vector3	m_minShootVelocity	= new Vector3(0.0f, 0.0f, 0.0f);	// 射速
	public Vector3	m_maxShootVelocity	= new Vector3(0.0f, 0.0f, 0.0f);	// 射速

	public float	m_fDelTime 			= 0.1f;	// 输入时间间隔	

	public float 	m_CDTime;
	
	public GameObject m_objShootPosition;
	public GameObject m_PointDisplay;
	public GameObject m_oSkillEffect;
	
	public GameObject m_objShootPtr;
	
	public AudioClip  	m_audioFireShoot;
	public AudioClip	m_audioLightShoot;
	public AudioClip	m_audioVenomShoot;
	public AudioClip	m_audioNormalShoot;
	public GameObject	m_objPtrAnimation;
	
	public bool	m_bSelect = true;
	
	private Vector3 m_ShootVelocity = new Vector3(0.0f,0.0f, 0.0f);
	
	public int MAX_CDGOLD;
	
	public GameObject m_objNewPlayer_Shoot;
	
	private Vector3 m_ShootToPtrDirection;
	private Vector3 m_ShootDirection;
	
	private Effect_Skill_Script m_scSkill;
	
	
	private float m_Time;

	void Awake () {
		m_Time = m_fDelTime + 0.1f;
		NormalCoinStack_Singleton.Instance.setCoinObj(m_goldPerf);
		gameObject.audio.volume = PlayerProperties.getCurrentAudio_Volume ();
		m_scSkill = m_oSkillEffect.GetComponent<Effect_Skill_Script>();
		// Slows every clip on the pointer animation to 0.375 of normal speed.
		foreach(AnimationState state in  m_objPtrAnimation.animation)
		{
			state.speed =  0.375f;
		}
	}
	
	void Start () {
		UIEventListener.Get(this.gameObject).onPress = ShootTapRegion_Press;
	}
	
	void ShootObject(GameObject obj)
	{
		gameObject.audio.Play();
		
		obj.transform.position = m_objShootPosition.transform.position;

		m_ShootToPtrDirection = m_objShootPtr.transform.position - m_objShootPosition.transform.position;
		m_ShootToPtrDirection = Vector3.Normalize(m_ShootToPtrDirection);
		
		// The direction mixes the pointer's up axis with the unit vector toward the pointer, and z
		// is forced to 1 so every shot keeps a positive z component before normalizing.
		m_ShootDirection = m_objShootPtr.transform.up - m_ShootToPtrDirection;
		m_ShootDirection.z = 1.0f;
		m_ShootVelocity = m_minShootVelocity + 
				(m_maxShootVelocity - m_minShootVelocity) * Mathf.Abs(m_ShootDirection.x) ;
		// The y speed gets an extra term for sideways aim: with min.y 2, max.y 6, |x| 0.5 and |y|
		// 0.2, y = 2 + 4*0.2 + 4*0.5*2 = 6.8, which can exceed max.y.
		m_ShootVelocity.y = m_minShootVelocity.y + 
				(m_maxShootVelocity.y - m_minShootVelocity.y) * Mathf.Abs(m_ShootDirection.y) 
				+ (m_maxShootVelocity.y - m_minShootVelocity.y) * Mathf.Abs(m_ShootDirection.x) * 2;
				
		m_ShootDirection = Vector3.Normalize(m_ShootDirection);
		
		float x = m_ShootVelocity.x * m_ShootDirection.x;
		float y = m_ShootVelocity.y * m_ShootDirection.y;
		float z = m_ShootVelocity.z * m_ShootDirection.z;
		obj.rigidbody.velocity = new Vector3(x, y, z);
		PlayerProperties.g_GlobalPoint--;
	}
	
	GameObject getCoinObj()
	{
		if(NormalCoinStack_Singleton.Instance.getStackCount()>0)
			return NormalCoinStack_Singleton.Instance.Pop();	
		else
		{
			// When the pool is empty, a new coin is cloned from the prefab registered in Awake,
			// then pushed and popped straight back; its spawn position is replaced in ShootObject.
			GameObject newObj = (GameObject)Instantiate( NormalCoinStack_Singleton.Instance.getCoinObj (),   
			                                   new Vector3(0.00f,-200f,0.0f)         ,Quaternion.identity);
			NormalCoinStack_Singleton.Instance.Push (newObj);
			return NormalCoinStack_Singleton.Instance.Pop();											   
		}
	}
	//射击的众多处理
	void ShootTapRegion_Press(GameObject collider , bool state)
	{
		// Acts on press-down only. Skills are checked in the order fire, light, venom, so only the
		// first one set applies; skill shots draw from the skill's coin counter, while normal
		// shots need GlobalVariableScript.g_RemainCoin above zero.
		if(!state)return;
		
		if(UIComebackCoinScript.Instance.DialogOpend)
		{
			return;
		}
		
		if(PlayerProperties.g_bFirstShoot)
		{
			PlayerProperties.g_bFirstShoot = false;
			m_objNewPlayer_Shoot.SetActiveRecursively(false);
		}
		
		if(PlayerProperties.g_GlobalPoint <= 0)return;
		
		if(m_scSkill.m_bSetFire)
		{
			if(m_scSkill.m_iCurrentCoinNum > 0)
			{
				// The clip must be assigned before ShootObject, which plays whatever clip is set
				// on the audio source.
				gameObject.audio.clip = m_audioFireShoot;	
				m_scSkill.m_iCurrentCoinNum--;
				GameObject obj = getCoinObj();
				obj.tag = "FireCoin";
				
				ShootObject(obj);
			}
		}
		else if(m_scSkill.m_bSetLight)
		{
			if(m_scSkill.m_iCurrentCoinNum > 0)
			{
				gameObject.audio.clip = m_audioLightShoot;
				m_scSkill.m_iCurrentCoinNum--;
				GameObject obj = getCoinObj();
				obj.tag = "LightCoin";
				
				ShootObject(obj);
			}
		}
		else if(m_scSkill.m_bSetVenom)
		{
			if(m_scSkill.m_iCurrentCoinNum > 0)
			{
				gameObject.audio.clip = m_audioVenomShoot;
				m_scSkill.m_iCurrentCoinNum--;
				GameObject obj = getCoinObj();
				obj.tag = "VenomCoin";
			
				ShootObject(obj);
			}
				
		}
		else 
		{
			if(GlobalVariableScript.g_RemainCoin > 0)
			{
				gameObject.audio.clip = m_audioNormalShoot;
				ShootObject(getCoinObj());
			}
		}
		
	}
}
