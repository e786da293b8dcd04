/*
 * A lazily created singleton that wraps one static first-in-first-out queue of GameObjects.
 * Instance creates the queue on first access, so reach Push, Pop, Clear and Count through
 * Instance.
 */
using System.Collections.Generic;
using UnityEngine;
public class UIMIEffect_Singleton
{
    private static UIMIEffect_Singleton instance = null;
    private static Queue<GameObject> g_UIEffectArray;
    
    public static UIMIEffect_Singleton Instance
    {
        get
        {
            if (instance == null)
            {
            instance = new UIMIEffect_Singleton();
				if (g_UIEffectArray == null)
				{
					g_UIEffectArray = new Queue<GameObject>();
				}
            	
            }
            
            return instance;
        }
        
    }
    
	public void Push(GameObject obj)
    {
        g_UIEffectArray.Enqueue(obj);
    }
    
    /// <summary>
    /// Dequeue throws on an empty queue, so check Count first.
    /// </summary>
    public GameObject Pop()
    {
        return g_UIEffectArray.Dequeue();
    }
    
	
	public void Clear()
	{
		g_UIEffectArray.Clear();
	}
	
	
	public int Count()
	{
		return g_UIEffectArray.Count;
	}
}
