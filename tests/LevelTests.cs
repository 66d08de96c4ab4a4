/*
 * Builds small level scenes with SceneTest's helpers and asserts how the level scripts react.
 * Objects sit at spread-out x positions so each stone or check meets only the target meant for it,
 * and Engine delivers contacts inside a frame, so setups run frames before asserting. A destroyed
 * object converts to false in the stub, which lets Assert.True and Assert.False tell whether a
 * stone or pickup was used up.
 */
using UnityEngine;
using Xunit;

/// <summary>Light stones, block checks, piston, mirror world, light pickup, gravity.</summary>
public class LevelTests : SceneTest
{
    static BlockLogic Block(float x, BLOCKTYPE type)
    {
        var block = Box(x, 0, "Block").AddComponent<BlockLogic>();
        block.sprie_renderer = block.gameObject.AddComponent<SpriteRenderer>();
        block.blocktype = type;
        return block;
    }

    /// <summary>
    /// alist holds two hidden objects, so activeSelf shows how many entries a piston has revealed;
    /// need_lightstone sets how many it wants.
    /// </summary>
    static Piston NewPiston(float x, int need, bool trigger)
    {
        var piston = Box(x, 0, "Piston", trigger).AddComponent<Piston>();
        piston.alist = new[] { Hidden(), Hidden() };
        piston.need_lightstone = need;
        return piston;
    }

    static GameObject Stone<T>(float x) where T : Component, new()
    {
        var stone = Box(x, 0);
        stone.AddComponent<T>();
        return stone;
    }

    [Fact]
    public void LightStoneWhitensBlackBlocks_CountsOnThePlayer_FeedsMillsAndPistonsThatNeedIt()
    {
        // Targets sit 10 apart and each stone shares its target's x, so with 1 by 1 boxes every
        // stone touches only its own target and one frame delivers all seven contacts.
        var black = Block(0, BLOCKTYPE.BLACK);
        var white = Block(10, BLOCKTYPE.WHITE);
        var player = Box(20, 0, "Player").AddComponent<TO>();
        var mill = Box(30, 0, "WindMill").AddComponent<Mill>();
        mill.need_lightstone_num = 1;
        var full_mill = Box(40, 0, "WindMill").AddComponent<Mill>();
        var piston = NewPiston(50, 1, true);
        var full_piston = NewPiston(60, 0, true);
        var on_black = Stone<LightStone>(0);
        var on_white = Stone<LightStone>(10);
        var on_player = Stone<LightStone>(20);
        var on_mill = Stone<LightStone>(30);
        var on_full_mill = Stone<LightStone>(40);
        var on_piston = Stone<LightStone>(50);
        var on_full_piston = Stone<LightStone>(60);
        Frames(1);

        Assert.Equal(BLOCKTYPE.WHITE, black.blocktype);
        Assert.Equal(240 / 255f, black.sprie_renderer.color.r);
        // False here means Object.Destroy has run on the stone, since the stub's bool conversion
        // checks that flag.
        Assert.False(on_black);
        Assert.Equal(BLOCKTYPE.WHITE, white.blocktype);
        Assert.True(on_white);
        Assert.Equal(1, player.light_stone);
        Assert.False(on_player);
        Assert.Equal(0, mill.need_lightstone_num);
        Assert.False(on_mill);
        // A mill already at 0 and a piston needing 0 take nothing, so their stones are expected to
        // survive.
        Assert.True(on_full_mill);
        Assert.True(piston.alist[0].activeSelf);
        Assert.False(on_piston);
        Assert.False(full_piston.alist[0].activeSelf);
        Assert.True(on_full_piston);
    }

    [Fact]
    public void DarkStoneBlackensWhiteBlocks_DiesOnDarkTO_CastsAPiston()
    {
        var white = Block(0, BLOCKTYPE.WHITE);
        Block(10, BLOCKTYPE.BLACK);
        Box(20, 0, "DarkTO");
        // The piston's box is not a trigger here, so unless the stone's box is one, Engine
        // delivers this contact as OnCollisionEnter2D.
        var piston = NewPiston(30, 1, false);
        var on_white = Stone<DarkLightStone>(0);
        var on_black = Stone<DarkLightStone>(10);
        var on_dark_to = Stone<DarkLightStone>(20);
        var on_piston = Stone<DarkLightStone>(30);
        Frames(1);

        Assert.Equal(BLOCKTYPE.BLACK, white.blocktype);
        Assert.Equal(20 / 255f, white.sprie_renderer.color.r);
        Assert.False(on_white);
        Assert.True(on_black);
        Assert.False(on_dark_to);
        Assert.True(piston.alist[0].activeSelf);
        Assert.False(on_piston);
    }

    [Fact]
    public void BlockChecksTellBlackWhiteAndNoBlock()
    {
        Block(0, BLOCKTYPE.BLACK);
        Block(10, BLOCKTYPE.WHITE);
        // At x 0.3 the check is off the black block's centre but still over it; x 10 puts it on
        // the white block and x 5 between the two.
        var check = Add<BlockCheck>(0.3f);
        Assert.True(check.CheckIsBlocked());
        Assert.True(check.CheckOnBlackBlock());
        Assert.False(check.CheckDangling());

        check.transform.position = new Vector3(10, 0, 0);
        Assert.True(check.CheckIsBlocked());
        Assert.False(check.CheckOnBlackBlock());
        Assert.False(check.CheckDangling());

        check.transform.position = new Vector3(5, 0, 0);
        Assert.False(check.CheckIsBlocked());
        Assert.False(check.CheckOnBlackBlock());
        Assert.True(check.CheckDangling());
    }

