/*
 * Keeps drone controllers by int id and a list of drone objects, with helpers to add and remove
 * them.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 运输机管理
/// </summary>
public class DroneMgr : UnitySingleton<DroneMgr>
{
    public Dictionary<int, DronesController> list = new Dictionary<int, DronesController>();

    public List<GameObject> DroneList;

    GameObject prefab;

    public void DeleteDronesController(int Id)
    {
        list.Remove(Id);
    }

    public void AddDronesController(int Id, DronesController Controller)
    {
        // Removing first lets an existing id be replaced, where Add alone would throw on a
        // duplicate key.
        list.Remove(Id);
        list.Add(Id, Controller);
    }

    public void DeleteDrone(GameObject drone)
    {
        DroneList.Remove(drone);
    }
}
