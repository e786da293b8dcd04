/*
 * Keeps one pool of inactive monster objects per monster tag so they can be reused instead of
 * recreated. Initialize must run before Pop, Push or Clear, because the stacks start out null.
 * Push parks an object far below the origin, switches it off and stores it under its tag; Pop
 * gives back the most recently parked object with the prefab's tag, switched on again.
 * MonsterBuilderScript pushes its own object here when the monster dies. The stacks are static, so
 * every caller shares the same pools, and they stay filled until Clear empties them.
 */
using System.Collections.Generic;
using UnityEngine;

public class GlobalMonsterStackScript
{
    /// <summary>
    /// Each stack holds only objects whose tag matches its name; Push and Pop choose the stack by
    /// comparing the tag string.
    /// </summary>
    public static Stack<GameObject> g_CornObjectStack = null;
    public static Stack<GameObject> g_EggplantObjectStack = null;
    public static Stack<GameObject> g_MushroomObjectStack = null;
    public static Stack<GameObject> g_OnionObjectStack = null;
    public static Stack<GameObject> g_PotatoObjectStack = null;
    public static Stack<GameObject> g_PumpkinObjectStack = null;
    public static Stack<GameObject> g_RedishObjectStack = null;
    public static Stack<GameObject> g_TomatoObjectStack = null;

    /// <summary>
    /// Parking spot for pooled objects, 1000 units below the origin, where they sit while inactive.
    /// </summary>
    private static Vector3 m_position = new Vector3(0.0f, -1000.0f, 0.0f);

    /// <summary>
    /// Creates only the stacks that are still null, so calling it again keeps any objects already
    /// pooled.
    /// </summary>
    public static void Initialize()
    {
        if (g_CornObjectStack == null)
        {
            g_CornObjectStack = new Stack<GameObject>();
        }

        if (g_EggplantObjectStack == null)
        {
            g_EggplantObjectStack = new Stack<GameObject>();
        }

        if (g_MushroomObjectStack == null)
        {
            g_MushroomObjectStack = new Stack<GameObject>();
        }

        if (g_OnionObjectStack == null)
        {
            g_OnionObjectStack = new Stack<GameObject>();
        }

        if (g_PotatoObjectStack == null)
        {
            g_PotatoObjectStack = new Stack<GameObject>();
        }

        if (g_PumpkinObjectStack == null)
        {
            g_PumpkinObjectStack = new Stack<GameObject>();
        }

        if (g_RedishObjectStack == null)
        {
            g_RedishObjectStack = new Stack<GameObject>();
        }

        if (g_TomatoObjectStack == null)
        {
            g_TomatoObjectStack = new Stack<GameObject>();
        }
    }
    
