/*
 * Keeps this object's background-music volume in step with the player's settings, checking every
 * frame. When g_isDisBGM is set, the volume is forced to 0 instead.
 */
using UnityEngine;

public class BGMManager : MonoBehaviour {

	// Use this for initialization
    void Awake()
    {
        if (PlayerProperties.g_isDisBGM)
            gameObject.audio.volume = 0f;
		else
        	gameObject.audio.volume = PlayerProperties.g_CurrentBGM_Volume;
    }

	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		// The assignment is skipped when the volume is already equal; the disabled check runs
		// last, so it always wins.
		if(!PlayerProperties.g_isDisBGM && gameObject.audio.volume != PlayerProperties.g_CurrentBGM_Volume)
			gameObject.audio.volume = PlayerProperties.g_CurrentBGM_Volume;

		if(PlayerProperties.g_isDisBGM)
			gameObject.audio.volume = 0f;

	}
}
