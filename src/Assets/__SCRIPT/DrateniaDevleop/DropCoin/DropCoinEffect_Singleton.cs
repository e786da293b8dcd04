/*
 * Lazily created pool of inactive drop-coin effect objects on a static stack: Push deactivates an
 * object and stores it, and Pop returns the most recently pushed one, reactivated.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DropCoinEffect_Singleton
{
	static DropCoinEffect_Singleton instance;
	public static DropCoinEffect_Singleton Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new DropCoinEffect_Singleton();

				if(g_DropCoinEffectStack == null)
				{
					g_DropCoinEffectStack = new Stack<GameObject>();
				}
			}

			return instance;
		}
	}
	
	static Stack<GameObject> g_DropCoinEffectStack;
 
	public void Push(GameObject obj)
	{
		obj.active = false;
		g_DropCoinEffectStack.Push(obj);
	}
	
	public GameObject Pop()
	{
		// Stack.Pop throws on an empty stack, so callers must check Count first.
		GameObject obj = g_DropCoinEffectStack.Pop();
		obj.active = true;
		return obj;
	}
	
	public void Clear()
	{
		g_DropCoinEffectStack.Clear();
	}
	
	public int Count()
	{
		return g_DropCoinEffectStack.Count;
	}
}
