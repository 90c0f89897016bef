/*
 * Attack guard state with target and timing fields; its only override calls the base.
 */
using UnityEngine;

public class SecurityFSMAttack : SecurityFSMBase
{
    BossAi target;

    bool Go = false;
    float AttackWait;
    float AttackOverTime;
    bool AttackOver = false;

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
