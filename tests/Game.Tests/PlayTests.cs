/*
 * Play tests for level 1 and the garage. They check map length, AI stats, host HP and power, and
 * the camera target. They press, drag and release the full-screen pad and check speed, steering
 * and camera distance, and then skill charging and firing. They also cover how each fitted weapon
 * adds to HP and power, that a finish after death is refused, and camera shake with taptic on and
 * off. The expected numbers come from the level, car and weapon tables given in the comments.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Cars, weapons, map and camera: open a level, the garage, play from the first touch to the finish or death.</summary>
public class PlayTests
{
    /// <summary>
    /// Looked up by name on each access; presses, drags and releases on it are the player's input.
    /// </summary>
    private static GameObject Pad
    {
        get { return Engine.Find("FullScreenEvent"); }
    }

    /// <summary>
    /// Cast to CarHost to reach the player car's HP, speed, steering target and weapon methods.
    /// </summary>
    private static CarHost Host(GameScene gs)
    {
        return (CarHost)gs.ccMapRoot_GameWorldMap.Host;
    }

    [Fact]
    public void OpenLevelBuildsMapCarsAndHost()
    {
        GameScene gs = World.Start();
        GameWorldMap map = gs.ccMapRoot_GameWorldMap;
        Assert.Equal("Level 1", World.Label("LevelNameLabel"));
        Assert.Equal(600f, map.Length); // map01 of L001
        Assert.Equal(3, map.AICount);
        Assert.Equal(0xC8 / 255f, RenderSettings.fogColor.g); // L001's FogColor 9CC8E6
        CarAI ai = (CarAI)map.Cars[0];
        Assert.Equal(8f, ai.HP); // AI01: HPBase 6 + HPGrowth 2 x level 1
        Assert.Equal(3f, ai.Power);
        CarHost host = Host(gs);
        // Total HP 160 is 100 for the car, 20 for each blade, 10/2 for each gun and 10 for the
        // top.
        Assert.Equal(160f, host.TotalHP);
        Assert.Same(host.transform, gs.ccFollowCamera_FollowCamera.Target);
        Assert.True(gs.ccSkillBtn.activeSelf);
        Assert.True(gs.ccTutorial1.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void GarageShowsTheCarAndGoesBack()
    {
        World.Start();
        World.Tap("CarSceneBtn");
        // Thirty frames let the garage load; the game scene is gone by then.
        World.Frames(30);
        CarScene cs = GameManager.getInstance().GetCarScene();
        Assert.NotNull(cs);
        Assert.Null(GameManager.getInstance().GetGameScene());
        Assert.Same(cs.mHost, cs.ccCarRoot_GameWorldMap.Host);
        Assert.Equal("160", World.Label("HPLabel"));
        World.Tap("BackBtn");
        Assert.NotNull(World.WaitForScene());
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TouchStartsDragSteersCameraFollows()
    {
        GameScene gs = World.Start();
        CarHost host = Host(gs);
        // The first touch starts the run: the map start is tracked, the home layer gives way to
        // the game layer, and the speed reaches 15.
        Engine.Press(Pad, new Vector2(375, 600));
        World.Seconds(1.5f);
        Assert.Equal(1, World.Tracked("ohayoo_game_scenemap"));
        Assert.False(gs.ccHomeLayer.activeSelf);
        Assert.True(gs.ccGameLayer.activeSelf);
        Assert.Equal(15f, host.mSpeed);
        // 150 px of 750 moves the target by Car_horizontal_move 5 / 5 = 1
        Engine.Drag(Pad, new Vector2(525, 600));
        World.Seconds(1);
        Assert.Equal(1f, host.targetX, 3);
        Assert.Equal(1f, host.transform.position.x, 1);
        Assert.True(TutorialHelper.GetLRState());
        Engine.Release(Pad, new Vector2(525, 600));
        World.Seconds(1.5f);
        Assert.Equal(6f, host.mSpeed, 1); // idle: mcf_idle_drive_rpm 8 / mcf_max_rpm 20
        // The camera sits at z 0 after release and pulls back to -2 while pressed, and the camera
        // rig keeps the host's z.
        Assert.Equal(0f, gs.ccMainCameraTransform.localPosition.z, 2);
        Engine.Press(Pad, new Vector2(525, 600));
        World.Seconds(1.5f);
        Assert.Equal(-2f, gs.ccMainCameraTransform.localPosition.z, 2);
        Assert.Equal(host.transform.position.z, gs.ccFollowCamera.transform.position.z, 3);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void SkillNeedsATargetThenFiresAndRecharges()
    {
        GameScene gs = World.Start();
        Engine.Press(Pad, new Vector2(375, 600));
        World.Seconds(8.2f); // the T mark at z=120 charges it; the AI car is still out of reach
        Assert.False(gs.ccSkillBtnProgress.activeSelf);
        Engine.Release(Pad, new Vector2(375, 600));
        World.Frames(1);
        // Releasing with no car in reach only shows tip @3009 and leaves the T tutorial
        // unfinished.
        Assert.Contains("[Tips] " + StringTemplate.Tem("@3009").text, World.Log);
        Assert.False(TutorialHelper.GetTState());
        // Another 2.5 seconds brings the AI car in reach, so this release fires the skill.
        Engine.Press(Pad, new Vector2(375, 600));
        World.Seconds(2.5f);
        Engine.Release(Pad, new Vector2(375, 600));
        World.Frames(1);
        Assert.Equal(1, GameManager.getInstance().KillAICountTotal); // the missile's first hit
        Assert.True(TutorialHelper.GetTState());
        Assert.True(gs.ccSkillBtnProgress.activeSelf); // drains, then recharges over ResumeTime 8 s
        Engine.Press(Pad, new Vector2(375, 600));
        World.Seconds(16);
        Assert.False(gs.ccSkillBtnProgress.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void WeaponSharesOnFitReplaceAndLevel()
    {
        GameScene gs = World.Start();
        CarHost host = Host(gs);
        // car 100/10; front+rear blade FR_1 20/10 each in full; left+right gun LR_1 10/6 at half; top T_1 10/5
        Assert.Equal(160f, host.HP);
        // Power 41 is 10 + 10 + 10 + 6/2 + 6/2 + 5. After FR_2, HP is 100 + 60 + 10 + 10 = 180 and
        // power 10 + 28 + 6 + 5 = 49. After LR_2, HP is 184 and power 51. With blades at level 2,
        // HP is 196 and power 10 + 34 + 8 + 5 = 57. With guns at level 2, HP is 199 and power 59.
        Assert.Equal(41f, host.Power);
        host.RefreshWeapon(0, 2); // FR_2: 30/14 each
        World.Frames(1);
        Assert.Equal(180f, host.HP);
        Assert.Equal(49f, host.Power);
        host.RefreshWeapon(1, 2); // LR_2: 14/8 at half
        World.Frames(1);
        Assert.Equal(184f, host.HP);
        Assert.Equal(51f, host.Power);
        Assert.Equal(184f, host.TotalHP);
        host.AddWeaponLevelFront();
        host.AddWeaponLevelRear(); // level 2: 36/17 each
        Assert.Equal(196f, host.HP);
        Assert.Equal(57f, host.Power);
        host.AddWeaponLevelLeft();
        host.AddWeaponLevelRight(); // level 2: 17/10 at half
        Assert.Equal(199f, host.HP);
        Assert.Equal(59f, host.Power);
        // The front and rear level-ups are saved as FR level 2.
        Assert.Equal(2, CarStuffsHelper.GetWeaponLevel("FR"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void DeathBeforeFinishBlocksTheFinish()
    {
        GameScene gs = World.Start();
        CarHost host = Host(gs);
        Engine.Press(Pad, new Vector2(375, 600));
        World.Seconds(1);
        // Hurting for the full HP kills the car; with no attacker passed, the failure is logged as
        // a trap.
        host.mCarBody.Hurt(host.HP, null);
        World.Seconds(2);
        Assert.True(GameManager.getInstance().IsDie);
        Assert.Contains("failtype=trap", World.Log);
        Assert.NotNull(Engine.Find("DieLayer"));
        // A finish after death is refused: no finish flag, no finish layer and no success log.
        GameManager.getInstance().GameFinish(0);
        World.Seconds(1);
        Assert.False(GameManager.getInstance().IsFinish);
        Assert.Null(Engine.Find("FinishLayer"));
        Assert.DoesNotContain("sceneresult=1", World.Log);
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// Over 30 frames, reports whether the shake transform left its origin in any one of them; the
    /// or-assign keeps true once set.
    /// </summary>
    private static bool Shakes(Transform t)
    {
        bool moved = false;
        for (int i = 0; i < 30; i++)
        {
            World.Frames(1);
            moved |= t.localPosition.sqrMagnitude > 0;
        }
        return moved;
    }

    [Fact]
    public void AHitShakesTheCameraOnlyWithTapticOn()
    {
        GameScene gs = World.Start();
        CarHost host = Host(gs);
        Transform shake = gs.ccShakeCamera_Transform;
        Engine.Press(Pad, new Vector2(375, 600));
        World.Frames(5);
        host.mCarBody.Hurt(1, null);
        Assert.True(Shakes(shake));
        World.Seconds(1);
        Assert.Equal(Vector3.zero, shake.localPosition);
        // With taptic off a hit no longer shakes the camera, but the damage still counts: two
        // 1-point hits take 160 to 158.
        GameApplication.Instance.IsTapticImpactOpened = false;
        host.mCarBody.Hurt(1, null);
        Assert.False(Shakes(shake));
        Assert.Equal(158f, host.HP);
    }
}
