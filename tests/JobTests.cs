/*
 * Plays whole scenes through the Game helper: each test loads a scene and feeds commands to
 * Program.Command. It sets public fields such as Score.point or Health to jump to a stage, then
 * waits so timed behaviour runs. Checks read the lines printed into Game.Output, through Saw for
 * presence and Count for repeats. Game.Load by default clicks, waits 0.6 seconds and clears the
 * output, so only lines printed after the start are counted. Tests never run in parallel, since
 * they share the engine's static objects, output and single seeded random generator.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each thing the game offers a player, played through scenes "Meun" and "Joystick".</summary>
public class JobTests
{
    [Fact]
    public void SpaceOrAClickStartsTheRun()
    {
        Game.Load(start: false);
        Game.Do("key Space", "wait 1.1");
        Assert.True(Game.Get<Rigidbody2D>("Player").simulated);
        foreach (string line in new[] { "anim Main Camera Enlarge true", "sound music on Intro", "anim Player IsRun true", "- Menu", "on Score" })
            Assert.True(Game.Saw(line), line);
        Assert.False(Game.Player.First);
        // Health 4 is expected with a bar fill of 0.4, that is health out of 10, the value
        // ThrowCoin restores later. The fade image must still sit between 0.41 and 1, above the
        // bar.
        Assert.Equal("Health:4", Game.Get<Text>("Health").text);
        Assert.Equal(0.4f, Game.Get<Image>("HealthBar").fillAmount, 3);
        Assert.InRange(Game.Get<Image>("HealthFade").fillAmount, 0.41f, 1f);
        Game.Do("wait 1");
        // The text shows the whole part of point after "HI ", so 41.7 reads HI 41.
        Assert.Equal("HI " + (int)Game.Score.point, Game.Get<Text>("Score").text);
        Assert.InRange(Game.Score.point, 40f, 43f);
    }

    [Fact]
    public void RunJumpAndDash()
    {
        Game.Load(cacti: false);
        // A drag of 100 to the right is a full push, and one second of it is expected to bring the
        // player near x = -1.
        Game.Do("down MoveStick 0 0", "drag MoveStick 100 0", "wait 1");
        Assert.InRange(Game.At("Player").x, -1.2f, -0.8f);
        Game.Do("drag MoveStick 0 100", "wait 0.3");
        Assert.True(Game.Saw("sound jump on Player"));
        Assert.True(Game.At("Player").y > -2.5f);
        Game.Do("up MoveStick 0 0", "wait 1");
        // x is read after release and a second's wait, so 0.4 seconds of dash alone must cover 2.9
        // to 3.4 units.
        float x = Game.At("Player").x;
        Game.Do("down DashButton 0 0", "wait 0.1");
        Assert.True(Game.Player.isDash);
        Assert.True(Game.Saw("sound dash on Player"));
        Game.Do("up DashButton 0 0", "wait 0.3");
        Assert.InRange(Game.At("Player").x - x, 2.9f, 3.4f);
    }

    [Fact]
    public void TheLiftZoneTurnsGravityUp()
    {
        Game.Load(cacti: false);
        Rigidbody2D body = Game.Get<Rigidbody2D>("Player");
        // With the RAX zone moved to (-6, -3), gravity is expected to flip to -1 and the player to
        // rise above -3.4.
        Game.Do("move RAX -6 -3", "wait 0.3");
        Assert.Equal(-1f, body.gravityScale);
        Assert.True(Game.At("Player").y > -3.4f);
        // With the zone moved up to y = 20, gravity is expected to be 8, not the default 1.
        Game.Do("move RAX -6 20", "wait 0.1");
        Assert.Equal(8f, body.gravityScale);
        // Point just under 1500 lets the rising score cross 1500 within 0.1 seconds. That sets
        // IsRax true, and a second later false.
        Game.Score.point = 1499.9f;
        Game.Do("wait 0.1");
        Assert.True(Game.Saw("anim RAX IsRax true"));
        Game.Do("wait 1");
        Assert.True(Game.Saw("anim RAX IsRax false"));
    }

    [Fact]
    public void AimAndFire()
    {
        Game.Load(cacti: false);
        // A drag of (0, 100) is straight up, so the gun is expected at 90 degrees and to fire
        // three shots in half a second.
        Game.Do("down GunStick 0 0", "drag GunStick 0 100", "wait 0.5");
        Assert.Equal(90f, Game.Get<Transform>("Gun").eulerAngles.z, 1);
        Assert.True(Game.Get<GunLogic>("Gun").Fire.enabled);
        Assert.Equal(3, Game.Count("+ Bullet(Clone)"));
        Assert.Equal(3, Game.Count("sound fire on Gun"));
        Assert.True(Game.At("Bullet(Clone)").y > 0f);
        // After release and 3 seconds, all three bullets are gone and the '+' count is still 3, so
        // no shot followed the release.
        Game.Do("up GunStick 0 0", "wait 3");
        Assert.False(Game.Get<GunLogic>("Gun").Fire.enabled);
        Assert.Equal(3, Game.Count("- Bullet(Clone)"));
        Assert.Equal(3, Game.Count("+ Bullet(Clone)"));
    }

    [Fact]
    public void TheWorldScrollsAfterTheStart()
    {
        Game.Load(start: false);
        Game.Do("wait 1");
        Assert.False(Game.Saw("+ Cactus"));
        Assert.Equal(-8f, Game.At("Mountains").y);
        // Before the click, nothing spawns and Mountains stays at -8. Three seconds after it,
        // cacti must come and go, clouds appear, Mountains sits at -2.8, and ground speed exceeds
        // 15.
        Game.Do("click", "wait 3");
        Assert.True(Game.Saw("+ Cactus"));
        Assert.True(Game.Saw("- Cactus"));
        Assert.True(Game.Saw("+ Cloud(Clone)"));
        Assert.Equal(-2.8f, Game.At("Mountains").y);
        Assert.True(Game.Get<GroundMove>("GroundFolder").GroundMoveSpeed > 15f);
        // Ground placed at x = -13.6 is expected to be moved ahead past x = 30 within 0.1 seconds.
        Game.Do("move GroundFolder -13.6 -4.5", "wait 0.1");
        Assert.True(Game.At("GroundFolder").x > 30f);
    }

    [Fact]
    public void HurtDeathAndContinue()
    {
        Game.Load(cacti: false);
        // CanAttack is sent to Wither by name. One hit must take health from the starting 4 to 3,
        // with hurt, shake and sound lines that clear after half a second.
        Game.Do("wait 0.5", "call Wither CanAttack", "wait 0.1");
        Assert.Equal(3, Game.Player.Health);
        Assert.True(Game.Saw("anim Player IsHurt true") && Game.Saw("anim Main Camera IsShake true") && Game.Saw("sound hurt on Player"));
        Game.Do("wait 0.5");
        Assert.True(Game.Saw("anim Player IsHurt false") && Game.Saw("anim Main Camera IsShake false"));
        // From health 1 the next hit kills: time slows to 0.05 and the death sound plays once.
        Game.Player.Health = 1;
        Game.Do("call Wither CannotAttack", "wait 0.5", "call Wither CanAttack", "wait 0.1");
        Assert.Equal(0.05f, Time.timeScale);
        Assert.Equal(1, Game.Count("sound death on Player"));
        Game.Do("show Continue", "show CoinButton", "show ResetButton");
        Assert.Equal(3, Game.Count(" active ("));
        // ThrowCoin must resume time, refill health to 10, hide Continue and show one coin in the
        // Coins text. GameReset then reloads "Meun" with First set again.
        Game.Do("call UI ThrowCoin", "wait 0.1");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(10, Game.Player.Health);
        Assert.False(Engine.Named("Continue").activeSelf);
        Assert.Equal("已投币：1", Game.Get<Text>("Coins").text);
        Game.Do("call UI GameReset", "wait 0.1");
        Assert.True(Game.Saw("scene Meun"));
        Assert.True(Game.Player.First);
    }

    [Fact]
    public void Meteors()
    {
        Game.Load(cacti: false);
        // Score 301 brings a meteor within 0.1 seconds, which then falls about 2 units a second,
        // checked to one decimal place.
        Game.Score.point = 301f;
        Game.Do("wait 0.1");
        Assert.True(Game.Saw("+ Meteor(Clone)"));
        float y = Game.At("Meteor(Clone)").y;
        Game.Do("wait 1");
        Assert.Equal(2f, y - Game.At("Meteor(Clone)").y, 1);
        // By 2.5 seconds the landing effects show while the meteor is kept. Four seconds later the
        // shake ends and the meteor is removed.
        Game.Do("wait 1.5");
        foreach (string line in new[] { "+ Dust(Clone)", "+ Flame(Clone)", "sound boom", "anim Main Camera IsShake true" })
            Assert.True(Game.Saw(line), line);
        Assert.False(Game.Saw("- Meteor(Clone)"));
        Game.Do("wait 4");
        Assert.True(Game.Saw("anim Main Camera IsShake false") && Game.Saw("- Meteor(Clone)"));
        // Clear drops the earlier lines, so five quiet seconds from score 2001 show that meteors
        // stop at higher scores.
        Game.Score.point = 2001f;
        Game.Clear();
        Game.Do("wait 5");
        Assert.False(Game.Saw("+ Meteor(Clone)"));
    }

    [Fact]
    public void TheBossArrivesAndAttacks()
    {
        Game.Load(cacti: false);
        Game.Score.point = 701f;
        Game.Do("wait 0.1");
        foreach (string line in new[] { "sound roar0 on Boss", "+ BossParticle(Clone)", "anim Wither IsStart true" })
            Assert.True(Game.Saw(line), line);
        Game.Do("wait 4");
        Assert.True(Game.Saw("- BossParticle(Clone)"));
        // Background alpha above 1 and the grey overlay at 0.4 are the expected end of the intro's
        // colour change.
        Assert.True(Game.Get<SpriteRenderer>("Background").color.a > 1f);
        Assert.InRange(Game.Get<BossIntro>("Boss").BackGroundGrey.color.a, 0.39f, 0.41f);
        // Score 960 brings the first attack within 3 seconds. roar0 plays only once, and a later
        // roar may be roar1 or roar2; either passes.
        Game.Score.point = 960f;
        Game.Do("wait 3");
        foreach (string line in new[] { "anim Wither IsReady true", "+ Attack", "+ Dust(Clone)", "sound hit", "- WitherHead" })
            Assert.True(Game.Saw(line), line);
        Assert.Equal(1, Game.Count("sound roar0"));
        Game.Do("wait 5");
        Assert.True(Game.Saw("sound roar1") || Game.Saw("sound roar2"));
    }

    [Fact]
    public void BossHealthAndDeath()
    {
        Game.Load(cacti: false);
        WitherStormHealth boss = Game.Get<WitherStormHealth>("Wither");
        Game.Aim("Wither");
        Game.Do("wait 3");
        // Each removed bullet counts as a 1.5 hit, so eight removals give 300 - 12 = 288. Getting
        // under 290 needs at least seven hits, since six leave 291. The hurt sound is expected
        // only once.
        Assert.Equal(300f - 1.5f * Game.Count("- Bullet(Clone)"), boss.Health);
        Assert.True(boss.Health < 290f);
        Assert.Equal(1, Game.Count("sound witherhurt"));
        // The bar is health over 300, so 288 gives 0.96.
        Assert.Equal(boss.Health / 300f, Game.Get<Image>("BossHpBar").fillAmount);
        Game.Do("up GunStick 0 0", "wait 11");
        Assert.False(Engine.Named("BossHpBar").activeSelf);
        // From health 1, a single 1.5 hit kills, playing the death animation on and off and hiding
        // the bar.
        boss.Health = 1f;
        Game.Clear();
        Game.Aim("Wither");
        Game.Do("wait 1", "up GunStick 0 0");
        Assert.True(Game.Saw("anim Wither IsDeath true") && Game.Saw("anim Wither IsDeath false") && Game.Saw("off BossHpBar"));
        // Called by name: CanAttack shows Hitbox, CannotAttack hides it, and Dead plays the death
        // sound and shows Body and EndUI.
        Game.Do("call Wither CanAttack");
        Assert.True(Engine.Named("Hitbox").activeSelf);
        Game.Do("call Wither CannotAttack", "call Wither Roar", "call Wither Dead");
        Assert.False(Engine.Named("Hitbox").activeSelf);
        Assert.True(Game.Saw("sound witherdeath on Wither") && Game.Saw("on Body") && Game.Saw("on EndUI"));
        // Time is still normal 2.4 seconds after Dead and must drop to 0.1 within the next 0.2
        // seconds.
        Game.Do("wait 2.4");
        Assert.Equal(1f, Time.timeScale);
        Game.Do("wait 0.2");
        Assert.Equal(0.1f, Time.timeScale);
    }

    [Fact]
    public void Tentacles()
    {
        Game.Load(cacti: false);
        // Score 2951 brings the tentacles within 5 seconds, with local x between -2 and 12.
        Game.Score.point = 2951f;
        Game.Do("wait 5");
        Assert.True(Engine.Named("Chushou").activeSelf);
        Assert.InRange(Engine.Named("Chushou").transform.localPosition.x, -2f, 12f);
        PolygonCollider2D[] colliders = Game.Get<Chushou>("Chushou").collider2ds;
        // The digits are the enabled states of the three colliders in order, so Attack2 with 010
        // means only the second one is on.
        foreach (string step in new[] { "Attack1 100", "Attack2 010", "Attack3 001", "DisableAll 000" })
        {
            Game.Do("call Chushou " + step.Split(' ')[0]);
            Assert.Equal(step.Split(' ')[1], string.Concat(System.Array.ConvertAll(colliders, c => c.enabled ? "1" : "0")));
        }
        Game.Do("call Chushou SetActiveFalse");
        Assert.False(Engine.Named("Chushou").activeSelf);
        // Back at score 2000, six seconds pass without the tentacles returning.
        Game.Score.point = 2000f;
        Game.Do("wait 6");
        Assert.False(Engine.Named("Chushou").activeSelf);
    }

    [Fact]
    public void TheEyeBoss()
    {
        Game.Load(cacti: false);
        // Score 1801 spawns exactly one EyeBoss, high above at y > 20, and it roars.
        Game.Score.point = 1801f;
        Game.Do("wait 0.1");
        Assert.Equal(1, Game.Count("+ EyeBoss(Clone)"));
        Assert.True(Game.At("EyeBoss(Clone)").y > 20f);
        Assert.True(Game.Saw("sound eyeroar on Eye"));
        Game.Do("wait 4");
        Assert.True(Engine.Named("Eye").transform.localPosition.x < 0f);
        Assert.Equal(2, Game.Count("sound eyeroar on Eye"));
        Game.Do("wait 0.3");
        // A positive dot product means the eye's right axis points away from the player.
        Vector3 away = Game.At("Eye") - Game.At("Player");
        Vector3 right = Engine.Named("Eye").transform.right;
        Assert.True(right.x * away.x + right.y * away.y > 0f);
        Game.Do("wait 1.7");
        EnemyHealth eye = Game.Get<EnemyHealth>("Eye");
        // From 100.5, each hit costs 1.5 and plays one hurt sound, so two hits reach 97.5. One
        // smoke and the second state are then expected.
        eye.Health = 100.5f;
        Game.Aim("Eye");
        Game.Do("wait 0.5", "up GunStick 0 0");
        Assert.Equal(100.5f - 1.5f * Game.Count("sound eyehurt on Eye"), eye.Health);
        Assert.Equal(1, Game.Count("+ Smoke(Clone)"));
        Assert.True(Game.Get<Eye>("Eye").isSecondState && Game.Saw("anim Eye IsSecondState true"));
        // From 0.5, one hit kills: a body, a second smoke, removal of Eye and one death sound are
        // expected.
        eye.Health = 0.5f;
        Game.Aim("Eye");
        Game.Do("wait 0.5", "up GunStick 0 0");
        Assert.True(Game.Saw("+ EyeBody(Clone)") && Game.Count("+ Smoke(Clone)") == 2 && Game.Saw("- Eye"));
        Assert.Equal(1, Game.Count("sound eyedeath on EyeBoss(Clone)"));
        // Score 1900 brings no second EyeBoss, so it comes only once per run.
        Game.Score.point = 1900f;
        Game.Do("wait 0.1");
        Assert.Equal(1, Game.Count("+ EyeBoss(Clone)"));
        // One heavy hit from 100 straight below 98 still brings the smoke.
        Game.Load(cacti: false);
        Game.Score.point = 1801f;
        Game.Do("wait 0.1");
        Game.Get<EnemyHealth>("Eye").Health = 97f;
        Game.Do("wait 0.1");
        Assert.Equal(1, Game.Count("+ Smoke(Clone)"));
    }

    [Fact]
    public void KunAndTheHeadPowerUp()
    {
        Game.Load(cacti: false);
        // Score 3301 brings Kun, and AttackOnce, called by name, must fire one ball exactly at
        // FirePoint.
        Game.Score.point = 3301f;
        Game.Do("wait 1.1", "call cxk AttackOnce");
        foreach (string line in new[] { "sound kunstart on Kun", "on cxk", "anim cxk IsAttacking true", "+ KunBall(Clone)", "sound ji on cxk" })
            Assert.True(Game.Saw(line), line);
        Assert.Equal(Game.At("FirePoint"), Game.At("KunBall(Clone)"));
        PeeshooterHealth cxk = Game.Get<PeeshooterHealth>("cxk");
        // From 0.5, one 1.5 hit leaves exactly -1, so only one bullet may land before cxk is
        // removed.
        cxk.Health = 0.5f;
        Game.Aim("cxk");
        Game.Do("wait 0.5", "up GunStick 0 0");
        Assert.Equal(-1f, cxk.Health);
        Assert.True(Game.Saw("- cxk"));
        Assert.Equal(1, Game.Count("sound kundeath on Kun"));
        // The drop lies at exactly (-8, -3). Walking left for half a second picks it up, showing
        // Head and removing Zhongfen.
        Assert.Equal(new Vector3(-8f, -3f, 0f), Game.At("Zhongfen"));
        Game.Do("down MoveStick 0 0", "drag MoveStick -100 0", "wait 0.5", "up MoveStick 0 0", "wait 0.1");
        Assert.True(Game.Saw("on Head") && Game.Saw("- Zhongfen") && Game.Saw("sound ji on Head"));
        Game.Clear();
        // With the head, half a second of fire to the right throws 12 to 18 basketballs and no
        // bullets.
        Game.Do("down GunStick 0 0", "drag GunStick 100 0", "wait 0.5", "up GunStick 0 0");
        Assert.InRange(Game.Count("+ Basketball(Clone)"), 12, 18);
        Assert.False(Game.Saw("+ Bullet(Clone)"));
        Game.Do("key Space", "wait 0.1");
        // Either outcome of Space passes: the transalter sound, or the ink animation with the
        // shift sound.
        Assert.True(Game.Saw("sound transalter on Head") || Game.Saw("anim Head IsInk true") && Game.Saw("sound shift on Head"));
        // The Kun ball swaps HeadSprite for KunHead and the InkBar sprite to kun. Ending it stops
        // basketballs and restores HeadSprite and stone.
        Game.Do("call Head KunkunTranAlterBall");
        Assert.False(Engine.Named("HeadSprite").activeSelf);
        Assert.True(Engine.Named("KunHead").activeSelf);
        Assert.Equal("kun", Game.Get<SpriteRenderer>("InkBar").sprite.name);
        Game.Do("call Head EndKunkunTranAlterBall");
        Assert.False(Game.Get<zhongfenOnhead>("Head").ShootBasketball);
        Assert.True(Engine.Named("HeadSprite").activeSelf);
        Assert.Equal("stone", Game.Get<SpriteRenderer>("InkBar").sprite.name);
    }

    [Fact]
    public void Yee()
    {
        Game.Load(cacti: false);
        GameObject yee = Engine.Named("Yee");
        // Waits in 0.1 second steps, at most 250 of them (25 seconds), for Yee to appear. If it
        // never does, the asserts below fail.
        for (int i = 0; i < 250 && !yee.activeSelf; i++)
            Game.Do("wait 0.1");
        Assert.True(Game.Saw("sound yee on YeePool"));
        Assert.InRange(yee.transform.localPosition.x, -31f, -29.9f);
        Assert.Equal(40f, Game.Get<PeeshooterHealth>("Yee").Health);
        Game.Do("wait 1.1");
        Assert.True(Game.Saw("+ PeeBullet(Clone)"));
        Assert.True(Game.At("PeeBullet(Clone)").x > Game.At("Yee").x);
        // Yee must be hidden again 3.2 seconds later, after four pee bullets in all.
        Game.Do("wait 3.2");
        Assert.False(yee.activeSelf);
        Assert.Equal(4, Game.Count("+ PeeBullet(Clone)"));
        Assert.True(Game.Saw("- PeeBullet(Clone)"));
        for (int i = 0; i < 250 && !yee.activeSelf; i++)
            Game.Do("wait 0.1");
        // After Yee's return, health 0.5 lets 1.5 seconds of fire to the left remove it.
        Game.Get<PeeshooterHealth>("Yee").Health = 0.5f;
        Game.Do("down GunStick 0 0", "drag GunStick -100 0", "wait 1.5");
        Assert.True(Game.Saw("- Yee"));
    }

    [Fact]
    public void Joysticks()
    {
        Game.Load("Joystick", start: false);
        Joystick fixedStick = Game.Get<Joystick>("Fixed");
        // A 50-pixel drag reads 0.5, as with a 100-pixel radius.
        Game.Do("down Fixed 200 200", "drag Fixed 250 200");
        Assert.Equal(0.5f, fixedStick.Horizontal);
        // An offset of (300, 300) is clamped to length 1: each axis reads 0.7071 and the handle
        // sits 70.71 pixels up.
        Game.Do("drag Fixed 500 500");
        Assert.Equal(0.7071f, fixedStick.Horizontal, 3);
        Assert.Equal(0.7071f, fixedStick.Vertical, 3);
        Assert.Equal(70.71f, Engine.Named("FixedHandle").transform.localPosition.y, 1);
        // An offset of 10 would read 0.1 but is expected to read 0, so small pushes are ignored.
        Game.Do("drag Fixed 210 200");
        Assert.Equal(0f, fixedStick.Horizontal);
        Game.Do("drag Fixed 300 200", "up Fixed 300 200");
        Assert.Equal(0f, fixedStick.Horizontal);
        Assert.Equal(Vector3.zero, Engine.Named("FixedHandle").transform.localPosition);

        Joystick floating = Game.Get<Joystick>("Floating");
        // The floating base appears where the finger goes down, at (650, 250).
        Game.Do("wait 0.1", "down Floating 650 250");
        Assert.True(Engine.Named("FloatingBase").activeSelf);
        Assert.Equal(new Vector3(650f, 250f, 0f), Game.At("FloatingBase"));
        // A drag of (50, 100) reads 0.5 across and 0 up, so this stick uses the horizontal axis
        // only.
        Game.Do("drag Floating 700 350");
        Assert.Equal(0.5f, floating.Horizontal);
        Assert.Equal(0f, floating.Vertical);
        Game.Do("up Floating 700 350");
        Assert.False(Engine.Named("FloatingBase").activeSelf);

        // A 300-pixel drag reads 1 and pulls the base after the finger to 1200, which is 100 short
        // of 1300.
        Game.Do("down Dynamic 1000 200", "drag Dynamic 1300 200");
        Assert.Equal(1f, Game.Get<Joystick>("Dynamic").Horizontal);
        Assert.Equal(1200f, Game.At("DynamicBase").x);

        // Half a second of full push must bring Ball near 5 units a second to the right.
        Game.Do("down Variable 1400 200", "drag Variable 1500 200", "wait 0.5");
        Assert.Equal(1f, Game.Get<Joystick>("Variable").Horizontal);
        Assert.InRange(Game.Get<Rigidbody>("Ball").velocity.x, 4.9f, 5.1f);
        Assert.True(Game.At("Ball").x > 1f);
    }
}
