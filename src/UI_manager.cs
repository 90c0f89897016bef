/*
 * Holds references to canvases, dialogs and UI state flags on a singleton. Start records the free
 * box positions per floor, and each Update counts down the add-gold timer in the shared game data.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class UI_manager : UnitySingleton<UI_manager>
{
    public GameObject canvas;
    public SelectUIOne_UICtrl SelectUIOne;
    public MessageOkCancel_UICtrl MessageOkCancel;
    public GameObject rivacyPolicy;
    public Transform ItemCanvas;
    public Transform OneCanvas;
    public Transform TwoCanvas;
    public Transform ThreeCanvas;
    public Camera UICamera;
    /// <summary>
    /// 正在UI操作中
    /// </summary>
    public bool IsSelectUI;
    public bool IsPlayTeacher;
    public bool isTaskNavChange;
    public bool IsLittleGameState;

    public Transform FreeViewBox;

    /// <summary>
    /// VIP学生特殊事件进入队列
    /// </summary>
    public bool IsSpecialIntoQueue;
    public bool EventIsMove;
    public bool isHorizontal;
    /// <summary>
    /// 所有UI用字典来存储
    /// </summary>
    private Dictionary<int, UI_ctrl> m_UIDic = new Dictionary<int, UI_ctrl>();
    /// <summary>
    /// UI池
    /// </summary>
    private Dictionary<string, Queue<UI_ctrl>> m_UIPool
        = new Dictionary<string, Queue<UI_ctrl>>();

    /// <summary>
    /// 每层免费宝箱的位置
    /// </summary>
    private Vector3[][] freeBox;

    void Start()
    {
        // Builds a jagged array from the hierarchy: freeBox[i][j] is the position of the j-th
        // child of FreeViewBox's i-th child. For example, children with 2, 4 and 1 boxes give
        // three rows of lengths 2, 4 and 1. Positions are read once at Start, so later moves of
        // those objects are not reflected.
        freeBox = new Vector3[FreeViewBox.childCount][];
        for (int i = 0; i < FreeViewBox.childCount; i++)
        {
            Transform floorBox = FreeViewBox.GetChild(i);
            freeBox[i] = new Vector3[floorBox.childCount];
            for (int j = 0; j < floorBox.childCount; j++)
            {
                freeBox[i][j] = floorBox.GetChild(j).position;
            }
        }
    }
    public int InsID;
    private float AddGoldSec;
    private GData gData;
    void Update()
    {
        CheckAddGoldTime();
    }

    /// <summary>
    /// 加金币倒计时，每满一秒减一
    /// </summary>
    private void CheckAddGoldTime()
    {
        gData = ConfigMgr.ins._gdata;
        if (gData != null && gData.CurrAddGoldTime > 0)
        {
            // Time builds up across frames and one second is subtracted instead of resetting, so
            // the remainder carries over. With frames of 0.4 s: 0.4, 0.8, then 1.2 lowers the
            // count by one and leaves 0.2. The countdown stops once CurrAddGoldTime reaches 0.
            AddGoldSec += Time.deltaTime;
            if (AddGoldSec >= 1)
            {
                AddGoldSec -= 1;
                gData.CurrAddGoldTime--;
            }
        }
    }
    public void ShowRivacyPolicy()
    {
        rivacyPolicy.SetActive(true);
    }
    public bool IsCanGetShopGold { get; set; }

    public float CanGetShopGoldTime { get; set; }
    public int GetAddGoldTime()
    {
        // Reads the copy of the game data fetched during the latest Update, so it needs at least
        // one Update to have run.
        return gData.CurrAddGoldTime;
    }
    /// <summary>
    /// 获取指定楼层的免费宝箱位置用于引导
    /// </summary>
    public Vector3[] GetFreeBox(int floor)
    {
        // The floor is a 0-based index in the child order of FreeViewBox.
        return freeBox[floor];
    }
    private bool isMoveTarget;
}
