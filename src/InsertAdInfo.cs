/// <summary>
/// Filled by JsonConvert from config.json. Field names must match the JSON keys, and Newtonsoft
/// ignores case. A key missing from the JSON leaves its field at false or 0.
/// </summary>
public class InsertAdInfo
{
    /// <summary>
    /// 是否打开系统插屏
    /// </summary>
    public bool IsOpen;

    /// <summary>
    /// q群
    /// </summary>
    public int QQGroup;
    public bool IsOpenSystem;

    /// <summary>
    /// 通关暗号
    /// </summary>
    public bool isOpenTheKey;

    /// <summary>
    /// 点击广播关闭按钮是否显示插屏
    /// </summary>
    public bool isBoxAgain;

    public bool isOpenSplashAd;
    public bool isOpenSplashAdFirst;
    public bool isOpenInsertImageAd;
    public bool isOpenBannerAd;

    public int InsertPictureMinCD;
    public int InsertPictureAutoCD;
    public int BannerTouchTimes;
    public int BoxCD;
    public int InsertEventCD;
    public int InsertEventRevenue;

    /// <summary>
    /// 插屏广告点击次数限制
    /// </summary>
    public InsertAdInfoItem[] insertAdInfoItems;
    /// <summary>
    /// Read from the insertAdInfoItems array. CountSection is text, not a number.
    /// </summary>
    public class InsertAdInfoItem
    {
        /// <summary>
        /// 第几次
        /// </summary>
        public string CountSection;
        /// <summary>
        /// 显示的开始时间
        /// </summary>
        public int StartTime;
        /// <summary>
        /// 显示限制
        /// </summary>
        public int CountLimit;
        /// <summary>
        /// 特殊点击要求
        /// </summary>
        public int SpecialLimit;

        /// <summary>
        /// 持续时间
        /// </summary>
        public int CDTime;

    }

}
