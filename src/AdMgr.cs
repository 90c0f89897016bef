using UnityEngine;

/// <summary>
/// Ad
/// </summary>
public class AdMgr : UnitySingleton<AdMgr>
{
    public long PlayAdTime { get; set; }
    /// <summary>
    /// 当前获取免费钻石次数
    /// </summary>
    public int CurrRewardAdCount { get; set; }
    /// <summary>
    /// 昨日次数
    /// </summary>
    public int PreRewardAdCount { get; set; }

    private AndroidJavaClass jc;
    private AndroidJavaObject jo;
    private System.Action preAction;
    private System.Action errAction;
    private System.Action showAction;

    /// <summary>
    /// 玩家ID
    /// </summary>
    private string RoleId;

    /// <summary>
    /// 发送流失率和转化率
    /// </summary>
    /// <param name="key"></param>
    public void SendEventToServer(string key)
    {
        // The key is passed as both name and English name, and only the first is sent as an action
        // log.
        BuryingPoiMgr.SetBuryingPoiMgr(key, key);
    }


}
