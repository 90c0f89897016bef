using UnityEngine;

/// <summary>
/// 插屏广告管理
/// </summary>
public class InsertADMgr : UnitySingleton<InsertADMgr>
{
    private bool isFirstOpen;
    /// <summary>
    /// 插屏广告数据
    /// </summary>
    internal InsertAdInfo insertAd;
    private bool IsFirstDay { get; set; }
    private InsertAdInfo.InsertAdInfoItem CurrItem { get; set; }

    private float currInsertADTime;
    /// <summary>
    /// 显示过的次数
    /// </summary>
    private int CurrInsertAdCount = 0;
    private float CurrTime;
    private float FirstDayTime;
    /// <summary>
    /// 正在播放banner 广告
    /// </summary>
    private bool isShowingBanner;
    private float currShowBannerTime;

    /// <summary>
    /// 当前Banner 广告记录
    /// </summary>
    private string CurrBannerName;

    /// <summary>
    /// 记录无钻石购买次数
    /// </summary>
    private int NoMoneyCount;

    public InsertAdInfo InsertAd
    {
        get
        {
            // Read-only view of insertAd. That field is internal, so CheckInsert assigns it
            // directly.
            return insertAd;
        }
    }
    public bool IsStarted { get; set; }
    public void Init()
    {
        // This only starts the config load. insertAd stays null until the request finishes, so
        // InsertAd can be null right after Init.
        StartCoroutine(BuryingPoiMgr.CheckInsert());
    }

    bool FirstGo = true;
    float CurrStartTime;

    /// <summary>
    /// 加载完整视频广告
    /// </summary>
    public void LoadFullScreenVideoAd()
    {
    }
    /// <summary>
    /// 显示插屏广告
    /// </summary>
    public void ShowInsertPictureAd()
    {
    }
}
