/*
 * Runs whole jobs on the built example scene, moving simulated time forward with PlayerLoop.Run
 * and asserting on the managers through their ins singletons. The first test traces the save path
 * from a first start, through a delayed write to PlayerPrefs, and back in on a second build. The
 * others cover the add-gold countdown, the guard's state machine, data and event handlers, the
 * generic FSM's enter and leave order, the effect pool's timed return and the post-effect material
 * made on first use.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Newtonsoft.Json;
using PRIBEVAN;
using UnityEngine;
using Xunit;

/// <summary>The jobs that run through GameMgr and the managers as the example's scene joins them.</summary>
public class GameTests : SceneTest
{
    [Fact]
    public void FirstStartMakesASaveThatTheNextStartLoads()
    {
        ExampleScene.Build();
        PlayerLoop.Run(0.1f);
        Assert.True(ConfigMgr.ins.isNew);
        string roleId = ConfigMgr.ins.GetRoleID();
        Assert.Equal(roleId, PlayerPrefs.GetString("RoleID"));
        // A value set after start must appear in the next save, so the save serializes the live
        // GData.
        ConfigMgr.ins._gdata.AchievementDataDic = new Dictionary<int, int> { { 3, 9 } };
        PlayerLoop.Run(2.8f);
        // At 2.9 seconds (0.1 plus 2.8) nothing is saved yet; the next 0.2 crosses the save point,
        // so the write falls between 2.9 and 3.1 seconds.
        Assert.Equal("", PlayerPrefs.GetString("game_data"));
        PlayerLoop.Run(0.2f);
        Assert.Equal(JsonConvert.SerializeObject(ConfigMgr.ins._gdata), PlayerPrefs.GetString("game_data"));

        // Clearing the loop and building again acts as a restart: PlayerPrefs keep the earlier
        // save, so isNew is false and the role id and achievement come back.
        PlayerLoop.Clear();
        ExampleScene.Build();
        PlayerLoop.Run(0.1f);
        Assert.False(ConfigMgr.ins.isNew);
        Assert.Equal(roleId, ConfigMgr.ins.GetRoleID());
        Assert.Equal(9, ConfigMgr.ins._gdata.AchievementDataDic[3]);
    }

    [Fact]
    public void AddGoldTimeCountsDownEachSecond()
    {
        // A preset save with CurrAddGoldTime 5 is loaded; two seconds later it reads 3, one down
        // per second.
        PlayerPrefs.SetString("game_data", "{\"CurrAddGoldTime\": 5}");
        ExampleScene.Build();
        PlayerLoop.Run(0.1f);
        Assert.Equal(5, UI_manager.ins.GetAddGoldTime());
        PlayerLoop.Run(2f);
        Assert.Equal(3, UI_manager.ins.GetAddGoldTime());
    }

    [Fact]
    public void GuardStatesDataAndEvents()
    {
        ExampleScene.Build();
        SecurityCtrl guard = GameObject.Find("Security").GetComponent<SecurityCtrl>();
        Assert.Equal(SecurityFSMState.Idle, guard.GetCurrState());
        guard.ChangeState(SecurityFSMState.Patrol);
        Assert.Equal(SecurityFSMState.Patrol, guard.GetCurrState());
        PlayerLoop.Run(0.1f);

        guard.SetData("target", 4);
        Assert.Equal(4, guard.GetData<int>("target"));
        Assert.Null(guard.GetData<string>("missing"));

        // AttackBoss sets CanAttack from its argument, and SubBoss clears both CurrBoss and
        // haveBoss.
        EventMgr.ins.dispatch_event("AttackBoss", true);
        Assert.True(guard.CanAttack);
        guard.CurrBoss = new GameObject("Boss").AddComponent<BossAi>();
        guard.haveBoss = true;
        EventMgr.ins.dispatch_event("SubBoss", null);
        Assert.Null(guard.CurrBoss);
        Assert.False(guard.haveBoss);

        guard.SetNav(new Vector3(1, 2, 3));
        Assert.Equal(new Vector3(1, 2, 3), guard.meshAgent.destination);

        // Once the loop is cleared, an AttackBoss with false leaves CanAttack true, so the guard's
        // handler no longer changes it.
        PlayerLoop.Clear();
        EventMgr.ins.dispatch_event("AttackBoss", false);
        Assert.True(guard.CanAttack);
    }

    /// <summary>
    /// Logs each enter and leave with the state's number, so the test can check their order.
    /// </summary>
    class CountingState : FSMState<object>
    {
        public List<string> log;
        public override void OnEnter() { log.Add("enter " + _FSMState); }
        public override void OnLeave() { log.Add("leave " + _FSMState); }
    }

    [Fact]
    public void StateMachineEntersOnlyOnAChangeUnlessSpecial()
    {
        List<string> log = new List<string>();
        FSM<object> fsm = new FSM<object>(new CountingState { _FSMState = 0, log = log }, new CountingState { _FSMState = 2, log = log });
        // The first change to 0 only enters; 0 to 2 leaves then enters; 2 to 2 does nothing;
        // ChangeStateBySpecial(2) leaves and enters 2 again even though it is already current.
        fsm.ChangeState(0);
        fsm.ChangeState(2);
        fsm.ChangeState(2);
        fsm.ChangeStateBySpecial(2);
        Assert.Equal(new[] { "enter 0", "leave 0", "enter 2", "leave 2", "enter 2" }, log);
    }

    [Fact]
    public void EffectsGoBackToTheirPool()
    {
        ExampleScene.Build();
        bool back = false;
        GameObject effect = EffectMgr.ins.GetEffect("Effect/Smoke");
        Assert.True(effect.activeSelf);
        Assert.Same(EffectMgr.ins.EffectPool, effect.transform.parent);
        // The effect goes back after 0.5 seconds: at 0.4 the callback has not run, by 0.6 it has
        // and the object is inactive, and the next GetEffect for that path hands back the same
        // object and shows it.
        EffectMgr.ins.EffectInBack(effect, 0.5f, "Effect/Smoke", () => back = true);
        PlayerLoop.Run(0.4f);
        Assert.False(back);
        PlayerLoop.Run(0.2f);
        Assert.True(back);
        Assert.False(effect.activeSelf);
        Assert.Same(effect, EffectMgr.ins.GetEffect("Effect/Smoke"));
        Assert.True(effect.activeSelf);

        // An effect gone during the wait (Unity's destroyed objects equal null) is skipped quietly.
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            // The callback is skipped as well: back stays true, although this callback would set
            // it false.
            EffectMgr.ins.EffectInBack(null, 0.1f, "Effect/Smoke", () => back = false);
            PlayerLoop.Run(0.2f);
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Equal("", output.ToString());
        Assert.True(back);
    }

    [Fact]
    public void PostEffectMaterialIsMadeOnce()
    {
        // The first _Material read makes a material from the shader, and later reads return that
        // same one.
        PostEffectBase postEffect = Add<PostEffectBase>("Camera");
        postEffect.shader = new Shader();
        Material material = postEffect._Material;
        Assert.NotNull(material);
        Assert.Same(material, postEffect._Material);
    }
}
