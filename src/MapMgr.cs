/*
 * Keeps map state on a singleton: the current floor's elevator, the students held in the ice list,
 * the buildings in the fire list, and per-floor start positions and facings. Setters and getters
 * expose these directly, and the count methods report the current list sizes.
 */
using System.Text;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class MapMgr : UnitySingleton<MapMgr>
{
    private Dictionary<string, ClassRoom> classRoomList;
    #region 地图数据
    private Dictionary<string, GameObject> mapList;
    private Dictionary<string, ClassroomCtrl> ClassroomCtrlList;
    public void SetCurrFloorElevator(TheElevator theElevator)
    {
        CurrElevator = theElevator;
    }

    #endregion
    public TheElevator CurrElevator;

    public TheElevator GetCurrFloorElevator()
    {
        return CurrElevator;
    }
    public int CurrIceCount()
    {
        // Returns the list's current size, so it changes as soon as other code adds or removes
        // students from IceStudentQueue.
        return IceStudentQueue.Count;
    }
    public int CurrFireCount()
    {
        return FireBuild.Count;
    }
    public Dictionary<string, ClassroomCtrl> GetClassRoomCtrl()
    {
        return ClassroomCtrlList;
    }
    private IEnumerator LoadMapAssets()
    {
        yield return null;
    }

    private int ResearchAnimState;

    /// <summary>记录冰冻队列，固定大小，预防冲突</summary>
    public List<StudentAi> IceStudentQueue = new List<StudentAi>();

    /// <summary>记录火焰建筑对象</summary>
    public List<MapCreator> FireBuild = new List<MapCreator>();

    /// <summary>科研动画</summary>
    private Animator ResearchAnim;

    /// <summary>动画文字动态组</summary>
    public StringBuilder stringBuilder = new StringBuilder();

    /// <summary>各地区的起始点</summary>
    public List<Vector3> PostList;

    /// <summary>各地区的起始朝向</summary>
    public List<Vector3> ArgList;

    /// <summary>
    /// 获取指定地区的起始点
    /// </summary>
    public Vector3 GetStartPosition(int Floor)
    {
        // Floors are 1-based here: floor 1 reads PostList[0], floor 3 reads PostList[2]; floor 0
        // or a floor above PostList.Count throws ArgumentOutOfRangeException.
        return PostList[Floor - 1];
    }

    /// <summary>
    /// 获取指定地区的起始朝向
    /// </summary>
    public Vector3 GetStartArg(int Floor)
    {
        // Same 1-based rule as GetStartPosition: floor 1 reads ArgList[0].
        return ArgList[Floor - 1];
    }
}
