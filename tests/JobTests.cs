using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each job in ../shared/jobs.md, played through scenes "Meun" and "Joystick".</summary>
public class JobTests
{
    [Fact]
    public void Job01_AClickStartsTheRun()
    {
        Game.Load(start: false);
        Game.Do("click", "wait 1.1");
        Assert.True(Game.Get<Rigidbody2D>("Player").simulated);
        foreach (string line in new[] { "anim Main Camera Enlarge true", "sound music on Intro", "anim Player IsRun true", "- Menu", "on Score" })
            Assert.True(Game.Saw(line), line);
        Assert.False(Game.Player.First);
        Assert.Equal("Health:4", Game.Get<Text>("Health").text);
        Assert.Equal(0.4f, Game.Get<Image>("HealthBar").fillAmount, 3);
        Assert.InRange(Game.Get<Image>("HealthFade").fillAmount, 0.41f, 1f);
        Game.Do("wait 1");
        Assert.Equal("HI " + (int)Game.Score.point, Game.Get<Text>("Score").text);
        Assert.InRange(Game.Score.point, 40f, 43f);
    }

    [Fact]
    public void Job02_RunJumpAndDash()
    {
        Game.Load(cacti: false);
        Game.Do("down MoveStick 0 0", "drag MoveStick 100 0", "wait 1");
        Assert.InRange(Game.At("Player").x, -1.2f, -0.8f);
        Game.Do("drag MoveStick 0 100", "wait 0.3");
        Assert.True(Game.Saw("sound jump on Player"));
        Assert.True(Game.At("Player").y > -2.5f);
        Game.Do("up MoveStick 0 0", "wait 1");
        float x = Game.At("Player").x;
        Game.Do("down DashButton 0 0", "wait 0.1");
        Assert.True(Game.Player.isDash);
        Assert.True(Game.Saw("sound dash on Player"));
        Game.Do("up DashButton 0 0", "wait 0.3");
        Assert.InRange(Game.At("Player").x - x, 2.9f, 3.4f);
    }

    [Fact]
    public void Job03_TheLiftZoneTurnsGravityUp()
    {
        Game.Load(cacti: false);
        Rigidbody2D body = Game.Get<Rigidbody2D>("Player");
        Game.Do("move RAX -6 -3", "wait 0.3");
        Assert.Equal(-1f, body.gravityScale);
        Assert.True(Game.At("Player").y > -3.4f);
        Game.Do("move RAX -6 20", "wait 0.1");
        Assert.Equal(8f, body.gravityScale);
        Game.Score.point = 1499.9f;
        Game.Do("wait 0.1");
        Assert.True(Game.Saw("anim RAX IsRax true"));
        Game.Do("wait 1");
        Assert.True(Game.Saw("anim RAX IsRax false"));
    }

    [Fact]
    public void Job04_AimAndFire()
    {
        Game.Load(cacti: false);
        Game.Do("down GunStick 0 0", "drag GunStick 0 100", "wait 0.5");
        Assert.Equal(90f, Game.Get<Transform>("Gun").eulerAngles.z, 1);
        Assert.True(Game.Get<GunLogic>("Gun").Fire.enabled);
        Assert.Equal(3, Game.Count("+ Bullet(Clone)"));
        Assert.Equal(3, Game.Count("sound fire on Gun"));
        Assert.True(Game.At("Bullet(Clone)").y > 0f);
        Game.Do("up GunStick 0 0", "wait 3");
        Assert.False(Game.Get<GunLogic>("Gun").Fire.enabled);
        Assert.Equal(3, Game.Count("- Bullet(Clone)"));
        Assert.Equal(3, Game.Count("+ Bullet(Clone)"));
    }

    [Fact]
    public void Job05_TheWorldScrollsAfterTheStart()
    {
        Game.Load(start: false);
        Game.Do("wait 1");
        Assert.False(Game.Saw("+ Cactus"));
        Assert.Equal(-8f, Game.At("Mountains").y);
        Game.Do("click", "wait 3");
        Assert.True(Game.Saw("+ Cactus"));
        Assert.True(Game.Saw("- Cactus"));
        Assert.True(Game.Saw("+ Cloud(Clone)"));
        Assert.Equal(-2.8f, Game.At("Mountains").y);
        Assert.True(Game.Get<GroundMove>("GroundFolder").GroundMoveSpeed > 15f);
        Game.Do("move GroundFolder -13.6 -4.5", "wait 0.1");
        Assert.True(Game.At("GroundFolder").x > 30f);
    }

    [Fact]
    public void Job06_HurtDeathAndContinue()
    {
        Game.Load(cacti: false);
        Game.Do("wait 0.5", "call Wither CanAttack", "wait 0.1");
        Assert.Equal(3, Game.Player.Health);
        Assert.True(Game.Saw("anim Player IsHurt true") && Game.Saw("anim Main Camera IsShake true") && Game.Saw("sound hurt on Player"));
        Game.Do("wait 0.5");
        Assert.True(Game.Saw("anim Player IsHurt false") && Game.Saw("anim Main Camera IsShake false"));
        Game.Player.Health = 1;
        Game.Do("call Wither CannotAttack", "wait 0.5", "call Wither CanAttack", "wait 0.1");
        Assert.Equal(0.05f, Time.timeScale);
        Assert.Equal(1, Game.Count("sound death on Player"));
        Game.Do("show Continue", "show CoinButton", "show ResetButton");
        Assert.Equal(3, Game.Count(" active ("));
        Game.Do("call UI ThrowCoin", "wait 0.1");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(10, Game.Player.Health);
        Assert.False(Engine.Named("Continue").activeSelf);
        Assert.Equal("已投币：1", Game.Get<Text>("Coins").text);
        Game.Do("call UI GameReset", "wait 0.1");
        Assert.True(Game.Saw("scene Meun"));
        Assert.True(Game.Player.First);
    }
}
