using UnityEngine;

/// <summary>
/// The totals are doubles, so very large values lose their low digits.
/// </summary>
public class RewardMgr : Singleton<RewardMgr> {

    #region Boss开关时候的总价值
    /// <summary>
    /// Boss开关时候的总价值
    /// </summary>
    public double BossGold;
    /// <summary>
    /// 当前区域总价值
    /// </summary>
    public double SpecialGold;
    #endregion
}
