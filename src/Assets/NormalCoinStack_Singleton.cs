/*
 * Object pools for coins and drop effects, each a lazily created singleton around its own static
 * Stack. BaseCoinStackSingleton puts a coin to rest on Push (physics stopped, kinematic, inactive)
 * and wakes it on PopObject. The normal and five coin pools add retagging to HitCoin and a null
 * return when empty. cSingleton_DropCoin only toggles the active state. Clear on any pool drops
 * its references without destroying the objects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BaseCoinStackSingleton {
	public virtual void Push(GameObject obj) {
		// The body is made non-kinematic before its spin and velocity are cleared. It is then set
		// kinematic with gravity off, so it stays put while inactive.
		obj.rigidbody.isKinematic = false;
		if( ! obj.rigidbody.isKinematic )
		{
			obj.rigidbody.angularVelocity = Vector3.zero;
		}
		obj.rigidbody.velocity = Vector3.zero;
		obj.transform.rotation = Quaternion.identity;
		obj.rigidbody.useGravity = false;		
		obj.rigidbody.isKinematic = true;
        obj.active = false;
	}

	public virtual GameObject PopObject(GameObject obj) {
		// Reverses Push: reactivates the object and hands it back to physics with gravity on.
		obj.active = true;
		obj.rigidbody.isKinematic = false;
		obj.rigidbody.useGravity = true;
		return obj;
	}
}

public class NormalCoinStack_Singleton : BaseCoinStackSingleton {
	// 堆栈
	protected static Stack<GameObject> g_CoinStackInstance;
	static NormalCoinStack_Singleton instance = null;
	
	public static NormalCoinStack_Singleton Instance {
		get {
			// The stack is created together with the first instance; Clear empties the stack but
			// keeps the instance.
			if (instance == null) {
				instance = new NormalCoinStack_Singleton();
				if (g_CoinStackInstance == null)
					g_CoinStackInstance = new Stack<GameObject>();
			}
			return instance;
		}
	}
	
	/// <summary>
	/// Static, so the object set here is shared by every caller of this pool.
	/// </summary>
	public static GameObject m_objNormalCoin;
	
	public virtual void setCoinObj(GameObject obj) { m_objNormalCoin = obj; }
	
	public virtual GameObject getCoinObj() { return m_objNormalCoin; }
	
	public override void Push(GameObject obj)
	{
		// Recycled coins are tagged HitCoin, which AddPointScript scores like a normal coin.
		obj.tag = "HitCoin";
        base.Push(obj);
		g_CoinStackInstance.Push(obj);
	}
	
	public virtual GameObject Pop()
	{
		if(g_CoinStackInstance.Count > 0)
		{
			GameObject obj = base.PopObject(g_CoinStackInstance.Pop());
			// Only this pool sets the material on Pop, taking the shared current-coin material
			// each time.
			obj.renderer.material = GlobalVariableScript.g_matCurrentCoin;
			return obj;
		}
		// An empty pool returns null, which callers need to handle.
		return null;
	}

	public virtual void Clear()
	{
		g_CoinStackInstance.Clear();
	}

	public virtual int getStackCount() { return g_CoinStackInstance.Count; }
};















public class cSingleton_DropCoin
{
	// Stack  
	protected static Stack<GameObject> g_stackDropEffect;
	static cSingleton_DropCoin instance = null;

	public static cSingleton_DropCoin Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new cSingleton_DropCoin();
				if (g_stackDropEffect == null)
					g_stackDropEffect = new Stack<GameObject>();
			}
			return instance;
		}
	}

	public void Push(GameObject obj)
	{
		// Stored inactive and reactivated on Pop; no physics state is reset.
		obj.active = false;
		g_stackDropEffect.Push(obj);
	}

	public GameObject Pop()
	{
		// Stack.Pop throws on an empty stack, so callers should check getStackCount first.
		GameObject obj = g_stackDropEffect.Pop();
		obj.active = true;
		return obj;
	}

	public void Clear()
	{
		g_stackDropEffect.Clear();
	}

	public int getStackCount() { return g_stackDropEffect.Count; }
};









public class FiveCoinStack_Singleton : BaseCoinStackSingleton {
    // 堆栈
    protected static Stack<GameObject> g_CoinStackInstance;
    static FiveCoinStack_Singleton instance = null;

    public static FiveCoinStack_Singleton Instance {
        get {
            if (instance == null) {
                instance = new FiveCoinStack_Singleton();
                if (g_CoinStackInstance == null)
                    g_CoinStackInstance = new Stack<GameObject>();
            }
            return instance;
        }
    }

    public static GameObject m_objNormalCoin;

    public virtual void setCoinObj(GameObject obj) { m_objNormalCoin = obj; }

    public virtual GameObject getCoinObj() { return m_objNormalCoin; }

    public override void Push(GameObject obj) {
        obj.tag = "HitCoin";
        base.Push(obj);
        g_CoinStackInstance.Push(obj);
    }

    public virtual GameObject Pop() {
        if (g_CoinStackInstance.Count > 0)
            return PopObject(g_CoinStackInstance.Pop());

        return null;
    }

    public virtual void Clear() {
        g_CoinStackInstance.Clear();
    }

    public virtual int getStackCount() { return g_CoinStackInstance.Count; }
};
