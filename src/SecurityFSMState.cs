/// <summary>
/// 护卫队状态
/// </summary>
public enum SecurityFSMState : sbyte
{
    Idle,
    Run,
    Patrol,
    Attack,
}