    [Fact]
    public void PistonShowsTheNextEntryPerCast_UntilItHasAllItNeeds()
    {
        var piston = NewPiston(0, 2, true);
        piston.Cast();
        Assert.True(piston.alist[0].activeSelf);
        Assert.False(piston.alist[1].activeSelf);
        piston.Cast();
        // A third cast beyond need_lightstone of 2 is expected to leave cur_stone at 2, so the
        // two-entry alist is never overrun.
        piston.Cast();
        Assert.True(piston.alist[1].activeSelf);
        Assert.Equal(2, piston.cur_stone);
    }

    [Fact]
    public void DarkFigureShowsInTheMirror_MirrorsThePlayer_CastsStonesAtTheMirroredX()
    {
        var player = Box(20, 0, "Player").AddComponent<TO>();
        var renderer = player.gameObject.AddComponent<SpriteRenderer>();
        renderer.flipX = true;
        var mirror = Box(0, 0, "Untagged", true).AddComponent<Mirror>();
        // A trigger box 10 wide centred on 0 covers x from -5 to 5; the player at 20 is outside
        // it.
        mirror.gameObject.GetComponent<BoxCollider2D>().size = new Vector2(10, 10);
        mirror.to_logic = player;
        mirror.dark_to = Hidden();
        var dark = mirror.dark_to.AddComponent<DarkTO>();
        dark.to_transform = player.transform;
        dark.to_renderer = renderer;
        dark.dark_to_renderer = mirror.dark_to.AddComponent<SpriteRenderer>();
        dark.light_stone_prefab = Make(100, 100);
        Frames(1);
        Assert.False(mirror.dark_to.activeSelf);

        player.transform.position = new Vector3(3, 1, 0);
        Frames(2);
        Assert.True(mirror.dark_to.activeSelf);
        // The player at (3, 1) is expected to show its dark figure at (-3, 1): x mirrored about
        // the mirror at 0, y kept.
        Assert.Equal(-3, dark.transform.position.x);
        Assert.Equal(1, dark.transform.position.y);
        Assert.True(dark.dark_to_renderer.flipX);
        dark.CastLightStone(new Vector3(2, 0, 0));
        // Assert.Single with a predicate demands exactly one Untagged object at x -2, the mirror
        // of the cast point's x 2.
        Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), o => o.transform.position.x == -2);

        player.transform.position = new Vector3(20, 0, 0);
        Frames(1);
        Assert.False(mirror.dark_to.activeSelf);
    }

    [Fact]
    public void LightPickupGivesFiveStonesOnce()
    {
        var player = Add<TO>(5);
        var light = Add<TLight>();
        light.to_transform = player.transform;
        light.to_logic = player;
        light.light_effect = Hidden();
        Frames(1);
        Assert.Equal(0, player.light_stone);

        player.transform.position = light.transform.position;
        Frames(2);
        Assert.Equal(5, player.light_stone);
        Assert.True(light.light_effect.activeSelf);
        // False here means the light was destroyed, so it is expected to be spent after one
        // pickup.
        Assert.False(light);
    }

    [Fact]
    public void GravityFlipsEachPeriod_EffectShowsForTheFirstHalf()
    {
        var player = Make(0, 0, "Player");
        var player_body = player.AddComponent<Rigidbody2D>();
        var item = Make(0, 0, "Item").AddComponent<Rigidbody2D>();
        var watch = Add<GravityWatch>();
        watch.time = 1;
        watch.effect = Hidden();
        Frames(1, 0.5f);
        Assert.Equal(1, player_body.gravityScale);

        // With time 1, gravity is expected to stay 1 after the first call and be -1 after the
        // second, on both the Player and the Item bodies.
        Frames(1, 0.5f);
        Assert.Equal(-1, player_body.gravityScale);
        Assert.Equal(-1, item.gravityScale);
        Assert.Equal(new Vector3(0, 180, 180), player.transform.eulerAngles);
        Assert.True(watch.effect.activeSelf);
        var late_item = Make(0, 0, "Item").AddComponent<Rigidbody2D>();
        Frames(1, 0.25f);
        Assert.True(watch.effect.activeSelf);
        Assert.Equal(-1, late_item.gravityScale);
        // The effect is still shown after a further 0.25 but hidden after another, so it covers
        // the first half of the period.
        Frames(1, 0.25f);
        Assert.False(watch.effect.activeSelf);

        Frames(1, 0.5f);
        Assert.Equal(1, player_body.gravityScale);
        Assert.Equal(1, item.gravityScale);
        // Two flips give back (0, 0, 0); if the turn goes through Transform.Rotate, 180 + 180 =
        // 360 wraps to 0.
        Assert.Equal(new Vector3(0, 0, 0), player.transform.eulerAngles);
        Assert.True(watch.effect.activeSelf);
    }
}
