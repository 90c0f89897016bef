using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using DG.Tweening;

public class EffectMgr : UnitySingleton<EffectMgr>
{
    Dictionary<string, Queue<GameObject>> effDic;

    public Transform EffectPool;

    /// <summary>
    /// Returns an effect object to its pool queue after backTime, then runs the callback.
    /// </summary>
    IEnumerator EffectInBackCon(GameObject obj, float backTime, string name, Action action)
    {
        yield return new WaitForSeconds(backTime);
        // Runs before the null check, so a destroyed obj throws here and neither pooling nor the
        // callback happens.
        obj.SetActive(false);

        if (obj != null)
        {
            // Objects whose name has no pool queue are only deactivated, not kept.
            if (effDic.ContainsKey(name))
            {
                Queue<GameObject> objQueue = effDic[name];
                objQueue.Enqueue(obj);

            }
            action?.Invoke();
        }
    }
}
