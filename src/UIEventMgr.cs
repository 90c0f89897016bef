/*
 * ShowMessageOkCancel passes the text and both callbacks to the UI manager's OK/Cancel box, and
 * Exit quits the application.
 */
using UnityEngine;

public class UIEventMgr : UnitySingleton<UIEventMgr>
{
    private UI_manager uI_Manager;

    /// <summary>
    /// 显示确定/取消提示框
    /// </summary>
    public void ShowMessageOkCancel(string content, System.Action ok, System.Action cancel)
    {
        uI_Manager = UI_manager.ins;
        uI_Manager.MessageOkCancel.Show(content, ok, cancel);
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    public void Exit()
    {
        Application.Quit();
    }
}
