/*
 * Shows a single modal OK/Cancel prompt through one static instance, which registers itself in
 * Awake and starts hidden. ShowOkCancel stores the callbacks, saves the current UI selection and
 * moves selection to the OK button. Either button, or Hidden, hides the box and restores the saved
 * selection.
 */
using System;
using UnityEngine;

public class MessageBox : MonoBehaviour
{
    public GameObject btnOK;
    public GameObject btnCancel;
    public UILabel lblMessage;

    /// <summary>
    /// Set in Awake. The static methods reach the dialog through it, so a call made before Awake
    /// runs only logs an error.
    /// </summary>
    private static MessageBox _instance;

    private Action onOk;
    private Action onCancel;

    void Awake()
    {
        _instance = this;

        UIEventListener.Get(btnOK).onClick = ButtonOK_Click;
        UIEventListener.Get(btnCancel).onClick = ButtonCancel_Click;

        gameObject.SetActive(false);
    }

    /// <summary>
    /// Holds the UI selection from before the box opened. It is restored and then cleared whenever
    /// the box closes.
    /// </summary>
    private GameObject selectedObject;

    public static void ShowOkCancel(string message,Action onOk, Action onCancel)
    {
        if (_instance == null)
        {
            Debug.LogError("The MessageBox instance is null ");
            return;
        }

        _instance.onOk = onOk;
        _instance.onCancel = onCancel;

        // Resets the box to the centre at depth -50 each time it is shown.
        _instance.gameObject.transform.localPosition = new Vector3(0, 0, -50);

        _instance.lblMessage.text = message;
        _instance.selectedObject = UICamera.selectedObject;
        if (UICamera.selectedObject != null)
        {
            Debug.Log("selected is:" + UICamera.selectedObject.name);
        }
        else
        {
            Debug.Log("selected is null");
        }
        // Selection is cleared before the box is activated and set to OK afterwards, so the OK
        // button takes selection only once it is active.
        UICamera.selectedObject = null;
        _instance.gameObject.SetActive(true);
        UICamera.selectedObject = _instance.btnOK.gameObject;
    }

    public static void Hidden()
    {
        if (_instance == null)
        {
            Debug.LogError("The MessageBox instance is null ");
            return;
        }

        _instance.gameObject.SetActive(false);

        UICamera.selectedObject = _instance.selectedObject;
        _instance.selectedObject = null;
    }

    public static bool IsOpened()
    {
        return _instance.gameObject.activeSelf;
    }

    private void ButtonOK_Click(GameObject btn)
    {
        _instance.gameObject.SetActive(false);

        // Hides the box and restores selection before running the callback. A callback that opens
        // another box therefore saves the restored selection, not this box's OK button.
        UICamera.selectedObject = selectedObject;
        selectedObject = null;
        if (onOk != null)
            onOk();
    }

    private void ButtonCancel_Click(GameObject btn)
    {
        _instance.gameObject.SetActive(false);

        UICamera.selectedObject = selectedObject;
        selectedObject = null;
        if (onCancel != null)
            onCancel();
    }
}
