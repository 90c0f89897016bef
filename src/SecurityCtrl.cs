/*
 * Guard controller. In Awake it builds a SecurityFSMManager, which registers the guard states and
 * starts in Idle, and subscribes to the global AttackBoss and SubBoss events. It advances the
 * state machine each frame, and it offers methods to read shared data, switch state and steer the
 * NavMeshAgent. It unsubscribes in OnDestroy.
 */
using UnityEngine;
using UnityEngine.AI;

public class SecurityCtrl : RoleCtrl
{
    private SecurityAI roleAI;

    private SecurityFSMManager securityFSMManager;

    //自己的Boss
    public BossAi CurrBoss { get; set; }

    public bool haveBoss { get; set; }

    public bool CanAttack { get; set; }

    public Animator animator;

    /// <summary>
    /// 角色的NavMeshAgent
    /// </summary>
    public NavMeshAgent meshAgent;

    /// <summary>
    /// 角色攻击Boss
    /// </summary>
    /// <param name="name"></param>
    /// <param name="value"></param>
    private void AttackBoss(string name, object value)
    {
        // The payload must be a boxed bool; another type throws InvalidCastException. Every guard
        // listens, so one dispatch sets all of them.
        CanAttack = (bool)value;
    }

    private void SubBoss(string name, object value)
    {
        CurrBoss = null;
        haveBoss = false;
    }

    public void SetData<T>(string name, T data)
    {
        securityFSMManager.SetData<T>(name, data);
    }

    public T GetData<T>(string name)
    {
        return securityFSMManager.GetData<T>(name);
    }

    /// <summary>
    /// 转换状态
    /// </summary>
    /// <param name="securityFSMState"></param>
    public void ChangeState(SecurityFSMState securityFSMState)
    {
        securityFSMManager.ChangeState(securityFSMState);
    }

    public SecurityFSMState GetCurrState()
    {
        return securityFSMManager.CurrRoleState;
    }

    public void SetNavEnable(bool isEnable)
    {
        meshAgent.enabled = isEnable;
    }

    public void SetNav(Vector3 pos)
    {
        // Works only while the agent is enabled and placed on a NavMesh.
        meshAgent.SetDestination(pos);
    }

    public override void OnInit()
    {
        base.OnInit();
        // Created in Awake, before the first Update, which uses the manager without a null check.
        securityFSMManager = new SecurityFSMManager(this);
        EventMgr.ins.add_event_listener("AttackBoss", AttackBoss);
        EventMgr.ins.add_event_listener("SubBoss", SubBoss);
    }

    public override void OnOpen()
    {
        base.OnOpen();
    }

    void Update()
    {
        securityFSMManager.OnUpdate();
    }

    protected override void OnBeforeDestroy()
    {
        base.OnBeforeDestroy();
        // The same method groups unsubscribe, since delegates compare by target and method.
        // Without this, EventMgr would keep calling a destroyed guard.
        EventMgr.ins.remove_event_listener("AttackBoss", AttackBoss);
        EventMgr.ins.remove_event_listener("SubBoss", SubBoss);
    }
}
