/*
 * Show sets the text and callbacks and opens the box; each button closes it, then runs its
 * callback if one is set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 确定/取消提示框
/// </summary>
public class MessageOkCancel_UICtrl : UI_ctrl
{
    public Text content;

    private Action okAction;
    private Action cancelAction;

    public void Show(string message, Action ok, Action cancel)
    {
        content.text = message;
        okAction = ok;
        cancelAction = cancel;
        gameObject.SetActive(true);
    }

    public void OnOkClick()
    {
        // Hiding first lets a callback that calls Show again keep the new box open.
        gameObject.SetActive(false);
        okAction?.Invoke();
    }

    public void OnCancelClick()
    {
        gameObject.SetActive(false);
        cancelAction?.Invoke();
    }
}
