/*
 * Manages UI windows by name: Awake publishes this instance as Instance and builds namedWindows
 * from the windows array. ShowWindow resets a window's x and y, activates it, raises WindowOpened
 * and can then close every other active window through CloseWindow, which deactivates a window and
 * raises WindowClosed. Unknown names are logged as errors and change nothing.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// UI窗口管理器
/// </summary>
public class UIWindowManager : MonoBehaviour
{
    /// <summary>
    /// Names must be unique, because Awake adds each name to a Dictionary and a repeated name
    /// throws.
    /// </summary>
    public Transform[] windows;

    /// <summary>
    /// 主要用于方便外部代码直接通过窗口名访问窗口
    /// </summary>
    public Dictionary<string, Transform> namedWindows;

    /// <summary>
    /// Assigned in Awake, so it is null before then, and if there are several managers the last one
    /// to wake wins.
    /// </summary>
    public static UIWindowManager Instance;

    public event System.Action<GameObject> WindowOpened;
    public event System.Action<GameObject> WindowClosed;


    void Awake()
    {
        Instance = this;
        namedWindows = new Dictionary<string, Transform>();
        foreach (var windowTransform in windows)
        {
            namedWindows.Add(windowTransform.name, windowTransform);
        }
    }
    /// <summary>
    /// 打开一个窗口 如果closeOther为true 打开后关闭其他已经打开的窗口
    /// </summary>
    /// <param name="windowName">打开窗口的名称</param>
    /// <param name="closeOther">是否关闭其他已打开的窗口</param>
    public void ShowWindow(string windowName, bool closeOther)
    {
        if (namedWindows.ContainsKey(windowName))
        {
            //特殊处理因为窗口Camera设定所在的位置都是负值 所以为了确保正常当窗口打开的时候先将窗口的Position初始化
            Transform window =  namedWindows[windowName];
            Vector3 localPos = window.localPosition;
            // Only z is kept, so a window left at (-300, 20, 5) reopens at (0, 0, 5).
            window.localPosition = new Vector3(0,0,localPos.z);
            window.gameObject.SetActive(true);

            // The null check is needed because an event with no subscribers is null and invoking
            // it would throw.
            if (WindowOpened != null)
            {
                WindowOpened(window.gameObject);
            }
            // Other windows close only after WindowOpened has fired, so its handlers still see
            // them active.
            if (closeOther)
            {
                //检查是否有其他窗口是激活状态 如果有的话后执行关闭操作
                foreach (KeyValuePair<string, Transform> item in namedWindows)
                {
                    // activeInHierarchy skips windows under an inactive parent even when they are
                    // themselves enabled.
                    if (item.Key != windowName && item.Value.gameObject.activeInHierarchy)
                    {
                        // CloseWindow only deactivates and does not change the dictionary, so
                        // calling it mid-enumeration is allowed.
                        CloseWindow(item.Key);
                    }
                }
            }
        }
        else
        {
            Debug.LogError("Window Manager不能打开窗口 未找到名称为" + windowName + "的UI窗口");
        }
    }
    /// <summary>
    /// 关闭一个窗口
    /// </summary>
    /// <param name="windowName">关闭的窗口的名称</param>
    public void CloseWindow(string windowName)
    {
        if (namedWindows.ContainsKey(windowName))
        {
            Transform window = namedWindows[windowName];
            window.gameObject.SetActive(false);
            if (WindowClosed != null)
            {
                WindowClosed(window.gameObject);
            }
        }
        else
        {
            Debug.LogError("Window Manager无法关闭窗口 未找到名称为" + windowName + "的UI窗口");
        }
    }
}