    //As Object Create
    public static GameObject Pop(GameObject objPref)
    {
        // Returns a reused object for the prefab's tag, or null when that pool is empty, so the
        // caller can tell none is waiting. A prefab whose tag is not one of the eight comes back
        // unchanged: the caller gets the prefab itself, not null. Only the tag is read, so any
        // object carrying a matching tag draws from the same pool.
        switch (objPref.tag)
        {
            case "CornTag":
                {
                    // The count check avoids the exception Stack.Pop throws on an empty stack.
                    if (g_CornObjectStack.Count > 0)
                    {
                        // Last in, first out, so the most recently pushed object is reused first.
                        // It is reactivated with its children but keeps its parked position, so
                        // the caller has to place it.
                        GameObject obj = g_CornObjectStack.Pop();
                        obj.SetActiveRecursively(true);
                        obj.active = true;
                        return obj;
                    }
                    else
                        return null;
                }
            case "EggplantTag":
                {
                    if (g_EggplantObjectStack.Count > 0)
                    {
                        GameObject obj = g_EggplantObjectStack.Pop();
                        obj.SetActiveRecursively(true);
                        obj.active = true;
                        return obj;
                    }
                    else
                        return null;
                }
            case "MushroomTag":
                {
                    if (g_MushroomObjectStack.Count > 0)
                    {
                        GameObject obj = g_MushroomObjectStack.Pop();
                        obj.SetActiveRecursively(true);
                        obj.active = true;
                        return obj;
                    }
                    else
                        return null;
                }
            case "OnionTag":
                {
                    if (g_OnionObjectStack.Count > 0)
                    {
                        GameObject obj = g_OnionObjectStack.Pop();
                        obj.SetActiveRecursively(true);
                        obj.active = true;
                        return obj;
                    }
                    else
                        return null;
                }
            case "PotatoTag":
                {
                    if (g_PotatoObjectStack.Count > 0)
                    {
                        GameObject obj = g_PotatoObjectStack.Pop();
                        obj.SetActiveRecursively(true);
                        obj.active = true;
                        return obj;
                    }
                    else
                        return null;
                }
            case "PumpkinTag":
                {
                    if (g_PumpkinObjectStack.Count > 0)
                    {
                        GameObject obj = g_PumpkinObjectStack.Pop();
                        obj.SetActiveRecursively(true);
                        obj.active = true;
                        return obj;
                    }
                    else
                        return null;
                }
            case "RedishTag":
                {
                    if (g_RedishObjectStack.Count > 0)
                    {
                        GameObject obj = g_RedishObjectStack.Pop();
                        obj.SetActiveRecursively(true);
                        obj.active = true;
                        return obj;
                    }
                    else
                        return null;
                }
            case "TomatoTag":
                {
                    if (g_TomatoObjectStack.Count > 0)
                    {
                        GameObject obj = g_TomatoObjectStack.Pop();
                        obj.SetActiveRecursively(true);
                        obj.active = true;
                        return obj;
                    }
                    else
                        return null;
                }
        }
        return objPref;
    }

    /// <summary>
    /// The object is moved and switched off before it is stored, so a pooled object waits inactive
    /// at the parking spot. An object with any other tag is left as it is: not moved, not
    /// deactivated and not stored.
    /// </summary>
    public static void Push(GameObject obj)
    {
        switch (obj.tag)
        {
            case "CornTag":
                {
                    obj.transform.position = m_position;
                    obj.SetActiveRecursively(false);
                    g_CornObjectStack.Push(obj);
                    break;
                }
            case "EggplantTag":
                {
                    obj.transform.position = m_position;
                    obj.SetActiveRecursively(false);
                    g_EggplantObjectStack.Push(obj);
                    break;
                }
            case "MushroomTag":
                {
                    obj.transform.position = m_position;
                    obj.SetActiveRecursively(false);
                    g_MushroomObjectStack.Push(obj);
                    break;
                }
            case "OnionTag":
                {
                    obj.transform.position = m_position;
                    obj.SetActiveRecursively(false);
                    g_OnionObjectStack.Push(obj);
                    break;
                }
            case "PotatoTag":
                {
                    obj.transform.position = m_position;
                    obj.SetActiveRecursively(false);
                    g_PotatoObjectStack.Push(obj);
                    break;
                }
            case "PumpkinTag":
                {
                    obj.transform.position = m_position;
                    obj.SetActiveRecursively(false);
                    g_PumpkinObjectStack.Push(obj);
                    break;
                }
            case "RedishTag":
                {
                    obj.transform.position = m_position;
                    obj.SetActiveRecursively(false);
                    g_RedishObjectStack.Push(obj);
                    break;
                }
            case "TomatoTag":
                {
                    obj.transform.position = m_position;
                    obj.SetActiveRecursively(false);
                    g_TomatoObjectStack.Push(obj);
                    break;
                }
        }
    }

    /// <summary>
    /// Empties every stack without destroying the objects in them; those objects stay in the scene,
    /// inactive and parked. Throws if Initialize has not run, because the stacks would still be
    /// null.
    /// </summary>
    public static void Clear()
    {
        g_CornObjectStack.Clear();
        g_EggplantObjectStack.Clear();
        g_MushroomObjectStack.Clear();
        g_OnionObjectStack.Clear();
        g_PotatoObjectStack.Clear();
        g_PumpkinObjectStack.Clear();
        g_RedishObjectStack.Clear();
        g_TomatoObjectStack.Clear();
    }
}
