/// <summary>
/// Gathers the string keys for saved game data in GameDataConst and the keys for local preference
/// storage in PlayerPrefsConst, so callers share one spelling of each key instead of repeating
/// literals. Every GameDataConst value is the same text as its constant name, each starting with
/// GameData_, and no value repeats within either class. Because they are const, each value is
/// compiled into the code that uses it and can serve in switch cases; changing a value changes the
/// key, so data saved under the old text is no longer found under the new one.
/// </summary>
public class GameDataConst
{

    /// <summary>
    /// The blank lines between blocks only group keys visually and have no effect on storage, so a
    /// new key can go in any block as long as its text is unique.
    /// </summary>
    public const string GameData_Money = "GameData_Money";
    public const string GameData_MoneyAccumulate = "GameData_MoneyAccumulate";
    public const string GameData_CurrPlayerLevel = "GameData_CurrPlayerLevel";
    public const string GameData_CurrGetPower = "GameData_CurrGetPower";
    public const string GameData_PowerIndex = "GameData_PowerIndex";
    public const string GameData_CurrAddGoldTime = "GameData_CurrAddGoldTime";

    public const string GameData_saveTime = "GameData_saveTime";
    public const string GameData_CurrSkin = "GameData_CurrSkin";
    public const string GameData_CurrSecRevenue = "GameData_CurrSecRevenue";
    public const string GameData_CurrminRevenue = "GameData_CurrminRevenue";
    public const string GameData_CurMapLayer = "GameData_CurMapLayer";
    public const string GameData_MaxMapLayer = "GameData_MaxMapLayer";
    public const string GameData_VIPStudentCount = "GameData_VIPStudentCount";
    public const string GameData_buffDatas = "GameData_buffDatas";
    public const string GameData_CommonResearchDic = "GameData_CommonResearchDic";
    public const string GameData_CurrSkinDic = "GameData_CurrSkinDic";
    public const string GameData_BigGoldIndex = "GameData_BigGoldIndex";

    /// <summary>
    /// GameData_CurrAdSkinDic, GameData_CurrFragmentsSkinDic and GameData_CurrSkinDic are three
    /// separate keys despite their similar names, so saving under one leaves the others unchanged.
    /// </summary>
    public const string GameData_CurrAdSkinDic = "GameData_CurrAdSkinDic";
    public const string GameData_CurrFragmentsSkinDic = "GameData_CurrFragmentsSkinDic";
    public const string GameData_isOverDic = "GameData_isOverDic";

    public const string GameData_operationRevenueRequireIndex = "GameData_operationRevenueRequireIndex";
    public const string GameData_droneCount = "GameData_droneCount";
    public const string GameData_droneMaxCount = "GameData_droneMaxCount";
    public const string GameData_studentCount = "GameData_studentCount";
    public const string GameData_studentMaxCount = "GameData_studentMaxCount";
    public const string GameData_studentSpecialMaxCount = "GameData_studentSpecialMaxCount";
    public const string GameData_AverageGold = "GameData_AverageGold";
    public const string GameData_VipNum = "GameData_VipNum";
    /// <summary>
    /// GameData_VipNum and GameData_VipNum_1 are two distinct keys; reading one never returns what
    /// was saved under the other.
    /// </summary>
    public const string GameData_VipNum_1 = "GameData_VipNum_1";
    public const string GameData_CurrNoPickPower = "GameData_CurrNoPickPower";
    public const string GameData_CurrNoPickBigGold = "GameData_CurrNoPickBigGold";
    public const string GameData_CurrDroneChargingTime = "GameData_CurrDroneChargingTime";
    public const string GameData_questlst = "GameData_questlst";
    public const string GameData_questOverlst = "GameData_questOverlst";
    public const string GameData_StopQuestLst = "GameData_StopQuestLst";
    public const string GameData_WaitQuestLst = "GameData_WaitQuestLst";
    public const string GameData_CurrResearchDic = "GameData_CurrResearchDic";
    public const string GameData_WaitSpecialEvent = "GameData_WaitSpecialEvent";
    public const string GameData_CurrSpecialEvent = "GameData_CurrSpecialEvent";
    public const string GameData_CurrFloorEvent = "GameData_CurrFloorEvent";
    public const string GameData_Boss = "GameData_Boss";
    public const string GameData_crazyTeacher = "GameData_crazyTeacher";
    public const string GameData_buildingNameList = "GameData_buildingNameList";
    public const string GameData_StudentList = "GameData_StudentList";
    public const string GameData_roomList = "GameData_roomList";

    public const string GameData_BalloonFragment = "GameData_BalloonFragment";
    public const string GameData_BalloonAttLevel = "GameData_BalloonAttLevel";
    public const string GameData_BalloonSpAttLevel = "GameData_BalloonSpAttLevel";
    public const string GameData_BalloonLevel = "GameData_BalloonLevel";
    public const string GameData_AchievementBoxID = "GameData_AchievementBoxID";
    public const string GameData_AchievementDataDic = "GameData_AchievementDataDic";

    public const string GameData_PreRevenue = "GameData_PreRevenue";
}
//本地存储的key
public class PlayerPrefsConst
{
    /// <summary>
    /// Unlike GameDataConst, the stored text here does not always match the constant name: only
    /// this key, PPConst_FirstInsert and PPConst_SpecialQuest keep the PPConst_ prefix in their
    /// values.
    /// </summary>
    public const string PPConst_ShowBtn = "PPConst_ShowBtn";
    public const string PPConst_FirstInsert = "PPConst_FirstInsert";
    /// <summary>
    /// From here on most values drop the prefix, so a search for stored data must use the text on
    /// the right, for example IsCheckPrivacyPolicy rather than PPConst_IsCheckPrivacyPolicy.
    /// </summary>
    public const string PPConst_IsCheckPrivacyPolicy = "IsCheckPrivacyPolicy";
    public const string PPConst_RoleID = "RoleID";
    public const string PPConst_FreeStudent = "FreeStudent";
    public const string PPConst_game_data = "game_data";
    public const string PPConst_newSave = "newSave";
    public const string PPConst_Shop_Gold = "Shop_Gold";
    public const string PPConst_NoticeCount = "NoticeCount";
    public const string PPConst_SelectIndex = "SelectIndex";
    public const string PPConst_Turntable = "Turntable";
    public const string PPConst_SignGet = "SignGet";
    public const string PPConst_SignGetCount = "SignGetCount";
    public const string PPConst_CurrDay = "CurrDay";
    public const string PPConst_PreDay = "PreDay";
    public const string PPConst_RemainingTimes = "RemainingTimes";
    public const string PPConst_CurrInsertAdCount = "CurrInsertAdCount";
    public const string PPConst_CurrRewardAdCount = "CurrRewardAdCount";
    public const string PPConst_PreRewardAdCount = "PreRewardAdCount";
    public const string PPConst_ChangeSelectCount = "ChangeSelectCount";
    /// <summary>
    /// This value keeps the prefix, unlike the keys around it, so its stored text is
    /// PPConst_SpecialQuest.
    /// </summary>
    public const string PPConst_SpecialQuest = "PPConst_SpecialQuest";
    public const string PPConst_buffBtn = "buffBtn";
}
