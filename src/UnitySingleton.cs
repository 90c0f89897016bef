/*
 * Each Awake overwrites ins, one per T, so the latest awakened component wins.
 */
using UnityEngine;

/// <summary>
/// 场景单例，Awake时记录ins
/// </summary>
public class UnitySingleton<T> : MonoBehaviour where T : UnitySingleton<T>
{
    public static T ins;

    public virtual void Awake()
    {
        ins = (T)this;
    }
}
