using UnityEngine;

public class UIEventMgr : UnitySingleton<UIEventMgr>
{
    private UI_manager uI_Manager;
}
