/*
 * Ten-coin pool, a lazily created singleton around its own static Stack that mirrors
 * FiveCoinStack_Singleton. Push retags a coin HitCoin and puts it to rest through
 * BaseCoinStackSingleton. Pop wakes the top coin, or returns null when the pool is empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TenCoinStack_Singleton : BaseCoinStackSingleton {
    // 堆栈
    protected static Stack<GameObject> g_CoinStackInstance;
    static TenCoinStack_Singleton instance = null;

    public static TenCoinStack_Singleton Instance {
        get {
            if (instance == null) {
                instance = new TenCoinStack_Singleton();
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
        // The HitCoin tag lets AddPointScript score recycled coins.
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
