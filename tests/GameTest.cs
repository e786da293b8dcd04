using UnityEngine;
using Xunit;

// The game keeps static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a cleared host, a new game's progress and empty pools and queues.
public abstract class GameTest
{
	protected GameTest()
	{
		// The host goes first, so the objects a test makes never meet those of the one before.
		Host.Clear();
		SaveFileManager_Script.ResetSave();
		UICamera.selectedObject = null;
		PaymentManager.CurrentPaymentPlatform = PaymentPlatform.UnAvailable;
		NormalCoinStack_Singleton.Instance.Clear();
		FiveCoinStack_Singleton.Instance.Clear();
		TenCoinStack_Singleton.Instance.Clear();
		cSingleton_DropCoin.Instance.Clear();
		DropCoinEffect_Singleton.Instance.Clear();
		UIMIEffect_Singleton.Instance.Clear();
		NewPlayer_ManagerScript.m_listNewPlayer.Clear();
		GlobalVariableScript.g_queDropObject.Clear();
		GlobalVariableScript.g_queLevelUpPresent.Clear();
		GlobalVariableScript.g_quePresentType.Clear();
		GlobalMonsterStackScript.Initialize();
		GlobalMonsterStackScript.Clear();
	}

	// An object of the level being built, under parent if one is given.
	protected static GameObject Make(string name, GameObject parent = null)
	{
		GameObject obj = new GameObject(name);
		if (parent != null)
		{
			// The parent is set after construction; the constructor has already added the object
			// to the scene's list.
			obj.transform.parent = parent.transform;
		}
		return obj;
	}

	// An object with an Animation whose default clip is the first named.
	protected static GameObject Animated(string name, GameObject parent, params string[] clips)
	{
		GameObject obj = Make(name, parent);
		Animation animation = obj.AddComponent<Animation>();
		foreach (string clip in clips)
		{
			// Every clip lasts one second.
			animation.AddClip(new AnimationClip(clip, 1.0f), clip);
		}
		// At least one clip name is needed; with none, clips[0] throws.
		animation.clip = animation[clips[0]].clip;
		return obj;
	}

	// An object with a renderer and its own material.
	protected static GameObject Drawn(string name, GameObject parent = null)
	{
		GameObject obj = Make(name, parent);
		// Each object gets its own material, so a value set on one object's material never shows
		// on another's.
		obj.AddComponent<Renderer>().material = new Material();
		return obj;
	}
}
