/// <summary>
/// 下载管理
/// </summary>
public class DownloadManager : Singleton<DownloadManager>
{
    /// <summary>
    /// 服务器版本
    /// </summary>
    public byte[] ServerVersion;
}
