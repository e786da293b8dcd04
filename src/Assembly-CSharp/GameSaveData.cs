/*
 * Saves through SaveFileManager_Script.SaveGame(false) after each ten seconds of scaled time. The
 * coroutine then restarts itself to repeat, so a zero time scale halts saving.
 */
using UnityEngine;
using System.Collections;

public class GameSaveData : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		StartCoroutine(SaveForTime(10.0f));
	}
	
	IEnumerator SaveForTime(float fTotalTime)
	{
		float fTime = 0.0f;
		
		
		while(fTime < fTotalTime)
		{
			fTime +=Time.deltaTime;
			yield return null;
		}	
		
		SaveFileManager_Script.SaveGame (false);
		
		StartCoroutine(SaveForTime(10.0f));
	}
}
