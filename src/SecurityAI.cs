/*
 * Holds a settable reference to a SecurityCtrl.
 */
using UnityEngine;


public class SecurityAI
{
    public SecurityCtrl CurrRoleCtrl { get; set; }
}
