/*
 * Singleton that stores a string under a key in Unity PlayerPrefs.
 */
using UnityEngine;

public class GameData : UnitySingleton<GameData>
{
    public override void Awake()
    {
        base.Awake();
    }

    public void saveData(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
    }
}
