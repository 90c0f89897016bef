using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is shared state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene and a fresh persistentDataPath.</summary>
public abstract class SceneTest
{
    protected readonly string persistentPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));

    static SceneTest()
    {
        // Every test points the game's ServerURL at this machine.
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://127.0.0.1");
    }

    protected SceneTest()
    {
        PlayerLoop.Clear();
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", persistentPath);
    }

    protected static T Add<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>Runs frames until the condition holds, for at most five seconds.</summary>
    protected static void RunUntil(Func<bool> condition)
    {
        for (int i = 0; i < 50 && !condition(); i++)
        {
            PlayerLoop.Run(0.1f);
        }
    }
}
