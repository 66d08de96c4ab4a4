/*
 * Drives one mechanism component per test through the SceneTest helpers. Each test builds
 * GameObjects at chosen points, wires the component's public fields, advances the engine with
 * simulated frames or key presses, and then checks positions, rotations, active flags or counters.
 * Objects from Hidden start inactive, so asserting one is active shows the component switched it
 * on. Frame counts and delta times are picked so that timed behaviour lands on exact numbers.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Maze, transporter, door, home, flash, incline, about, fail, leave, move, click pass-through.</summary>
public class MechanismTests : SceneTest
{
    /// <summary>
    /// Builds a point on the z = 0 plane, where Make places every object, so Vector3 equality
    /// against positions holds.
    /// </summary>
    static Vector3 At(float x, float y) => new Vector3(x, y, 0);

    [Fact]
    public void MazeTurnsByArrowKeysInRange_AndWhileItsButtonsAreHeld()
    {
        // The player starts five units from the maze logic at the origin, out of range, so the
        // first LeftArrow frame must leave the canvas hidden and the maze unrotated.
        var player = Make(5);
        var logic = Add<MazeLogic>();
        logic.to_transform = player.transform;
        logic.maze = Make().transform;
        logic.angle = 90;
        logic.effect = Hidden();
        logic.canvas = Hidden();
        Engine.Frame(0.1f, new[] { KeyCode.LeftArrow });
        Assert.False(logic.canvas.activeSelf);
        Assert.Equal(0, logic.maze.eulerAngles.z);

        // Putting the player on the logic object's position brings it into range.
        player.transform.position = logic.transform.position;
        Engine.Frame(0.1f, null, new[] { KeyCode.LeftArrow });
        Assert.True(logic.effect.activeSelf);
        Assert.True(logic.canvas.activeSelf);
        // A 0.1 second frame at 90 degrees per second turns the maze by 90 * 0.1 = 9 degrees.
        Assert.Equal(9, logic.maze.eulerAngles.z, 3);
        // One RightArrow frame turns it back by 9 degrees, to 0.
        Engine.Frame(0.1f, new[] { KeyCode.RightArrow });
        Assert.Equal(0, logic.maze.eulerAngles.z, 3);

        var left = Add<MazeLeft>();
        left.maze_logic = logic;
        left.OnPointerDown(new PointerEventData());
        // Holding the left button for two frames gives 0 + 2 * 9 = 18.
        Frames(2);
        Assert.Equal(18, logic.maze.eulerAngles.z, 3);
        left.OnPointerUp(new PointerEventData());
        var right = Add<MazeRight>();
        right.maze_logic = logic;
        right.OnPointerDown(new PointerEventData());
        Frames(1);
        right.OnPointerUp(new PointerEventData());
        // The right button is already released, so this frame must not turn the maze, and 18 - 9 =
        // 9 remains.
        Frames(1);
        Assert.Equal(9, logic.maze.eulerAngles.z, 3);
    }

    [Fact]
    public void TransporterShowsInRange_MovesItsParent_SendsThePlayerToTheGoal()
    {
        // Player and transporter both sit at the origin, so the first frame finds the player in
        // range.
        var player = Make();
        var parent = Make();
        var trans = Add<Trans>();
        trans.transform.parent = parent.transform;
        trans.distance = 2;
        trans.to_transform = player.transform;
        trans.effect = Hidden();
        trans.canvas = Hidden();
        trans.goal_transform = Make(10, 3).transform;
        Frames(1);
        Assert.True(trans.effect.activeSelf);
        Assert.True(trans.canvas.activeSelf);

        // Right moves the parent by distance 2, and the child follows because it is parented.
        trans.Right();
        Assert.Equal(At(2, 0), parent.transform.position);
        Assert.Equal(At(2, 0), trans.transform.position);
        trans.Left();
        // Two steps left from x = 2 give 2 - 2 - 2 = -2.
        trans.Left();
        Assert.Equal(At(-2, 0), trans.transform.position);
        trans.Move();
        Assert.Equal(At(10, 3), player.transform.position);
        // The player is now at the goal (10, 3), far from the transporter, so the canvas hides
        // again.
        Frames(1);
        Assert.False(trans.canvas.activeSelf);
    }

    [Fact]
    public void DoorShowsInRange_KOrCastSendsThePlayer()
    {
        var player = Make();
        var door = Add<Door>();
        // The door's position field is the destination, not where the door object stands; the door
        // itself stays at the origin.
        door.position = At(7, 1);
        door.to_transform = player.transform;
        door.button = Hidden();
        door.effect = Hidden();
        Frames(1);
        Assert.True(door.button.activeSelf);
        Press(KeyCode.K);
        Assert.Equal(At(7, 1), player.transform.position);
        // After the jump to (7, 1) the player is away from the door, so the effect turns off.
        Frames(1);
        Assert.False(door.effect.activeSelf);

        player.transform.position = At(0, 0);
        // Cast sends the player without a key press.
        door.Cast();
        Assert.Equal(At(7, 1), player.transform.position);
    }

    [Fact]
    public void HomeSpacePutsPlayerAndCameraAtTheirPositions()
    {
        // Five units away lies outside the radius of 1, so Space must do nothing.
        var player = Make(5);
        var camera = Make();
        var home = Add<Home>();
        home.radius = 1;
        home.to_transform = player.transform;
        home.position = At(-4, 2);
        home.camera_transform = camera.transform;
        home.camera_position = new Vector3(-4, 2, -10);
        home.home_effect = Hidden();
        Press(KeyCode.Space);
        Assert.False(home.home_effect.activeSelf);
        Assert.Equal(At(5, 0), player.transform.position);

        // At 0.5 units the player is inside the radius.
        player.transform.position = At(0.5f, 0);
        Press(KeyCode.Space);
        Assert.True(home.home_effect.activeSelf);
        Assert.Equal(At(-4, 2), player.transform.position);
        Assert.Equal(new Vector3(-4, 2, -10), camera.transform.position);
    }

    [Fact]
    public void FlashButtonDropsAMarkerThenBringsThePlayerBack_FlashShowsOnce()
    {
        var player = Make(1, 2);
        var button = Add<FlashButton>();
        button.prefab_flash = Make(100, 100, "Marker");
        button.to_transform = player.transform;
        button.Cast();
        player.transform.position = At(6, 0);
        button.Cast();
        Assert.Equal(At(1, 2), player.transform.position);
        // The prefab itself is tagged Marker, so this count of one includes it: after the two
        // casts no further Marker-tagged object remains.
        Assert.Single(GameObject.FindGameObjectsWithTag("Marker"));

        // The Flash object sits on the player's position.
        var flash = Add<Flash>(1, 2);
        flash.to_transform = player.transform;
        flash.flash_object = Hidden();
        Frames(1);
        Assert.True(flash.flash_object.activeSelf);
        // Unity's bool conversion on an Object is false once it is destroyed, so the flash removes
        // itself after showing.
        Assert.False(flash);
    }

    [Fact]
    public void InclineSendsThePlayerByTheSideItCameFrom()
    {
        // Starting at x = -1 gives the incline a left-side approach; crossing its origin sends the
        // player to right_position.
        var player = Make(-1);
        var incline = Add<BlockIncline>();
        incline.left_position = At(-5, 1);
        incline.right_position = At(5, 1);
        incline.to_transform = player.transform;
        Frames(1);
        player.transform.position = At(0, 0);
        Frames(1);
        Assert.Equal(At(5, 1), player.transform.position);

        // From (5, 1) the approach is from the right, so the next crossing sends the player to
        // left_position.
        Frames(1);
        player.transform.position = At(0, 0);
        Frames(1);
        Assert.Equal(At(-5, 1), player.transform.position);
    }

    [Fact]
    public void AboutDialogShowsInRangeOnly()
    {
        var player = Make();
        var about = Add<AboutGame>();
        about.to_transform = player.transform;
        about.dialog_object = Hidden();
        Frames(1);
        Assert.True(about.dialog_object.activeSelf);
        // One unit away is already out of range.
        player.transform.position = At(1, 0);
        Frames(1);
        Assert.False(about.dialog_object.activeSelf);
    }

    [Fact]
    public void FailingLoadsMainAfterTheDelay()
    {
        Add<FailLogic>().delay = 0.25f;
        // Three 0.1 second frames must not load Main yet and the fourth must, so a change to the
        // Frames default delta shifts this boundary.
        Frames(3);
        Assert.Null(SceneManager.loadedScene);
        Frames(1);
        Assert.Equal("Main", SceneManager.loadedScene);
    }

    [Fact]
    public void LeavingZoomsTheCameraToThePlayer_ThenFadesAndShrinksThePlayer()
    {
        var player = Make(2);
        var camera = Make();
        camera.transform.position = new Vector3(0, 0, -10);
        var lens = camera.AddComponent<Camera>();
        var effect = Add<LeaveSceneEffect>();
        effect.time_camera = 1;
        effect.life_time = 1;
        effect.main_camera = camera;
        effect.to_transform = player.transform;
        effect.to_sprie_renderer = player.AddComponent<SpriteRenderer>();
        // Two 0.5 second frames equal time_camera: the zoom has finished, the camera x matches the
        // player and z stays at -10, while the alpha shows the fade has not started.
        Frames(2, 0.5f);
        Assert.Equal(4, lens.orthographicSize);
        Assert.Equal(new Vector3(2, 0, -10), camera.transform.position);
        Assert.Equal(1, effect.to_sprie_renderer.color.a);

        Frames(3, 0.5f);
        Assert.Equal(0, effect.to_sprie_renderer.color.a);
        Assert.Equal(new Vector3(0.5f, 0.5f, 0.5f), player.transform.localScale);
    }

    [Fact]
    public void MoveEffectReachesItsPositionAfterTimeThenStops()
    {
        var move = Add<MoveEffect>();
        move.time = 1;
        move.position = At(4, 2);
        // Two 0.25 second frames are half of time 1, so x is halfway to 4.
        Frames(2, 0.25f);
        Assert.Equal(2, move.transform.position.x, 3);
        // The extra frames pass 1.25 seconds in total; the position must stay at (4, 2) without
        // overshooting.
        Frames(3, 0.25f);
        Assert.Equal(4, move.transform.position.x, 3);
        Assert.Equal(2, move.transform.position.y, 3);
    }

    /// <summary>
    /// Counts clicks so the test can see whether a click reached the target.
    /// </summary>
    class Clicked : Component, IPointerClickHandler
    {
        public int count;
        public void OnPointerClick(PointerEventData eventData) => count++;
    }

    [Fact]
    public void ClickPassesThroughToTargetOnlyWhenItIsUnderThePointer()
    {
        var permeate = Box(0, 0).AddComponent<EventPermeate>();
        var target = Box(0.2f, 0).AddComponent<Clicked>();
        permeate.target = target.gameObject;
        // (0.1, 0) lies inside both boxes as Box lays them out.
        var click = new PointerEventData { position = new Vector2(0.1f, 0) };
        ExecuteEvents.Execute(permeate.gameObject, click, ExecuteEvents.pointerClickHandler);
        Assert.Equal(1, target.count);

        // With the target at (5, 0) it is no longer under the pointer, so the count must stay at
        // 1.
        target.transform.position = At(5, 0);
        ExecuteEvents.Execute(permeate.gameObject, click, ExecuteEvents.pointerClickHandler);
        Assert.Equal(1, target.count);
    }
}
