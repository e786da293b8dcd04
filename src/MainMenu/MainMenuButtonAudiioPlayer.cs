/*
 * Plays this object's AudioSource through a static call once Start has stored it; before each play
 * the volume is set from the player settings, or to zero when audio is disabled.
 */
using UnityEngine;

public class MainMenuButtonAudiioPlayer : MonoBehaviour {

	private static MainMenuButtonAudiioPlayer _instance;
	private static AudioSource _aduioSource;

	void Start () {

		_instance = this;
		_aduioSource = GetComponent<AudioSource>();
	}
	
	public static void PlayAudio (){
		if(_aduioSource != null) {
			if (PlayerProperties.g_isDisAudio)
				_aduioSource.volume = 0.0f;
			else
				_aduioSource.volume = PlayerProperties.getCurrentAudio_Volume();
		
			_aduioSource.Play();
		}
	}
}
