/*
 * Applies the player's current audio volume to the AudioSource of six assigned objects, once, in
 * Awake. Later volume changes are not picked up by this script. Each field needs an object that
 * has an AudioSource.
 */
using UnityEngine;



public class Audio_Manager_Script : MonoBehaviour {
	public GameObject m_Audio_Normal;
	public GameObject m_Audio_Drop;
	public GameObject m_Audio_Gift_Normal;
	public GameObject m_Audio_Gift_Exit;
	public GameObject m_DropObject;
	public GameObject m_LevelUpObject;
	// Use this for initialization
	void Awake () {
		m_Audio_Normal.audio.volume = PlayerProperties.getCurrentAudio_Volume();
		m_Audio_Gift_Exit.audio.volume = PlayerProperties.getCurrentAudio_Volume();
		m_Audio_Drop.audio.volume = PlayerProperties.getCurrentAudio_Volume();
		m_Audio_Gift_Normal.audio.volume = PlayerProperties.getCurrentAudio_Volume();
		m_DropObject.audio.volume = PlayerProperties.getCurrentAudio_Volume();
		m_LevelUpObject.audio.volume = PlayerProperties.getCurrentAudio_Volume();
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
