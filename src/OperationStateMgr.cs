/*
 * Holds private revenue state fields; the constructor leaves them at their defaults.
 */
using UnityEngine;

public class OperationStateMgr : Singleton<OperationStateMgr>
{
    int preIndex;
    double operationRevenue;
    double operationRevenueRequire;
    bool isUpdata;
    public OperationStateMgr()
    {
 
    }
}
