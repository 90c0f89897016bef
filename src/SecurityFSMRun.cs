/*
 * Run guard state; its update, leave and destroy overrides only call the base.
 */
using UnityEngine;

public class SecurityFSMRun : SecurityFSMBase
{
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
