/*
 * Collects the file names of several .bytes files as shared constants, so every piece of code that
 * reads or writes one of these files uses the same string.
 */
using UnityEngine;

public class BuildUtils  {

    //package_name.bytes
    public const string PackageNameFileName = "package_name.bytes";
    //app_version.bytes
    public const string AppVersionFileName = "app_version.bytes";
    //res_version.bytes
    public const string ResVersionFileName = "res_version.bytes";
    //notice_version.bytes
    public const string NoticeVersionFileName = "notice_version.bytes";
    /// <summary>
    /// The value is spelled assetbundls_size, so a file looked up through this constant must carry
    /// exactly that name.
    /// </summary>
    public const string AssetBundlesSizeFileName = "assetbundls_size.bytes";
    public const string UpdateNoticeFileName = "update_notice.bytes";
}
