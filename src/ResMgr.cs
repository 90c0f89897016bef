/*
 * Loads assets by name through a per-name cache backed by Resources, and loads an asset bundle by
 * polling its loader each frame until it reports completion, then calling a callback.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 资源加载
/// </summary>
public partial class ResMgr : UnitySingleton<ResMgr>
{
    private Dictionary<string, Object> assetsCaching = new Dictionary<string, Object>();

    public T GetAssetCache<T>(string name) where T:Object
    {
        return GetAssetByRes<T>(name);
    }

    /// <summary>
    /// 从缓存取资源，没有时从Resources加载并缓存
    /// </summary>
    public T GetAssetByRes<T>(string name) where T : Object
    {
        Object asset;
        // The cache keys on name only and stores whatever Resources.Load returned, including null
        // for a missing asset, so a missing name is not retried. A later request for the same name
        // with a different T gets the first object cast with as, which gives null on a type
        // mismatch.
        if (!assetsCaching.TryGetValue(name, out asset))
        {
            asset = Resources.Load<T>(name);
            assetsCaching[name] = asset;
        }
        return asset as T;
    }

    IEnumerator LoadABAssetAsync(string assetbundleName,System.Action end_func)
    {
        AssetCacheManager.Ins.SetAssetInfo(assetbundleName, "r", Application.persistentDataPath + "/", Application.streamingAssetsPath + "/");

        AssetBundles.BaseAssetBundleAsyncLoader baseAssetBundleAsyncLoader = new AssetBundles.BaseAssetBundleAsyncLoader(assetbundleName);
        // Yields one frame per check; end_func runs only after allLoadFinish becomes true.
        while (!baseAssetBundleAsyncLoader.allLoadFinish)
        {
            yield return null;
        }
        end_func?.Invoke();
    }
}
