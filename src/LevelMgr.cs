using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 引导管理
/// </summary>
public class LevelMgr : UnitySingleton<LevelMgr>
{
}
