/*
 * Keeps quest state on a singleton: per-floor event target objects, a table from classroom type
 * name to animation name, quest item indices keyed by name, and the project currently being done.
 * StartOpenAnim runs a timed sound sequence as a coroutine and then asks ResearchCtrl to open the
 * box.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class QuestMgr : UnitySingleton<QuestMgr>
{
    /// <summary>
    /// 存储每层对应的事件游戏对象
    /// </summary>
    private GameObject[] SpecialEventTarget = new GameObject[11];
    /// <summary>
    /// 任务指示
    /// </summary>
    private GameObject[] FloorEventTarget = new GameObject[1];

    /// <summary>
    /// 父亲处于对话，锁定玩家移动
    /// </summary>
    public bool FatherISTalking = false;

    /// <summary>
    /// 开启寻路
    /// </summary>
    public bool CanNav;

    /// <summary>
    /// 本次游戏第一次
    /// </summary>
    public bool isFirst = true;
    public GameObject QuestArrow;
    /// <summary>
    /// 教室类型名与动画名对应表
    /// </summary>
    public Dictionary<string, string> ClassroomAnimName = new Dictionary<string, string>()
    {
        {"RadarWorkshop","priorWork"},
        {"Fosterage","Fosterage"},//幼教
        {"BioLab","Biolab"},//生物
        {"Astronomy","Astronomy"},//天文
        {"Literary","Literary"},//文学
        {"ExperimentalEducationRoom","ExperimentalEducationRoom"},//实验教育
        {"Gymnasium","Gymnasium"},//健身房
        {"supercomputer","supercomputer"},//超算
        {"ArtRoom","ArtRoom"},//美术
        {"IcedWine","IcedWine"},//冰酒
        {"PolicemanParent","PolicemanParent"},//警察
        {"FireStation1","FireStation1"},//消防站
        {"DesignInstitute","DesignInstitute"},//设计
        {"UsicRoom","usicRoom"},//音乐
    };
    /// <summary>
    /// 游戏物体列表
    /// </summary>
    private Dictionary<string, Transform> TaskObj = new Dictionary<string, Transform>();
    private int SpecialTimes = 0;

    private int QuestItemIndex;

    //护卫队
    private SecurityCtrl securityCtrl;

    private DProjectPay dProjectPays;
    private Dictionary<string, int> QuestItemDic = new Dictionary<string, int>();
    public string TurntableFragment { get; set; }

    public void SetQuestItemIndex(string key,int index)
    {
        // The indexer adds a new key or overwrites an existing one, so a second call with the same
        // key replaces the earlier index instead of throwing.
        QuestItemDic[key] = index;
    }

    public void StartOpenAnim()
    {
        // Runs as a coroutine so the waits in StartOpen spread over frames instead of blocking
        // this one.
        StartCoroutine(StartOpen());
    }
    /// <summary>
    /// Waits one frame, plays the first clip, waits 0.5 s, plays the second clip, waits 0.2 s, then
    /// opens the box, so the box opens about 0.7 s plus one frame after the call.
    /// </summary>
    public IEnumerator StartOpen()
    {
        //召唤无人机开启部分仓库

        yield return null;
        AudioCacheManager.PlayAudioCacheClip("LoadDrone_01");
        yield return new WaitForSeconds(.5f);
        AudioCacheManager.PlayAudioCacheClip("SkinOpen");
        yield return new WaitForSeconds(.2f);
        ResearchCtrl.Ins.StartOpenBox();
    }
    /// <summary>
    /// 计时器
    /// </summary>
    private float currTime;
    public bool isUp;
    private bool isStart;
    public void SetSpecialEventTarget(int floor, GameObject target)
    {
        // The floor is used directly as the index into the 11-slot array, so valid floors are 0 to
        // 10; floor 11 throws IndexOutOfRangeException, unlike the 1-based floors in MapMgr.
        SpecialEventTarget[floor] = target;
    }
    public GameObject GetSpecialEventTarget(int floor)
    {
        return SpecialEventTarget[floor];
    }
    public GameObject GetFloorEventTarget(int floor)
    {
        // FloorEventTarget has a single slot, so only floor 0 is a valid index here.
        return FloorEventTarget[floor];
    }

    /// <summary>
    /// 检查建筑是否建造
    /// </summary>
    private DItem CheckBuild(string buildName, DMap dMap)
    {
        return dMap.getBuild(buildName);
    }

    private void SendAppsFlyer(string uid, string questName)
    {
    }
    public void AddProjectItem(DProjectPay dProjectPay)
    {
        // Only one project is held: each call replaces the previous one and sets isStart to true.
        dProjectPays = dProjectPay;
        isStart = true;
    }
    public DProjectPay GetCurrDoingProject()
    {
        return dProjectPays;
    }
}
