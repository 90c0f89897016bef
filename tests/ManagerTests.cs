/*
 * Tests single managers added to bare GameObjects, without the example scene. They cover where
 * InsertADMgr takes its ad configuration from, MapMgr's one-based start lists, ConfigMgr's lookup
 * of a MapCreator by hierarchy path, QuestMgr's two-clip open animation and its event targets,
 * DroneMgr's keyed controller list, ResMgr's asset cache, UI_manager's privacy panel and free
 * boxes, and Lister's pointer callbacks. Where order shows only in output, the console is
 * redirected and its text checked.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class ManagerTests : SceneTest
{
    [Fact]
    public void InsertAdConfigPrefersPersistentData()
    {
        InsertADMgr insertAD = Add<InsertADMgr>("Managers");
        // With no config file in the fresh persistent path, Init ends with IsOpenSystem true and
        // one ad item; the result is checked only after a run of frames.
        insertAD.Init();
        PlayerLoop.Run(0.1f);
        Assert.True(insertAD.InsertAd.IsOpenSystem);
        Assert.Single(insertAD.InsertAd.insertAdInfoItems);

        // A config.json in the persistent data path wins on the next Init, so its IsOpenSystem
        // false and BoxCD 9 are what the manager holds.
        File.WriteAllText(Path.Combine(persistentPath, "config.json"), "{\"IsOpenSystem\": false, \"BoxCD\": 9}");
        insertAD.Init();
        PlayerLoop.Run(0.1f);
        Assert.False(insertAD.InsertAd.IsOpenSystem);
        Assert.Equal(9, insertAD.InsertAd.BoxCD);
    }

    [Fact]
    public void MapStartsAreOneBasedAndCreatorsFoundByPath()
    {
        MapMgr mapMgr = Add<MapMgr>("Managers");
        mapMgr.PostList = new List<Vector3> { new Vector3(1, 0, 0), new Vector3(2, 0, 0) };
        mapMgr.ArgList = new List<Vector3> { new Vector3(0, 90, 0), new Vector3(0, 180, 0) };
        // Index 2 gives the second entry and index 1 the first, so both lists are read one-based.
        Assert.Equal(new Vector3(2, 0, 0), mapMgr.GetStartPosition(2));
        Assert.Equal(new Vector3(0, 90, 0), mapMgr.GetStartArg(1));

        ConfigMgr configMgr = mapMgr.gameObject.AddComponent<ConfigMgr>();
        GameObject floor = new GameObject("Floor1");
        floor.transform.SetParent(new GameObject("Map").transform);
        MapCreator creator = floor.AddComponent<MapCreator>();
        // This second Floor1 sits at the root with the same name; only the one under Map matches
        // the path Map/Floor1.
        new GameObject("Floor1").AddComponent<MapCreator>();
        Assert.Same(creator, configMgr.GetMapCreator("Map/Floor1"));
    }

    [Fact]
    public void QuestOpenPlaysBothClipsThenOpensTheBox()
    {
        QuestMgr questMgr = Add<QuestMgr>("Managers");
        questMgr.gameObject.AddComponent<ResMgr>();
        ResearchCtrl research = Add<ResearchCtrl>("Research");
        research.box = new GameObject("Box");
        research.box.SetActive(false);
        StringWriter output = new StringWriter();
        TextWriter console = System.Console.Out;
        System.Console.SetOut(output);
        try
        {
            // The box stays hidden at 0.5 seconds and shows by 0.75, after both clips; the log
            // must name LoadDrone_01 before SkinOpen.
            questMgr.StartOpenAnim();
            PlayerLoop.Run(0.5f);
            Assert.False(research.box.activeSelf);
            PlayerLoop.Run(0.25f);
        }
        finally
        {
            System.Console.SetOut(console);
        }
        Assert.True(research.box.activeSelf);
        string log = output.ToString();
        Assert.True(log.IndexOf("LoadDrone_01") >= 0 && log.IndexOf("LoadDrone_01") < log.IndexOf("SkinOpen"), log);

        GameObject target = new GameObject("Event");
        questMgr.SetSpecialEventTarget(10, target);
        Assert.Same(target, questMgr.GetSpecialEventTarget(10));
        // An id that was never set gives null rather than throwing.
        Assert.Null(questMgr.GetSpecialEventTarget(3));
    }

    [Fact]
    public void DronesAreReplacedByIdAndDeleted()
    {
        DroneMgr droneMgr = Add<DroneMgr>("Managers");
        DronesController drone = Add<DronesController>("Drone");
        DronesController newDrone = Add<DronesController>("NewDrone");
        droneMgr.AddDronesController(1, drone);
        // Adding under an id already in use replaces the controller, leaving one entry.
        droneMgr.AddDronesController(1, newDrone);
        Assert.Same(newDrone, Assert.Single(droneMgr.list).Value);
        droneMgr.DeleteDronesController(1);
        Assert.Empty(droneMgr.list);
    }

    [Fact]
    public void AssetCacheGivesTheSameAssetTwice()
    {
        ResMgr resMgr = Add<ResMgr>("Managers");
        // The asset comes back named after its path, and a second call gives the same object from
        // the cache.
        AudioClip clip = resMgr.GetAssetCache<AudioClip>("Sound/Click");
        Assert.Equal("Sound/Click", clip.name);
        Assert.Same(clip, resMgr.GetAssetCache<AudioClip>("Sound/Click"));
    }

    [Fact]
    public void PrivacyPolicyAndFreeBoxes()
    {
        UI_manager ui = Add<UI_manager>("Managers");
        ui.gameObject.AddComponent<ConfigMgr>();
        ui.rivacyPolicy = new GameObject("RivacyPolicy");
        ui.rivacyPolicy.SetActive(false);
        ui.FreeViewBox = new GameObject("FreeViewBox").transform;
        // Builds two floors, each with one box at x equal to its index and y 5; GetFreeBox(1)
        // returns only the second floor's box, so the floor index counts from zero.
        for (int i = 0; i < 2; i++)
        {
            Transform floor = new GameObject("Floor").transform;
            floor.SetParent(ui.FreeViewBox);
            Transform box = new GameObject("Box").transform;
            box.position = new Vector3(i, 5, 0);
            box.SetParent(floor);
        }
        PlayerLoop.Run(0.1f);

        ui.ShowRivacyPolicy();
        Assert.True(ui.rivacyPolicy.activeSelf);
        Assert.Equal(new[] { new Vector3(1, 5, 0) }, ui.GetFreeBox(1));
    }

    [Fact]
    public void ListerHandsOnEachPointerEvent()
    {
        Lister lister = Add<Lister>("Button");
        List<string> seen = new List<string>();
        lister.downAction = e => seen.Add("down");
        lister.upAction = e => seen.Add("up");
        lister.dragAction = e => seen.Add("drag");
        lister.exitAction = e => seen.Add("exit");
        // Each handler interface is called directly, and each must forward to its own action, in
        // call order.
        PointerEventData data = new PointerEventData();
        ((IPointerDownHandler)lister).OnPointerDown(data);
        ((IPointerUpHandler)lister).OnPointerUp(data);
        ((IDragHandler)lister).OnDrag(data);
        ((IPointerExitHandler)lister).OnPointerExit(data);
        Assert.Equal(new[] { "down", "up", "drag", "exit" }, seen);
    }
}
