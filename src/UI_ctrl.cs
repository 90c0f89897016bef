/*
 * A base MonoBehaviour holding a name-to-object view table, a banner flag and an empty,
 * overridable OnInit hook.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// UI组件，UI界面 所有UI模块都要继承这个类
/// </summary>
public class UI_ctrl : MonoBehaviour
{
    public Dictionary<string, GameObject> view = new Dictionary<string, GameObject>();
    // 是否调用Banner
    protected bool isOpenBanner = false;

    public virtual void OnInit()
    {

    }
}
