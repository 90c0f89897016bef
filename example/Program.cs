// The example host: plays Unity's part and no more. It builds what the game's scene would hold,
// then runs frames through the stand-in's player loop for the seconds given as its argument
// (3 by default), or until Application.Quit().
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static class ExampleScene
{
    public static void Main(string[] args)
    {
        // All Awake calls happen here, before any frame; each Start waits for Run's first frame.
        Build();
        // The invariant culture parses "2.5" in any locale and a non-number throws; with no
        // argument, 3 s at the 1/64 s step is 192 frames.
        PlayerLoop.Run(args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 3f);
        // Read after Run returns, so it shows what the frames, GameMgr's loading coroutine among
        // them, left in ConfigMgr.
        Debug.Log("RoleID " + ConfigMgr.ins.GetRoleID() + ", new player: " + ConfigMgr.ins.isNew);
        // Build leaves the box inactive, so it is active here only if code run during the frames
        // activated it, as Show does.
        if (UI_manager.ins.MessageOkCancel.gameObject.activeSelf)
        {
            Debug.Log("Message shown: " + UI_manager.ins.MessageOkCancel.content.text);
        }
    }

    /// <summary>Builds the scene: the managers first, as each Awake runs when it is added.</summary>
    public static void Build()
    {
        // GameMgr goes last and starts its loading from Start on the first frame, once the whole
        // scene below exists.
        GameObject managers = new GameObject("Managers");
        managers.AddComponent<ConfigMgr>();
        managers.AddComponent<GameData>();
        managers.AddComponent<LanguageMgr>();
        managers.AddComponent<InsertADMgr>();
        managers.AddComponent<UIEventMgr>();
        UI_manager ui = managers.AddComponent<UI_manager>();
        MapMgr map = managers.AddComponent<MapMgr>();
        managers.AddComponent<QuestMgr>();
        EffectMgr effects = managers.AddComponent<EffectMgr>();
        DroneMgr drones = managers.AddComponent<DroneMgr>();
        managers.AddComponent<ResMgr>();
        managers.AddComponent<AdMgr>();
        managers.AddComponent<EventMgr>();
        managers.AddComponent<GameMgr>();

        Transform canvas = new GameObject("Canvas").transform;
        ui.rivacyPolicy = Child("RivacyPolicy", canvas);
        // Hidden before the first frame, so GameObject.Find skips it until something activates it.
        ui.rivacyPolicy.SetActive(false);
        ui.MessageOkCancel = Child("MessageOkCancel", canvas).AddComponent<MessageOkCancel_UICtrl>();
        ui.MessageOkCancel.content = Child("Content", ui.MessageOkCancel.transform).AddComponent<Text>();
        ui.MessageOkCancel.gameObject.SetActive(false);
        ui.FreeViewBox = Child("FreeViewBox", canvas).transform;
        // Two floors of two boxes: Floor1 gets FreeBoxes at (0,0,0) and (4,0,0), Floor2 at
        // (0,10,0) and (4,10,0).
        for (int floor = 0; floor < 2; floor++)
        {
            Transform floorBox = Child("Floor" + (floor + 1), ui.FreeViewBox).transform;
            for (int box = 0; box < 2; box++)
            {
                Child("FreeBox", floorBox).transform.position = new Vector3(box * 4, floor * 10, 0);
            }
        }

        // A bare Find("Floor1") returns the earlier Floor1 under FreeViewBox, so this one is
        // reached as "Map/Floor1".
        Child("Floor1", new GameObject("Map").transform).AddComponent<MapCreator>();
        // Set after MapMgr's Awake ran, so that Awake saw these lists unset; the same holds for
        // each field wired after its AddComponent below.
        map.PostList = new List<Vector3> { new Vector3(0, 0, 0), new Vector3(0, 10, 0) };
        map.ArgList = new List<Vector3> { new Vector3(0, 90, 0), new Vector3(0, 180, 0) };

        ResearchCtrl research = new GameObject("Research").AddComponent<ResearchCtrl>();
        research.box = Child("Box", research.transform);
        research.box.SetActive(false);

        GameObject guard = new GameObject("Security");
        NavMeshAgent agent = guard.AddComponent<NavMeshAgent>();
        Animator animator = guard.AddComponent<Animator>();
        SecurityCtrl security = guard.AddComponent<SecurityCtrl>();
        security.meshAgent = agent;
        security.animator = animator;

        effects.EffectPool = new GameObject("EffectPool").transform;
        drones.DroneList = new List<GameObject> { new GameObject("Drone1"), new GameObject("Drone2") };
    }

    static GameObject Child(string name, Transform parent)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent);
        return child;
    }
}
