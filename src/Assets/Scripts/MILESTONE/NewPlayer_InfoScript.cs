using UnityEngine;

/// <summary>
/// Contract: set up once via fInitialize, then advanced by elapsed time through fUpdate.
/// </summary>
interface NewPlayer_InfoScript
{
	void fInitialize (GameObject objVistor, float fSumTime, float fOffsetTime, float fOffsetBlend,Material matNormal,Material matNewPlayer);
	bool fUpdate (float fDelTime);
}
