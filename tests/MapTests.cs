/*
 * Checks the level-select map and its save: MainLogic at start-up, SceneLogic markers, the main
 * and level-1 tutorials, and Reset. RoleMgr.Instance and the JSON files under
 * Application.persistentDataPath carry state between parts of a test, and Engine.Clear empties the
 * scene, contacts and loaded scene name but not those. The parts after NewStart expect what was
 * saved to come back through a new MainLogic.
 */
using System.IO;
using Assets.Scripts.Logic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Saved progress, level select, the main tutorial, level 1's tutorial, reset.</summary>
public class MapTests : SceneTest
{
    /// <summary>
    /// The same file DataSave writes role data to, so a test can see whether a save happened.
    /// </summary>
    static string RoleFile => Path.Combine(Application.persistentDataPath, "roledata.json");

    /// <summary>
    /// Every marker gets radius 0.5, hidden effect objects and a change time of 0.25; tests wire
    /// main_guide_logic themselves.
    /// </summary>
    SceneLogic Marker(int id, float x, TOSelect to_select, Transform to_transform)
    {
        var marker = Add<SceneLogic>(x);
        marker.sceneid = id;
        marker.radius = 0.5f;
        marker.to_transform = to_transform;
        marker.to_select_logic = to_select;
        marker.scene_effect_unlock = Hidden();
        marker.scene_effect_finish = Hidden();
        marker.scene_change = Hidden();
        marker.change_scene_time = 0.25f;
        return marker;
    }

    [Fact]
    public void FirstStartSavesLevel11_LaterStartLoadsTheSave_SecondAwakeDoesNotInit()
    {
        Add<MainLogic>();
        // A first start is expected to unlock only level 11 and write the role file during Awake,
        // before any frame.
        Assert.Equal(new[] { 11 }, RoleMgr.Instance.roledata.unlock_unfinish_scenes);
        Assert.True(File.Exists(RoleFile));
        RoleMgr.Instance.roledata.unlock_finish_scenes.Add(12);
        // Saved by hand so the next start has a finished level 12 to load.
        DataSave.Save();

        NewStart();
        Add<MainLogic>();
        Assert.True(RoleMgr.Instance.CheckSceneFinished(12));
        Assert.Equal(new[] { 11 }, RoleMgr.Instance.roledata.unlock_unfinish_scenes);

        File.Delete(RoleFile);
        // Without a new start, a second MainLogic is expected not to repeat first-start setup, so
        // the deleted file stays gone.
        Add<MainLogic>();
        Assert.False(File.Exists(RoleFile));
    }

    [Fact]
    public void SpaceInRangeRecordsTheLevelAndLoadsIt_AfterTheChangeTime()
    {
        Add<MainLogic>();
        var player = Add<TOSelect>(-5);
        var marker = Marker(11, 0, player, player.transform);
        // A second marker out of range, to show that Space acts only on the marker the player
        // stands on.
        var other = Marker(12, 5, player, player.transform);
        Frames(1);
        // The player starts 5 away, outside the 0.5 radius.
        Assert.False(marker.scene_effect_unlock.activeSelf);

        player.transform.position = marker.transform.position;
        Frames(1);
        Assert.True(marker.scene_effect_unlock.activeSelf);
        Assert.False(marker.scene_effect_finish.activeSelf);
        Press(KeyCode.Space);
        Assert.True(player.enter_scene);
        Assert.Equal(11, player.scene_id);
        Assert.True(marker.scene_change.activeSelf);
        Assert.False(other.scene_change.activeSelf);
        // With the change time 0.25, the scene is expected to load on the fourth frame after Space
        // and not before, named Scene followed by the id.
        Frames(3);
        Assert.Null(SceneManager.loadedScene);
        Frames(1);
        Assert.Equal("Scene11", SceneManager.loadedScene);
    }

    [Fact]
    public void FinishedLevelShowsTheFinishEffect_EffectsHideOutOfRange_CastOutOfRangeDoesNothing()
    {
        Add<MainLogic>();
        // Marking 11 finished before the first frame makes the marker show its finish effect
        // instead of the unlock effect.
        RoleMgr.Instance.roledata.unlock_finish_scenes.Add(11);
        var player = Add<TOSelect>();
        var marker = Marker(11, 0, player, player.transform);
        Frames(1);
        Assert.True(marker.scene_effect_finish.activeSelf);
        Assert.False(marker.scene_effect_unlock.activeSelf);

        player.transform.position = new Vector3(5, 0, 0);
        Frames(1);
        Assert.False(marker.scene_effect_finish.activeSelf);
        // Cast out of range is expected to record nothing and show no scene change.
        marker.Cast();
        Assert.False(player.enter_scene);
        Assert.False(marker.scene_change.activeSelf);
    }

