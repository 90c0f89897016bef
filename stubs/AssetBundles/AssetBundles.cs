// Stand-in for the asset-bundle layer that ResMgr.LoadABAssetAsync calls (AssetCacheManager and
// AssetBundles.BaseAssetBundleAsyncLoader): the loader reads the bundle's file, from the persistent
// folder if it is there, else from the streaming folder, and then reports allLoadFinish.
using System.Collections.Generic;
using System.IO;

public class AssetCacheManager
{
    public static readonly AssetCacheManager Ins = new AssetCacheManager();

    internal readonly Dictionary<string, string[]> folders = new Dictionary<string, string[]>();

    public void SetAssetInfo(string assetbundleName, string mode, string persistentDir, string streamingDir)
    {
        folders[assetbundleName] = new string[] { persistentDir, streamingDir };
    }
}

namespace AssetBundles
{
    public class BaseAssetBundleAsyncLoader
    {
        public bool allLoadFinish;

        internal byte[] bytes;

        public BaseAssetBundleAsyncLoader(string assetbundleName)
        {
            foreach (string folder in AssetCacheManager.Ins.folders[assetbundleName])
            {
                if (File.Exists(folder + assetbundleName))
                {
                    bytes = File.ReadAllBytes(folder + assetbundleName);
                    break;
                }
            }
            allLoadFinish = true;
        }
    }
}
