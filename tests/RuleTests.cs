/*
 * Drives scenes through Game.Do scripts of touches, key presses, waits and direct calls, then
 * checks knob positions, input flags, health, animator bools and logged events. Each test starts
 * with Game.Load, so no state carries over from one test to the next. Game.Clear empties what
 * Game.Saw checks, so later checks only see events raised after it.
 */
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>The thresholds, cooldowns and harmless mistakes that the jobs rest on.</summary>
public class RuleTests
{
    [Fact]
    public void TheMoveStickClampsAndReleasesWithADeadZoneAndAJumpThreshold()
    {
        Game.Load(cacti: false);
        Handler stick = Game.Get<Handler>("MoveStick");
        PhoneInput input = Game.Get<PhoneInput>("Input");
        // Dragging 300 to the right leaves the knob at 100, so the knob is clamped and the input
        // is full right at (1, 0).
        Game.Do("down MoveStick 0 0", "drag MoveStick 300 0", "wait 0.05");
        Assert.Equal(new Vector3(100f, 0f, 0f), Engine.Named("MoveStickKnob").transform.localPosition);
        Assert.Equal(new Vector2(1f, 0f), stick.InputImport);
        Assert.True(input.isRight);
        // With x at 5 and y at 100, neither side is set but jump is set, so a small sideways
        // offset falls inside the dead zone.
        Game.Do("drag MoveStick 5 100", "wait 0.05");
        Assert.False(input.isRight || input.isLeft);
        Assert.True(input.isjunp);
        // At y 50, jump is not set, so 50 upward stays under the jump threshold while 100 crosses
        // it.
        Game.Do("drag MoveStick -100 50", "wait 0.05");
        Assert.True(input.isLeft);
        Assert.False(input.isjunp);
        Game.Do("up MoveStick 0 0", "wait 0.05");
        Assert.Equal(Vector2.zero, stick.InputImport);
        Assert.Equal(Vector3.zero, Engine.Named("MoveStickKnob").transform.localPosition);
        Assert.False(stick.isDrag || input.isLeft);
    }

    [Fact]
    public void HurtHasAGraceSecondAndADashIsNotHurt()
    {
        Game.Load(cacti: false);
        // The two hits are 0.6 s apart, so the second lands inside the grace second.
        Game.Do("wait 0.5", "call Wither CanAttack", "wait 0.1", "call Wither CannotAttack", "wait 0.5", "call Wither CanAttack", "wait 0.1", "call Wither CannotAttack");
        Assert.Equal(3, Game.Player.Health);
        // This hit comes 1.2 s after the first one, past the grace second, and costs one health.
        Game.Do("wait 0.5", "call Wither CanAttack", "wait 0.1", "call Wither CannotAttack");
        Assert.Equal(2, Game.Player.Health);
        // The 1.1 s wait clears the grace second, so only the held dash keeps this hit from
        // counting.
        Game.Do("wait 1.1", "down DashButton 0 0", "wait 0.05", "call Wither CanAttack", "wait 0.05", "up DashButton 0 0", "call Wither CannotAttack");
        Assert.Equal(2, Game.Player.Health);
    }

    [Fact]
    public void NoJumpInTheAirNorFireWhenDeadNorShiftWithoutTheShootCommand()
    {
        Game.Load(cacti: false);
        // The upward drag is held for 0.4 s but yields one jump sound, so no jump starts in the
        // air.
        Game.Do("down MoveStick 0 0", "drag MoveStick 0 100", "wait 0.4", "up MoveStick 0 0");
        Assert.Equal(1, Game.Count("sound jump"));
        Game.Do("wait 1", "move Zhongfen -6 -3.5", "wait 0.1");
        zhongfenOnhead head = Game.Get<zhongfenOnhead>("Head");
        head.isShootCommand = false;
        Game.Clear();
        Game.Do("key Space", "wait 0.1");
        Assert.False(Game.Saw("on Head"));
        // Space only reaches Head while isShootCommand is set, and that use clears the flag.
        head.isShootCommand = true;
        Game.Do("key Space", "wait 0.1");
        Assert.True(Game.Saw("on Head"));
        Assert.False(head.isShootCommand);
        Game.Player.Health = 0;
        // With health at zero, aiming the gun stick spawns neither kind of shot.
        Game.Do("down GunStick 0 0", "drag GunStick 100 0", "wait 0.5");
        Assert.False(Game.Saw("+ Basketball") || Game.Saw("+ Bullet"));
    }

    [Fact]
    public void TheBossIsReadyAndAttacksOnlyInItsScoreBands()
    {
        Game.Load(cacti: false);
        Game.Player.Health = 1000;
        Animator wither = Game.Get<Animator>("Wither");
        // Each row is a score, expected IsReady, whether an Attack appears, and boss health. At
        // 3000 points the boss attacks only while its health is above zero.
        foreach ((float point, bool ready, bool attacks, float health) in new[] {
            (1250f, true, false, 300f), (1450f, true, true, 300f), (1800f, false, false, 300f), (2400f, false, false, 300f),
            (2810f, true, false, 300f), (3000f, true, false, 0f), (3000f, true, true, 300f) })
        {
            Game.Score.point = point;
            Game.Get<WitherStormHealth>("Wither").Health = health;
            Game.Clear();
            // The 3.2 s wait gives each row time to attack, and the Clear before it keeps Saw to
            // that row.
            Game.Do("wait 3.2");
            Assert.Equal(ready, wither.GetBool("IsReady"));
            Assert.Equal(attacks, Game.Saw("+ Attack"));
        }
    }

    [Fact]
    public void TheVariableJoystickFollowsItsType()
    {
        Game.Load("Joystick", start: false);
        VariableJoystick stick = Game.Get<VariableJoystick>("Variable");
        GameObject stickBase = Engine.Named("VariableBase");
        Game.Do("wait 0.1", "down Variable 1450 200", "drag Variable 1500 200");
        Assert.Equal(1450f, stickBase.transform.position.x);
        // In Fixed type the base stays visible and does not move to the 1450 press.
        stick.JoystickType = JoystickType.Fixed;
        Assert.True(stickBase.activeSelf);
        Game.Do("down Variable 1450 200", "drag Variable 1650 200", "up Variable 1650 200");
        Assert.Equal(1400f, stickBase.transform.position.x);
        Assert.True(stickBase.activeSelf);
        stick.JoystickType = JoystickType.Floating;
        // A 300 drag still reads as horizontal 1 in Floating type, and releasing it hides the
        // base.
        Game.Do("down Variable 1450 200", "drag Variable 1750 200");
        Assert.Equal(1450f, stickBase.transform.position.x);
        Assert.Equal(1f, stick.Horizontal);
        Game.Do("up Variable 1750 200");
        Assert.False(stickBase.activeSelf);
    }
}
