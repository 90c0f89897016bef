/*
 * Base component that forwards Unity's Awake, OnEnable, OnDisable and OnDestroy to overridable
 * hooks. OnInit, called from Awake, runs before the first OnOpen.
 */
using UnityEngine;

public class RoleCtrl : MonoBehaviour
{
    void Awake()
    {
        OnInit();
    }

    void OnEnable()
    {
        OnOpen();
    }

    void OnDisable()
    {
        OnClose();
    }

    void OnDestroy()
    {
        OnBeforeDestroy();
    }

    public virtual void OnInit()
    {
    }

    public virtual void OnOpen()
    {
    }

    public virtual void OnClose()
    {
    }


    protected virtual void OnBeforeDestroy()
    {
    }
}
