/*
 * Common base for guard states on FSMState<SecurityFSMManager>. Each override only calls the base,
 * and it gives subclasses an Animation field.
 */
using UnityEngine;
using PRIBEVAN;

public class SecurityFSMBase : FSMState<SecurityFSMManager>
{
    protected Animation CurrRoleAnim;

    public override void OnEnter()
    {
        base.OnEnter();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
    }

    public override void OnLeave()
    {
        base.OnLeave();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
