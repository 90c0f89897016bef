/*
 * Singleton that only declares private state: two flags, a timer and a camera.
 */
using UnityEngine;

//只有一个 ExpressionMgr 所以我们将其设置为 Singleton（单例类）
public class ExpressionMgr : UnitySingleton<ExpressionMgr>
{
    bool isCanShow = false;
    bool isGo = false;
    float CurrTime;

    Camera MainCamera;
}
