/*
 * Ins holds the most recently awakened instance; StartOpenBox activates the box object wired into
 * it.
 */
using UnityEngine;

/// <summary>
/// 科研仓库
/// </summary>
public class ResearchCtrl : MonoBehaviour
{
    public static ResearchCtrl Ins;

    public GameObject box;

    void Awake()
    {
        Ins = this;
    }

    public void StartOpenBox()
    {
        box.SetActive(true);
    }
}
