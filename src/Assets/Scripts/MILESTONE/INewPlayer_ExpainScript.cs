/*
 * Set up with a GameObject and two time values, then advance by deltaTime, which returns a bool.
 */
using UnityEngine;

interface INewPlayer_ExpainScript
{
	void fInitialize (GameObject objVistor, float fDisplayTime, float fOffsetTime);
	bool fUpdateState (float deltaTime);
}
