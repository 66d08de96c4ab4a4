using System;
using System.IO;
using System.Reflection;
using Assets.Scripts.Logic;
using UnityEngine;
using Xunit;

// The game and the engine stand-in keep state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene, its own save folder and a fresh RoleMgr.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Clear();
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "puzzle-tests", Guid.NewGuid().ToString());
        NewStart();
    }

    /// <summary>A new start of the program: RoleMgr's instance is made again.</summary>
    protected static void NewStart()
    {
        typeof(RoleMgr).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    protected static GameObject Make(float x = 0, float y = 0, string tag = "Untagged")
    {
        var obj = new GameObject { tag = tag };
        obj.transform.position = new Vector3(x, y, 0);
        return obj;
    }

    protected static T Add<T>(float x = 0, float y = 0, string tag = "Untagged") where T : Component, new()
    {
        return Make(x, y, tag).AddComponent<T>();
    }

    /// <summary>An object with a BoxCollider2D, as blocks, stones and triggers are laid out.</summary>
    protected static GameObject Box(float x, float y, string tag = "Untagged", bool trigger = false)
    {
        var obj = Make(x, y, tag);
        obj.AddComponent<BoxCollider2D>().isTrigger = trigger;
        return obj;
    }

    protected static GameObject Hidden()
    {
        var obj = new GameObject();
        obj.SetActive(false);
        return obj;
    }

    protected static void Frames(int count, float deltaTime = 0.1f)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame(deltaTime);
    }

    protected static void Press(KeyCode key) => Engine.Frame(0.1f, new[] { key });
}
