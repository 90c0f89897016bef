/*
 * Wraps an FSM<SecurityFSMManager> for one guard. The constructor registers four states, each
 * tagged with its SecurityFSMState value as an sbyte, and asks the FSM to start in Idle. Callers
 * use the enum, which is cast to sbyte going into the FSM and back again for CurrRoleState. Shared
 * data and per-frame updates are passed through to the FSM.
 */
using UnityEngine;

using PRIBEVAN;

public class SecurityFSMManager
{
    private FSM<SecurityFSMManager> m_CurrFSM;//管理状态的状态机
    public SecurityCtrl CurrRoleCtrl { get; private set; }

    public SecurityFSMManager(SecurityCtrl roleCtrl)
    {
        // Assigned first, so CurrRoleCtrl is already set when the initial state change happens.
        CurrRoleCtrl = roleCtrl;
        m_CurrFSM = new FSM<SecurityFSMManager>(
            new SecurityFSMIdle { _FSMState = (sbyte)SecurityFSMState.Idle },
            new SecurityFSMRun { _FSMState = (sbyte)SecurityFSMState.Run },
            new SecurityFSMPatrol { _FSMState = (sbyte)SecurityFSMState.Patrol },
            new SecurityFSMAttack { _FSMState = (sbyte)SecurityFSMState.Attack });
        m_CurrFSM.ChangeState((sbyte)SecurityFSMState.Idle);
    }

    public FSM<SecurityFSMManager> CurrFSM
    {
        get
        {
            return m_CurrFSM;
        }
    }

    public SecurityFSMState CurrRoleState
    {
        get
        {
            // Casts the current state's sbyte tag back to the enum. This holds only because each
            // state's _FSMState was set to its own enum value in the constructor.
            return (SecurityFSMState)CurrState._FSMState;
        }
    }
    public FSMState<SecurityFSMManager> CurrState
    {
        get
        {
            return m_CurrFSM.CurrState;
        }
    }
    /// <summary>
    /// 改变状态
    /// </summary>
    /// <param name="state"></param>
    public void ChangeState(SecurityFSMState state)
    {
        CurrFSM.ChangeState((sbyte)state);
    }

    /// <summary>
    /// 外部特殊的状态切换
    /// </summary>
    public void ChangeStateBySpecial(SecurityFSMState state)
    {
        CurrFSM.ChangeStateBySpecial((sbyte)state);
    }

    /// <summary>
    /// 设置管理共享数据
    /// </summary>
    public void SetData<TData>(string key, TData value)
    {
        CurrFSM.SetData<TData>(key, value);
    }

    /// <summary>
    /// 获取管理共享数据
    /// </summary>
    public TData GetData<TData>(string key)
    {
        return CurrFSM.GetData<TData>(key);
    }


    /// <summary>
    /// 状态管理机更新
    /// </summary>
    public void OnUpdate()
    {
        m_CurrFSM.OnUpdate();
    }
}
