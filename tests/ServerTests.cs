/*
 * Runs the example scene against a local HTTP listener from LogServer, whose folder holds the
 * version file the game reads and whose log file receives posted action logs. The listener is
 * started once, by the first test instance, and kept in a static field for the later tests, while
 * each instance builds the scene anew. One test sends an event and polls the log file; the other
 * rewrites version.json to make the game show, hide and cancel its update panel.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using UnityEngine;
using Xunit;

/// <summary>The jobs that talk to the game's server, here its stand-in on the loopback ports.</summary>
public class ServerTests : SceneTest
{
    static readonly string folder = Path.Combine(Path.GetTempPath(), "game-tests", "server-" + Guid.NewGuid().ToString("N"));
    static readonly string logFile = Path.Combine(folder, "action_log.txt");
    static HttpListener server;

    /// <summary>
    /// Counts Update calls, so frames that stop after quitting show as an unchanged count.
    /// </summary>
    class FrameCounter : MonoBehaviour
    {
        public int frames;
        void Update() { frames++; }
    }

    public ServerTests()
    {
        // xUnit makes one instance per test, and the static check starts the listener only for the
        // first.
        if (server == null)
        {
            Directory.CreateDirectory(Path.Combine(folder, "setting", "1022"));
            server = LogServer.Start(folder, logFile);
        }
        ExampleScene.Build();
    }

    [Fact]
    public void SendEventToServerPostsAnActionLog()
    {
        // An empty version file, then a wait for the save data before the event is sent.
        File.WriteAllText(Path.Combine(folder, "setting", "1022", "version.json"), "");
        RunUntil(() => ConfigMgr.ins._gdata != null);
        AdMgr.ins.SendEventToServer("x");
        // The post is not awaited here, so the file is polled every 100 ms, for at most five
        // seconds, until the message appears.
        for (int i = 0; i < 50 && !(File.Exists(logFile) && File.ReadAllText(logFile).Contains("\"msg\":\"x\"")); i++)
        {
            System.Threading.Thread.Sleep(100);
        }
        BuryingPoiMgr.ACTION_LOGClass log = JsonConvert.DeserializeObject<BuryingPoiMgr.ACTION_LOGClass>(File.ReadLines(logFile).Last());
        Assert.Equal("x", log.msg);
        // The role id string must parse to the log's numeric role_id, and a first start must give
        // is_new 1.
        Assert.Equal(long.Parse(ConfigMgr.ins.GetRoleID()), log.role_id);
        Assert.Equal(1, log.action);
        Assert.Equal(Application.version, log.version);
        Assert.Equal(1, log.is_new);
    }

    [Fact]
    public void VersionNoticeShowsAPanelWhoseCancelQuits()
    {
        string version = Path.Combine(folder, "setting", "1022", "version.json");
        File.WriteAllText(version, "{\"status\": 0, \"version\": \"AQID\", \"open\": true, \"content\": \"Update\"}");
        MessageOkCancel_UICtrl panel = UI_manager.ins.MessageOkCancel;
        FrameCounter counter = Add<FrameCounter>("Counter");
        RunUntil(() => panel.gameObject.activeSelf);
        Assert.Equal(new byte[] { 1, 2, 3 }, DownloadManager.Instance.ServerVersion);
        Assert.Equal("Update", panel.content.text);

        panel.OnOkClick();
        Assert.False(panel.gameObject.activeSelf);
        // With the version file emptied, a new Version_log run leaves the panel hidden.
        File.WriteAllText(version, "");
        UIEventMgr.ins.StartCoroutine(BuryingPoiMgr.Version_log());
        PlayerLoop.Run(1f);
        Assert.False(panel.gameObject.activeSelf);

        File.WriteAllText(version, "{\"version\": \"AQID\", \"open\": true, \"content\": \"Update\"}");
        UIEventMgr.ins.StartCoroutine(BuryingPoiMgr.Version_log());
        RunUntil(() => panel.gameObject.activeSelf);
        // Cancel quits: after it Update no longer runs, so the counter holds still over half a
        // second.
        panel.OnCancelClick();
        int frames = counter.frames;
        PlayerLoop.Run(0.5f);
        Assert.Equal(frames, counter.frames);
    }
}
