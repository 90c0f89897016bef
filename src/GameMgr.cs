/*
 * Start launches one coroutine that runs ConfigMgr's Init and InitDataOver, InsertADMgr.Init, then
 * BuryingPoiMgr.Version_log, in that order.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 游戏入口，场景启动时开始加载
/// </summary>
public class GameMgr : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(StartGame());
    }

    IEnumerator StartGame()
    {
        yield return ConfigMgr.ins.Init();
        yield return ConfigMgr.ins.InitDataOver();
        InsertADMgr.ins.Init();
        yield return BuryingPoiMgr.Version_log();
    }
}
