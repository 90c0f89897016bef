using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using Newtonsoft.Json;

public partial class BuryingPoiMgr  {
    #region 玩家埋点
    private static readonly string ServerURL = Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "https://minigame.example";
    private const string PORT = ":1022/";
    private const string PORTSetting = "/setting/1022/";

    private const string ACTION_LOG = "action_log";
    private const string ERROR_LOG = "error_log";
    private const string VERSION_LOG = "version";
    private const string INSERTAD_LOG = "config.json";
    public static string ToponAdId;
    public static string ToponInsertAdId;
    public static void SetBuryingPoiMgr(string name,string enName)
    {
        Action_log(name);
    }

    /// <summary>
    /// 发送玩家操作埋点，不等待返回
    /// </summary>
    public static void Action_log(string msg)
    {
        long role_id;
        long.TryParse(ConfigMgr.ins.GetRoleID(), out role_id);
        ACTION_LOGClass log = new ACTION_LOGClass
        {
            role_id = role_id,
            action = 1,
            msg = msg,
            version = Application.version,
            is_new = ConfigMgr.ins.isNew ? 1 : 0,
        };
        UnityWebRequest.Post(ServerURL + PORT + ACTION_LOG, JsonConvert.SerializeObject(log)).SendWebRequest();
    }

    public class ServerErrorLog
    {
        /// <summary>
        /// 玩家账号
        /// </summary>
        public long role_id;

        /// <summary>
        /// log错误日志
        /// </summary>
        public string log;

        /// <summary>
        /// 版本号
        /// </summary>
        public string version;
    }

    public class ACTION_LOGClass
    {
        /// <summary>
        /// 玩家账号
        /// </summary>
        public long role_id;

        /// <summary>
        /// 操作类型
        /// 0，玩家创建
        /// 1，新手引导
        /// 
        /// </summary>
        public int action;
        /// <summary>
        /// 具体埋点操作
        /// </summary>
        public string msg;
        /// <summary>
        /// 版本
        /// </summary>
        public string version;

        public int is_new;
    }

    public static IEnumerator Version_log()
    {
        using UnityWebRequest webRequest = UnityWebRequest.Get(ServerURL + PORTSetting + VERSION_LOG + ".json");
        yield return webRequest.SendWebRequest();
        if (webRequest.downloadHandler.text == "")
        {
            yield return null;
        }
        else
        {
            var VersionInfo = JsonConvert.DeserializeObject<ServerVersion>(webRequest.downloadHandler.text);
            DownloadManager.Instance.ServerVersion = VersionInfo.version;
            if (VersionInfo.open)
            {
                UIEventMgr.ins.ShowMessageOkCancel(VersionInfo.content, delegate
                {
                },UIEventMgr.ins.Exit);
            }
        }
    }

    public static IEnumerator CheckInsert()
    {
        var versionPath
               = Application.streamingAssetsPath + "/" + INSERTAD_LOG;

        string path_end;
        string pp_data = Application.persistentDataPath + "/" + INSERTAD_LOG;
        if ((!Application.platform.Equals(RuntimePlatform.Android)) || versionPath.StartsWith("http://") || versionPath.StartsWith("file://")
        || versionPath.StartsWith("jar:file://"))
        {
            path_end = versionPath;
        }
        else
        {
            path_end = "file://" + versionPath;
        }
        using UnityWebRequest www = UnityWebRequest.Get(pp_data);

        yield return www.SendWebRequest();
#if UNITY_2020_2_OR_NEWER
        if (www.result != UnityWebRequest.Result.Success)
#else
        if (www.isNetworkError)
#endif
        {
            yield return null;
            using UnityWebRequest unityWebRequest = UnityWebRequest.Get(path_end);
            yield return unityWebRequest.SendWebRequest();
            InsertADMgr.ins.insertAd = JsonConvert.DeserializeObject<InsertAdInfo>(unityWebRequest.downloadHandler.text);
        }
        else
        {
            InsertADMgr.ins.insertAd = JsonConvert.DeserializeObject<InsertAdInfo>(www.downloadHandler.text);
        }

        Debug.Log("<color=red>插屏广告：</color>" + InsertADMgr.ins.insertAd.IsOpenSystem);
    }
    #endregion
    public class ServerVersion
    {
        public int status;
        public byte[] version;
        public bool open;
        public string content;

    }

}
