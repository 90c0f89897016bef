/// <summary>
/// 游戏语言
/// </summary>
public enum PRIBEVANLanguage
{
    Chinese,
}