    [Fact]
    public void MainTutorialStepsThroughItsHints_EnteringByCastEndsAndSavesIt()
    {
        Add<MainLogic>();
        var player = Add<TOSelect>();
        var guide = Add<MainGuideLogic>();
        guide.left_guide = Hidden();
        guide.right_guide = Hidden();
        guide.enter_guide = Hidden();
        var enter = Add<GuideEnter>();
        enter.to_transform = player.transform;
        enter.main_guide_logic = guide;
        enter.radius = 0.5f;
        var marker = Marker(11, 0, player, player.transform);
        marker.main_guide_logic = guide;
        Frames(1);
        Assert.True(guide.left_guide.activeSelf);

        guide.EndLeftGuide();
        Frames(1);
        Assert.False(guide.left_guide.activeSelf);
        Assert.True(guide.right_guide.activeSelf);
        Assert.False(guide.enter_guide.activeSelf);
        guide.EndRightGuide();
        Frames(1);
        Assert.False(guide.right_guide.activeSelf);
        Assert.True(guide.enter_guide.activeSelf);
        // Entering by Cast is expected to end the main tutorial and hide the enter hint without
        // waiting for a frame.
        marker.Cast();
        Assert.False(guide.enter_guide.activeSelf);
        Assert.True(player.enter_scene);

        // After the restart the saved record is expected to keep the left hint hidden; the new
        // guide gets only left_guide, which is all this check reads.
        Engine.Clear();
        NewStart();
        Add<MainLogic>();
        var again = Add<MainGuideLogic>();
        again.left_guide = Hidden();
        Frames(1);
        Assert.False(again.left_guide.activeSelf);
        Assert.False(again.left_active);
    }

    /// <summary>
    /// The light hint's trigger sits at x 5 and the cast hint's at x 10, each with radius 0.5, so
    /// moving the player there shows each hint in turn.
    /// </summary>
    Level1GuideLogic Level1Guide(Transform player)
    {
        var guide = Add<Level1GuideLogic>();
        guide.light_guide = Hidden();
        guide.light_guide2 = Hidden();
        guide.cast_guide = Hidden();
        var light = Add<LightGuide>(5);
        light.to_transform = player;
        light.level_guide_logic = guide;
        light.radius = 0.5f;
        var cast = Add<CastGuide>(10);
        cast.to_transform = player;
        cast.level_guide_logic = guide;
        cast.radius = 0.5f;
        return guide;
    }

    [Fact]
    public void Level1TutorialShowsHintsInTheirRadii_EndCastGuideSavesIt_FinishedShowsNothing()
    {
        Add<MainLogic>();
        var player = Add<TO>();
        var guide = Level1Guide(player.transform);
        Frames(1);
        Assert.True(guide.light_guide.activeSelf);
        Assert.False(guide.light_guide2.activeSelf);
        player.transform.position = new Vector3(5, 0, 0);
        Frames(1);
        Assert.True(guide.light_guide2.activeSelf);
        Assert.False(guide.cast_guide.activeSelf);
        player.transform.position = new Vector3(10, 0, 0);
        Frames(1);
        Assert.True(guide.cast_guide.activeSelf);
        // EndCastGuide is expected to hide the hint at once, with no frame in between.
        guide.EndCastGuide();
        Assert.False(guide.cast_guide.activeSelf);

        Engine.Clear();
        NewStart();
        Add<MainLogic>();
        player = Add<TO>(5);
        guide = Level1Guide(player.transform);
        // Shown by hand, so the first frame must hide it for the finished tutorial.
        guide.light_guide.SetActive(true);
        Frames(1);
        Assert.False(guide.light_guide.activeSelf);
        Assert.False(guide.light_guide2.activeSelf);
    }

    [Fact]
    public void ResetPutsProgressBackToLevel11_KeepsTutorialRecords_CastHidesThePromptUntilThePlayerLeaves()
    {
        Add<MainLogic>();
        // Progress beyond the default, plus a finished main tutorial, for the reset to clear or
        // keep.
        RoleMgr.Instance.roledata.unlock_unfinish_scenes.Add(13);
        RoleMgr.Instance.roledata.unlock_finish_scenes.Add(12);
        RoleMgr.Instance.FinishMainGuide();
        var player = Add<TOSelect>();
        var reset = Add<Reset>();
        reset.to_transform = player.transform;
        reset.dialog_object = Hidden();
        reset.reset_button = Hidden();
        reset.effect = Hidden();
        reset.effect.AddComponent<ParticleSystem>();
        Frames(1);
        Assert.True(reset.dialog_object.activeSelf);
        Assert.True(reset.reset_button.activeSelf);
        Press(KeyCode.Space);
        // After the reset and a restart, progress is expected back to only level 11 while the main
        // tutorial stays finished.
        NewStart();
        Add<MainLogic>();
        Assert.Equal(new[] { 11 }, RoleMgr.Instance.roledata.unlock_unfinish_scenes);
        Assert.Empty(RoleMgr.Instance.roledata.unlock_finish_scenes);
        Assert.False(RoleMgr.Instance.IsMainGuideActive());

        RoleMgr.Instance.roledata.unlock_finish_scenes.Add(12);
        // Cast directly is expected to clear finished levels at once and start the effect's
        // ParticleSystem.
        reset.Cast();
        Assert.Empty(RoleMgr.Instance.roledata.unlock_finish_scenes);
        Assert.True(reset.effect.GetComponent<ParticleSystem>().isPlaying);
        Frames(1);
        Assert.False(reset.dialog_object.activeSelf);
        // Leaving the reset point and coming back is expected to show the dialog again.
        player.transform.position = new Vector3(5, 0, 0);
        Frames(1);
        player.transform.position = reset.transform.position;
        Frames(1);
        Assert.True(reset.dialog_object.activeSelf);
    }
}
