/// <summary>
/// 游戏天数管理
/// </summary>
public class DayMgr : UnitySingleton<DayMgr>
{
    public bool IsFirstDay { get; set; }
}
