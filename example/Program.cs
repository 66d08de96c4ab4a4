// The start: does the engine's part for the game's first scene, "Main", through the engine
// stand-in in stubs/UnityEngine: makes the scene's objects, sets their fields as the scene would
// and runs frames.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program
{
    static void Main()
    {
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "puzzle-game-save");
        // Read before MainLogic is added below: AddComponent runs Awake at once, and the map tests
        // expect a first MainLogic to write this file.
        bool first_start = !File.Exists(Path.Combine(Application.persistentDataPath, "roledata.json"));

        // Added first, so its Awake has run before any marker or guide is made.
        new GameObject().AddComponent<MainLogic>();
        var player = new GameObject();
        // Three units left of the marker, which stays at the origin, so the player starts outside
        // its radius of 0.5.
        player.transform.position = new Vector3(-3, 0, 0);
        var to_select = player.AddComponent<TOSelect>();

        var guide = new GameObject().AddComponent<MainGuideLogic>();
        // Hint and effect objects start inactive; the scripts under test are what show them.
        guide.left_guide = Hidden();
        guide.right_guide = Hidden();
        guide.enter_guide = Hidden();

        var marker = new GameObject().AddComponent<SceneLogic>();
        marker.sceneid = 11;
        marker.radius = 0.5f;
        marker.to_transform = player.transform;
        marker.to_select_logic = to_select;
        marker.scene_effect_unlock = Hidden();
        marker.scene_effect_finish = Hidden();
        marker.scene_change = Hidden();
        marker.change_scene_time = 1;
        marker.main_guide_logic = guide;

        var enter = new GameObject().AddComponent<GuideEnter>();
        enter.to_transform = player.transform;
        enter.main_guide_logic = guide;
        enter.radius = 0.5f;

        Console.WriteLine(first_start ? "First start: no save yet, level 11 unlocked." : "Later start: saved progress loaded.");
        Engine.Frame(0.1f);
        Print("Scene started", guide, marker);
        guide.EndLeftGuide();
        Engine.Frame(0.1f);
        Print("Left hint ended", guide, marker);
        guide.EndRightGuide();
        Engine.Frame(0.1f);
        Print("Right hint ended", guide, marker);
        // The marker never moved from the origin, so this puts the player at distance 0, inside
        // the radius.
        player.transform.position = marker.transform.position;
        Engine.Frame(0.1f);
        Print("Player at level 11's marker", guide, marker);
        // Space counts as pressed for this one frame only; the next Frame call rebuilds
        // Input.pressed empty.
        Engine.Frame(0.1f, new[] { KeyCode.Space });
        Print("Space pressed", guide, marker);
        // Runs frames until LoadScene has recorded a name; there is no frame limit, so the loop
        // ends only once a scene is loaded.
        while (SceneManager.loadedScene == null)
            Engine.Frame(0.1f);
        Console.WriteLine("Loaded scene: " + SceneManager.loadedScene);
        Console.WriteLine("Progress saved in: " + Application.persistentDataPath);
    }

    /// <summary>
    /// The object is still in Engine's scene list, but inactive, so its scripts and box take no
    /// part in frames until something activates it.
    /// </summary>
    static GameObject Hidden()
    {
        var obj = new GameObject();
        obj.SetActive(false);
        return obj;
    }

    static void Print(string step, MainGuideLogic guide, SceneLogic marker)
    {
        Console.WriteLine($"{step}: left hint {Shown(guide.left_guide)}, right hint {Shown(guide.right_guide)}, " +
            $"enter hint {Shown(guide.enter_guide)}, unlock effect {Shown(marker.scene_effect_unlock)}, " +
            $"finish effect {Shown(marker.scene_effect_finish)}, scene change {Shown(marker.scene_change)}");
    }

    /// <summary>
    /// Reports the object's own flag only; the stub tracks no activity inherited from a parent.
    /// </summary>
    static string Shown(GameObject obj) => obj.activeSelf ? "shown" : "hidden";
}
