/*
 * Loads the saved game state on start and keeps it saved. LoadSystemData fetches or creates a role
 * id, then either deserializes the stored JSON into a GData or starts a fresh one, and marks the
 * data as ready. From then on Update counts down a three-second timer. Each time the timer runs
 * out, it serializes the whole GData back through GameData and restarts the timer. The file also
 * declares the save model: GData holds player-wide values and an array of DMap layers, each DMap
 * holds classrooms keyed by int, and each DClassRoom holds built items, buildings and extra gold.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using DG.Tweening;
using System;

public class ConfigMgr : UnitySingleton<ConfigMgr>
{
    public List<FDdrones> _FDdrones;
    public List<FDstudent> _FDstudent;
    public List<itemPay> _itemPay;
    public List<itemPro> _itemPro;

    public List<projectPay> _projectPay;
    public List<projectPro> _projectPro;

    public List<teacher> _teacher;
    public List<quest> _quest;
    public List<language> _language;
    public List<mgRating> _mgRating;
    public List<mgBallLevel> _mgBallLevel;
    public List<mgBallSpell> _mgBallSpell;
    public List<gameEvent> _gameEvent;
    public List<floor> _floor;
    public List<babayy> _babayy;
    public List<recruitTeacher> _recruitTeacher;
    public List<playerLevel> _playerLevel;
    public List<talkNote> _talkNote;
    public List<goodsShop> _goodsShop;
    public List<goodsShop> skinLst;
    public List<goodsShop> FragmentsLst;
    public Dictionary<int, goodsShop> goodsShopDic;
    public List<goodsPro> _goodsPro;
    public List<incomeRewards> _incomeRewards;
    public List<achievements> _achievements;
    public Dictionary<int, List<achievements>> AchievementsDic;
    public Dictionary<int, achievements> CurrAchievementsDic;

    public List<acrewbox> _acrewbox;
    public Dictionary<int, List<acrewbox>> AcrewboxDic;
    //剧情数据
    public Dictionary<string, List<talkNote>> TalkDic;
    public StringBuilder talkStringBuilder;
    //建筑最多数量
    Dictionary<int, int> buildMaxCount;
    //楼层最高级
    Dictionary<int, int> FloorMaxLv;
    //教室最大数量
    Dictionary<string, int> ClassroomMaxCount;
    //教室最大等级
    Dictionary<string, int> ClassroomMaxLv;

    Dictionary<int, int> MaxStarEachFloor;
    Dictionary<ItemKey, itemPay> itemDict;
    private Dictionary<int, Dictionary<int, List<itemPay>>> itemTypeDic;
    Dictionary<string, Dictionary<int, List<teacher>>> teacherTypeDic;
    Dictionary<string, List<teacher>> teacherDic;
    //无人机数据表
    Dictionary<int, List<FDdrones>> fDdronesDic;
    Dictionary<int, List<FDstudent>> fDstudentDic;
    Dictionary<string, projectPro> ResearchDataDic;
    Dictionary<int, List<projectPay>> ResearchPayDic;
    Dictionary<int, string> languageDic;

    Dictionary<string, mgRating> mgRatingDic;

    private Dictionary<GoodsAddInfo, GoodsAddData> CurrGoodsDic;

    public int TotalDataLstNum { get; set; }
    public int CurrDataLstNum { get; set; }
    /// <summary>
    /// The live save object. LoadSystemData replaces it wholesale, and every autosave serializes it
    /// in full, so data not reachable from it is not written by the autosave.
    /// </summary>
    public GData _gdata;
    /// <summary>
    /// Gate for Update: it stays false until LoadSystemData has assigned _gdata, so no autosave
    /// runs before the load finishes.
    /// </summary>
    bool mIsDataInited = false;
    float timer;
    bool is_save;

    public IEnumerator Init()
    {
        // Waits one frame and ends; nothing is loaded here.
        yield return null;
        yield break;
    }



    /// <summary>
    /// 开始加载数据
    /// </summary>
    /// <returns></returns>
    public IEnumerator InitDataOver()
    {
        // Runs LoadSystemData as a nested coroutine, so the caller continues only after it has
        // finished and _gdata is set.
        yield return LoadSystemData();
    }

    /// <summary>
    /// 加载数据
    /// </summary>
    /// <returns></returns>
    public IEnumerator LoadSystemData()
    {
        // The role id persists in player prefs and is read first, so an existing id is kept across
        // sessions.
        RoleId = PlayerPrefsMgr.GetString(PlayerPrefsConst.PPConst_RoleID);
        if (string.IsNullOrEmpty(RoleId))
        {
            // No stored id yet: the current UTC Unix time in milliseconds becomes the id as
            // decimal text. It is stored at once so later runs reuse it.
            RoleId = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString();
            PlayerPrefsMgr.SetString(PlayerPrefsConst.PPConst_RoleID, RoleId);
        }
        string data = PlayerPrefsMgr.GetString(PlayerPrefsConst.PPConst_game_data);
        // An empty or absent save means a first run. A default GData is created and isNew is
        // raised; its collections and map array are left at their default null.
        if (string.IsNullOrEmpty(data))
        {
            _gdata = new GData();
            isNew = true;
        }
        else
        {
            // Newtonsoft rebuilds the whole object graph, nested dictionaries and DMap array
            // included, from the JSON. If the string is malformed this throws, mIsDataInited stays
            // false and the autosave never starts.
            _gdata = JsonConvert.DeserializeObject<GData>(data);
        }
        // Set in the same step that primes the timer, so the first Update after loading sees a
        // full 3-second countdown.
        mIsDataInited = true;
        InitSaveTime();
        yield break;
    }

    /// <summary>
    /// 定时保存数据
    /// </summary>
    void Update()
    {
        if (!mIsDataInited)
        {
            return;
        }
        // Uses Time.deltaTime, so the countdown follows Time.timeScale. At a time scale of 0 it
        // stops and no saves happen; at 60 frames per second a save comes roughly every 180
        // frames.
        currSaveTime -= Time.deltaTime;
        if (currSaveTime <= 0)
        {
            // The entire GData is re-serialized each time, under the same key LoadSystemData reads
            // from.
            GameData.ins.saveData(PlayerPrefsConst.PPConst_game_data, JsonConvert.SerializeObject(_gdata));
            // Resetting to 3 rather than adding 3 drops any overshoot, e.g. a count that reached
            // -0.01 starts again at 3, so each period runs slightly over 3 seconds.
            InitSaveTime();
        }
    }

    /// <summary>
    /// 初始化时间
    /// </summary>
    public void InitSaveTime()
    {
        // The autosave period in seconds, also used to prime the first countdown after loading.
        currSaveTime = 3f;
    }

    public MapCreator GetMapCreator(string path)
    {
        // GameObject.Find only sees active objects. If nothing matches the path, the GetComponent
        // call throws a NullReferenceException; if the object has no MapCreator, the result is
        // null.
        return GameObject.Find(path).GetComponent<MapCreator>();
    }

    IEnumerator UpdateBuildLvCon(MapCreator map)
    {
        // Ends at once without waiting a frame.
        yield break;
    }

    IEnumerator ShowGreenEffCon(MapCreator map)
    {
        // Ends at once without waiting a frame.
        yield break;
    }

    public string GetSysPath()
    {
        return mSysPath;
    }
    
    //配置csv.csv表的地址
    string mSysPath;
    /// <summary>
    /// Null until LoadSystemData runs, so GetRoleID returns null if called earlier.
    /// </summary>
    private string RoleId;
    /// <summary>
    /// Raised only when no saved game data existed at load time; never cleared in this class.
    /// </summary>
    public bool isNew = false;

    public bool haveError = false;
    bool is_saving = false;

    public SystemConfigData ConfigData;

    /// <summary>
    /// Seconds left until the next autosave, counted down only once mIsDataInited is true.
    /// </summary>
    float currSaveTime;

    public bool isOld = false;
    public string GetRoleID()
    {
        return RoleId;
    }

    public List<projectPay> GetProjectPays(int payID)
    {
        // Indexer lookup: a payID with no entry throws KeyNotFoundException rather than returning
        // null. The stored list itself is returned, so edits to it change the table.
        return ResearchPayDic[payID];
    }
}

/// <summary>
/// One map layer of the save, with counters, events, students, quests, research and classrooms
/// keyed by int id. It lives in GData.map and is serialized with it.
/// </summary>
[System.Serializable]
public class DMap
{
    public int CurrFloor;
    public int ClassRoom;
    public int droneCount;
    public int droneMaxCount;
    public int studentCount;
    public int studentMaxCount;
    public int studentSpecialMaxCount;
    public int CurrDroneChargingTime;
    public Dictionary<int, DClassRoom> roomList;


    public string CurrSpecialEvent;
    public string CurrFloorEvent;
    public List<string> WaitSpecialEvent;
    public List<PowerData> CurrNoPickPower;
    public List<PowerData> CurrNoPickBigGold;
    public List<DStudent> StudentList;
    public List<string> buildingNameList;

    public List<DQuest> questlst;
    public List<DQuest> questOverlst;

    public List<DQuest> StopQuestLst;
    public List<string> WaitQuestLst;
    public int VipNum;
    public int VipNum_1;
    public double AverageGold;//角色得到金币的平均值

    public Dictionary<int, DProjectPay> CurrResearchDic;

    public int GetDroneChargingTime()
    {
        return CurrDroneChargingTime;
    }

    public int GetVipCount()
    {
        // Total VIP count is the sum of both counters, e.g. VipNum 2 and VipNum_1 3 give 5.
        return VipNum_1 + VipNum;
    }

    public List<PowerData> GetNoPickBigGoldData()
    {
        return CurrNoPickBigGold;
    }

    public int GetStudentMax()
    {
        return studentMaxCount;
    }
    public int GetStudentSpecialMax()
    {
        return studentSpecialMaxCount;
    }
    public int GetStudentCount()
    {
        // Returns studentCount plus studentSpecialMaxCount, e.g. 10 and 2 give 12.
        return studentCount + studentSpecialMaxCount;
    }

    public List<string> getBuildingNameList()
    {
        return buildingNameList;
    }

    public Dictionary<int, DClassRoom> getRoomList()
    {
        // Returns the live dictionary, not a copy, so edits made by callers go into the next
        // autosave.
        return roomList;
    }

    /// <summary>
    /// 获取已建造的建筑，未建造时为null
    /// </summary>
    public DItem getBuild(string buildName)
    {
        // Rooms are searched in dictionary enumeration order, and the first room holding buildName
        // wins. A null roomList, or a room with a null buildItemList, throws.
        foreach (DClassRoom room in roomList.Values)
        {
            DItem item;
            if (room.buildItemList.TryGetValue(buildName, out item))
            {
                return item;
            }
        }
        return null;
    }
}

/// <summary>
/// One classroom in a map layer: teacher level, star and experience, built items keyed by name,
/// buildings keyed by uid, and extra gold per named source.
/// </summary>
[System.Serializable]
public class DClassRoom
{
    public int id;
    public int floor;
    public bool isHaveTeacher;
    public bool isHaveCubeBuild;
    public int teacherLv;
    public int teacherStar;
    public int CurrteacherStarExp;
    public int CurrTeacherUpCount;
    public int CurrClassroomStar;
    public Dictionary<int, double> CurrTeaacherStarAddGoldDic;
    public double teacherAddGold;
    public Dictionary<string, DItem> buildItemList;
    public Dictionary<string, DBuild> buildingItemList;
    public Dictionary<string, double> ExtraGoldDic;
    public double ExtraGold;

    public void SetOrAddExtraGold(string name, double gold)
    {
        // Assignment replaces any earlier value for name rather than summing, e.g. 5 then 3 leaves
        // 3; a new name is added. ExtraGold itself is not updated here, and a null ExtraGoldDic
        // throws.
        ExtraGoldDic[name] = gold;
    }

    public int GetCurrTeacherUpCount()
    {
        return CurrTeacherUpCount;
    }

    public int GetTeacherExp()
    {
        return CurrteacherStarExp;
    }

    public int GetTeacherStar()
    {
        return teacherStar;
    }

    public Dictionary<string, DItem> getBuildList()
    {
        return buildItemList;
    }

    public Dictionary<string, DBuild> getBuildingList()
    {
        return buildingItemList;
    }
    public void deleteBuilding(string uid)
    {
        // Removing a uid that is not present does nothing. Only buildingItemList changes;
        // buildItemList is left as it is.
        buildingItemList.Remove(uid);
    }
}

/// <summary>
/// Saved boss state, with its position stored as three separate floats.
/// </summary>
[System.Serializable]
public class DBoss
{
    public int State;
    public int Type;
    public float PostX;
    public float PostY;
    public float PostZ;
    public int floor;
}

[System.Serializable]
public class DItem { }

[System.Serializable]
public class DBuild { }

[System.Serializable]
public class DStudent { }

[System.Serializable]
public class DQuest { }

[System.Serializable]
public class PowerData { }

[System.Serializable]
public class BuffData { }


/// <summary>
/// Root of the save: Newtonsoft turns its public fields, every nested dictionary and the DMap array
/// included, into the single JSON string that ConfigMgr stores.
/// </summary>
[System.Serializable]
public class GData
{
    public int CurrPlayerLevel;
    public int CurrGetPower;
    public int PowerIndex;
    public int BigGoldIndex;
    public int CurrGetPowerMax;

    public double Money;

    public double MoneyAccumulate;

    public int operationRevenueRequireIndex; //运营收益辅助key

    public int BalloonFragment;

    public int BalloonAttLevel;           //气球攻防等级

    public int BalloonSpAttLevel;         //气球秒杀等级

    public int BalloonLevel;              //气球等级

    public int CurrAddGoldTime;

    public long saveTime;               //保存时的时间

    public int CurrSkin;
    public double SkinRevenue;

    public bool isDoubleRevenue;        //判断是否双倍收益
    public bool isCancelAD;
    public double PreRevenue;
    public double CurrSecRevenue;
    public double CurrminRevenue;

    public int CurMapLayer;
    public int MaxMapLayer;

    public int BalloonFragAdd;

    public List<BuffData> buffDatas;  //BUFF列表
    public bool isCanAddGold;
    public int VIPStudentCount;       //vip学生人数
    //当前成就数据
    public Dictionary<int, int> AchievementDataDic;

    public int AchievementBoxID;   //当前成就箱子ID
    public Dictionary<int, DProjectPay> CommonResearchDic;  //普通科研数据
    public Dictionary<int, DSkinData> CurrSkinDic;        //当前活动皮肤数据
    public Dictionary<int, int> CurrAdSkinDic;//当前广告活动皮肤数据
    public Dictionary<int, int> CurrFragmentsSkinDic;           //碎片兑换数据--一次性活动
    public Dictionary<string, bool> isOverDic;

    public DBoss boss;

    /// <summary>
    /// One DMap per map layer, indexed by CurMapLayer; null on a freshly constructed GData until
    /// assigned.
    /// </summary>
    public DMap[] map;

    public double GetPreRevenue()
    {
        return PreRevenue;
    }

    public int GetCurrAchievementBoxId()
    {
        return AchievementBoxID;
    }


    public DMap getCurMap()
    {
        // Throws IndexOutOfRangeException when CurMapLayer is outside the array, and
        // NullReferenceException while map is null.
        return map[CurMapLayer];
    }

    public int GetCurrBalloonFragment()
    {
        return BalloonFragment;
    }

    public int GetCurrBalloonAttLevel()
    {
        return BalloonAttLevel;
    }

    public int GetCurrBalloonSpAttLevel()
    {
        return BalloonSpAttLevel;
    }

    public int GetCurrBalloonLevel()
    {
        return BalloonLevel;
    }

    public double GetCurrMoney()
    {
        return Money;
    }

    public double GetAccuMoney()
    {
        return MoneyAccumulate;
    }


}

[Serializable]
public class DSkinData
{
    public int SkinId;
    public string SkinPrefab;
    public string SkinMaterial;
    public int GoodsPreId;
}

/// <summary>
/// Saved state of one research item; the value type of GData.CommonResearchDic and
/// DMap.CurrResearchDic.
/// </summary>
[System.Serializable]
public class DProjectPay
{
    public int TypeIndex;

    public int Level;
    public float AddValue;   //所有科研的加成

    public int payID;

    public int currTime;
    public int targetTime;
    public bool isDoing;

    public int NameIndex;

    public float IncreaseFactor;

    public float GetIncreaseFactor()
    {
        return IncreaseFactor;
    }
}
