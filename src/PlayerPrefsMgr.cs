using UnityEngine;

public static class PlayerPrefsMgr  {
    /// <summary>
    /// 获取数据（字符串）
    /// </summary>
    public static string GetString(string key)
    {
        // No default is passed, so a missing key gets PlayerPrefs' own default, not -1.
        return PlayerPrefs.GetString(key);
    }

    /// <summary>
    /// 设置数据（字符串）
    /// </summary>
    public static void SetString(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
    }


    /// <summary>
    /// 获取数据（整数）
    /// 取失败时返回 -1
    /// </summary>
    public static int GetInt(string key,int de = -1)
    {
        // A stored -1 looks the same as a missing key when the caller leaves de at its default.
        return PlayerPrefs.GetInt(key, de);
    }

    /// <summary>
    /// 设置数据（整形）
    /// </summary>
    public static void SetInt(string key, int value)
    { 
        PlayerPrefs.SetInt(key, value);
    }

    /// <summary>
    /// 获取数据（单精度浮点数）
    /// 取失败时返回 -1.0f
    /// </summary>
    public static float GetFloat(string key)
    { 
        // A stored -1.0f looks the same as a missing key.
        return PlayerPrefs.GetFloat(key, -1.0f);
    }

    /// <summary>
    /// 设置数据（单精度浮点数）
    /// </summary>
    public static void SetFloat(string key, float value)
    {
        PlayerPrefs.SetFloat(key, value); 
    }

}
