/*
 * Pools effect objects per asset name. GetEffect reuses a queued instance or instantiates a new
 * one, and EffectInBack later hides it and queues it again after a delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using DG.Tweening;

public class EffectMgr : UnitySingleton<EffectMgr>
{
    Dictionary<string, Queue<GameObject>> effDic = new Dictionary<string, Queue<GameObject>>();

    public Transform EffectPool;

    /// <summary>
    /// Takes a pooled effect of that name, or makes one under EffectPool, and sets it active.
    /// </summary>
    public GameObject GetEffect(string name)
    {
        Queue<GameObject> objQueue;
        if (!effDic.TryGetValue(name, out objQueue))
        {
            objQueue = new Queue<GameObject>();
            effDic.Add(name, objQueue);
        }
        // New instances come from the ResMgr cache and are parented under EffectPool; pooled ones
        // keep their current parent.
        GameObject obj = objQueue.Count > 0 ? objQueue.Dequeue() : Instantiate(ResMgr.ins.GetAssetCache<GameObject>(name), EffectPool);
        obj.SetActive(true);
        return obj;
    }

    public void EffectInBack(GameObject obj, float backTime, string name, Action action)
    {
        StartCoroutine(EffectInBackCon(obj, backTime, name, action));
    }

    IEnumerator EffectInBackCon(GameObject obj, float backTime, string name, Action action)
    {
        yield return new WaitForSeconds(backTime);

        // Unity's null check: an object destroyed during the wait is skipped, and in that case the
        // callback is not invoked either.
        if (obj != null)
        {
            obj.SetActive(false);
            // The queue exists only if GetEffect was called with this name; otherwise the object
            // is just hidden and not pooled.
            if (effDic.ContainsKey(name))
            {
                Queue<GameObject> objQueue = effDic[name];
                objQueue.Enqueue(obj);

            }
            action?.Invoke();
        }
    }
}
