/*
 * Patrol guard state with private run and stop timing fields; its overrides only call the base.
 */
using UnityEngine;

public class SecurityFSMPatrol : SecurityFSMBase
{
    bool isRun = false;

    float currStopTime;
    float RunTime;


    public override void OnLeave()
    {
        base.OnLeave();
    }

    

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
