// The scenes, built in code as Unity's editor would have set them up: each script on an object
// with the components, field values and references that it reads. Art is blank: sprites and sound
// clips have only a name. The screen is about x -9 to 9 and y -5 to 5, the ground's top at y -4.
using StandIn;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    const int GroundLayer = 8;

    public static void Register()
    {
        Engine.Register("Meun", Meun);
        Engine.Register("Joystick", Joystick);
    }

    static GameObject Obj(string name, float x, float y, Transform parent = null, string tag = "Untagged")
    {
        GameObject go = new GameObject(name) { tag = tag };
        if (parent != null)
            go.transform.SetParent(parent, false);
        go.transform.localPosition = new Vector3(x, y, 0f);
        return go;
    }

    static GameObject Prefab(string name, float x, float y, string tag = "Untagged")
    {
        return Engine.Prefab(Obj(name, x, y, null, tag));
    }

    static BoxCollider2D Box(GameObject go, float width, float height, bool trigger, float dy = 0f)
    {
        BoxCollider2D box = go.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.offset = new Vector2(0f, dy);
        box.isTrigger = trigger;
        return box;
    }

    static AudioClip Clip(string name) { return new AudioClip { name = name }; }

    static AudioClip[] Clips(params string[] names) { return System.Array.ConvertAll(names, Clip); }

    static GameObject Effect<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject go = Prefab(name, 0f, 0f);
        go.AddComponent<T>();
        return go;
    }

    static void Meun()
    {
        Animator camera = Obj("Main Camera", 0f, 0f).AddComponent<Animator>();
        camera.gameObject.AddComponent<Camera>();

        GameObject ground = Obj("Ground", 0f, -5f, null, "Ground");
        ground.layer = GroundLayer;
        Box(ground, 200f, 2f, false);
        Obj("GroundFolder", 0f, -4.5f).AddComponent<GroundMove>();
        GameObject smoke = Effect<Boom>("Smoke");
        GameObject flame = Effect<SelfDestroy>("Flame");
        flame.GetComponent<SelfDestroy>().FadeTime = 2f;
        GameObject dust = Effect<Dust>("Dust");

        // The sticks and the dash button, with the input script reading them.
        Handler moveStick = Stick("MoveStick", 150f);
        Handler gunStick = Stick("GunStick", 1150f);
        PhoneInput2 dashButton = Obj("DashButton", 950f, 150f).AddComponent<PhoneInput2>();
        PhoneInput input = Obj("Input", 0f, 0f).AddComponent<PhoneInput>();
        input.handle = moveStick;
        input.shift = dashButton;

        // The player, on the ground at the left, its gun and the head power-up it can wear.
        GameObject playerObject = Obj("Player", -6f, -3.5f, null, "Player");
        Rigidbody2D body = playerObject.AddComponent<Rigidbody2D>();
        body.simulated = false;
        Box(playerObject, 1f, 1f, false);
        playerObject.AddComponent<Animator>();
        playerObject.AddComponent<AudioSource>();
        PlayerController player = playerObject.AddComponent<PlayerController>();
        player._animCamera = camera;
        player.Movespeed = 5f;
        player.groundlayer = 1 << GroundLayer;
        player.jumpforce = 15f;
        player.dashdistance = 1f;
        player._Death = Clip("death");
        player._Hurt = Clip("hurt");
        player._ClipJump = Clip("jump");
        player._shiftsound = Clip("dash");
        player.pInput = input;
        BetterJump betterJump = playerObject.AddComponent<BetterJump>();
        betterJump._RB2D = body;
        betterJump.pinput = input;

        GameObject stoneBar = Obj("InkBar", -7f, 4f);
        stoneBar.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "stone" };
        GameObject kunInkBar = Obj("KunInkBar", -7f, 4f);
        kunInkBar.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "kun" };
        kunInkBar.SetActive(false);
        GameObject headObject = Obj("Head", 0.56f, 1.5f, playerObject.transform);
        headObject.AddComponent<Animator>();
        headObject.AddComponent<AudioSource>();
        zhongfenOnhead head = headObject.AddComponent<zhongfenOnhead>();
        head.clip = Clips("ji");
        head.isShootCommand = true;
        head.head = Obj("HeadSprite", 0f, 0f, headObject.transform);
        head.KunHead = Obj("KunHead", 0f, 0f, headObject.transform);
        head.KunHead.SetActive(false);
        head.KunInkBar = kunInkBar;
        head.StonBar = stoneBar;
        head._Shiftsound = Clip("shift");
        head._TransAlterSound = Clip("transalter");
        headObject.SetActive(false);
        player.zhongfenonhead = headObject;

        GameObject bullet = Prefab("Bullet", 0f, 0f, "Bullet");
        bullet.AddComponent<Bullet>().bulletspeed = 20f;
        Box(bullet, 0.3f, 0.3f, true);
        GameObject ball = Ball("Basketball", "Bullet");
        GameObject gunObject = Obj("Gun", 0.3f, 0.1f, playerObject.transform);
        gunObject.AddComponent<AudioSource>();
        GunLogic gun = gunObject.AddComponent<GunLogic>();
        gun.Fire = Obj("Flash", 0.5f, 0f, gunObject.transform).AddComponent<SpriteRenderer>();
        gun.handleInput = gunStick;
        Gunfire gunfire = gunObject.AddComponent<Gunfire>();
        gunfire._bullet = bullet;
        gunfire.basketball = ball;
        gunfire.fireTimeBetween = 0.2f;
        gunfire._gundir = gun;
        gunfire.zhongfen = head;
        gunfire.firesound = Clip("fire");
        gunfire.handleinput = gunStick;

        // The menu and the intro that starts the run.
        GameObject menu = Obj("Menu", 0f, 0f);
        menu.AddComponent<Animator>();
        GameObject introObject = Obj("Intro", 0f, 0f);
        introObject.AddComponent<AudioSource>();
        Intro intro = introObject.AddComponent<Intro>();
        intro._amim = menu.GetComponent<Animator>();
        intro._camAni = camera;
        intro._meun = menu;
        intro._playerRB2D = body;
        intro._Music = Clip("music");

        // The HUD, the continue panel and the coin count.
        UII score = Obj("Score", 0f, 4.5f).AddComponent<UII>();
        score.gameObject.AddComponent<Text>();
        score.first = player;
        GameObject health = Obj("Health", -7f, 4.5f);
        health.AddComponent<Text>();
        health.AddComponent<HealthUI>();
        Image bar = Obj("HealthBar", -4f, 4.5f).AddComponent<Image>();
        Image fade = Obj("HealthFade", -4f, 4.5f).AddComponent<Image>();
        GameObject resetButton = Obj("ResetButton", 2f, 0f);
        UImanager ui = Obj("UI", 0f, 0f).AddComponent<UImanager>();
        ui._barinside = bar;
        ui._barfade = fade;
        ui.ResetButton = resetButton;
        ui.UIS = new[] { score.gameObject, bar.gameObject, fade.gameObject, health, Obj("Continue", 0f, 0f), Obj("CoinButton", -2f, 0f), resetButton };
        ui.gameObject.AddComponent<Reset>();
        GameObject coins = Obj("Coins", 6f, 4.5f);
        coins.AddComponent<Text>();
        coins.AddComponent<FinalCount>().Uii = ui;

        // The world that scrolls by.
        Obj("Mountains", 0f, -8f).AddComponent<Mountains>()._player = player;
        GameObject[] cactus = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            cactus[i] = Prefab("Cactus" + (i + 1), 14f, -4.8f, "Enemy");
            cactus[i].AddComponent<CactusMove>();
            Box(cactus[i], 0.8f, 1.2f + 0.4f * i, true, 1.4f + 0.2f * i);
        }
        CactusSummon cactusSummon = Obj("CactusSummon", 0f, 0f).AddComponent<CactusSummon>();
        cactusSummon.cactus = cactus;
        cactusSummon.parent = cactusSummon.transform;
        cactusSummon._player = player;
        CloudSummon clouds = Obj("Clouds", 0f, 0f).AddComponent<CloudSummon>();
        clouds.prefabCloud = Effect<Cloud>("Cloud");
        clouds.player = player;

        // Meteors: a falling parent with a spinning rock that bursts on the ground.
        GameObject meteor = Prefab("Meteor", 0f, 8f);
        meteor.AddComponent<Meteorite>();
        GameObject rock = Obj("Rock", 0f, 0f, meteor.transform);
        rock.AddComponent<AudioSource>();
        Box(rock, 1f, 1f, true);
        MeteoriteCircle circle = rock.AddComponent<MeteoriteCircle>();
        circle._partical = Obj("Trail", 0f, 0.5f, meteor.transform);
        circle.Hitposition = rock.transform;
        circle.Dust = dust;
        circle.parentl = meteor;
        circle.flame = flame;
        circle.audioclip = Clips("boom1", "boom2");
        MeteSummon meteSummon = Obj("MeteSummon", 0f, 0f).AddComponent<MeteSummon>();
        meteSummon._Mete = meteor;
        meteSummon._point = score;
        meteSummon.parent = meteSummon.transform;

        // The storm boss on the right, its health bar, the lift zone and the tentacle.
        GameObject rax = Obj("RAX", -6f, 12f, null, "RAX");
        rax.AddComponent<Animator>();
        rax.AddComponent<Rax>();
        Box(rax, 3f, 3f, true);
        GameObject background = Obj("Background", 0f, 0f);
        GameObject witherObject = Obj("Wither", 7f, 2f);
        Animator wither = witherObject.AddComponent<Animator>();
        witherObject.AddComponent<AudioSource>();
        Box(witherObject, 3f, 3f, true);
        WitherStormHealth witherHealth = witherObject.AddComponent<WitherStormHealth>();
        witherHealth.Health = 300f;
        witherHealth._hurt = Clips("witherhurt1", "witherhurt2");
        witherHealth.BossHpBar = Obj("BossHpBar", 0f, 3.5f);
        bossHpBar hpBar = witherHealth.BossHpBar.AddComponent<bossHpBar>();
        hpBar.hp = hpBar.gameObject.AddComponent<Image>();
        hpBar.heALTH = witherHealth;
        hpBar.gameObject.SetActive(false);
        WitherStormaNIM hooks = witherObject.AddComponent<WitherStormaNIM>();
        hooks.hitbox = Obj("Hitbox", -11f, -5.5f, witherObject.transform, "Enemy");
        Box(hooks.hitbox, 6f, 2f, true);
        hooks.hitbox.SetActive(false);
        hooks.Body = Obj("Body", 0f, 0f, witherObject.transform);
        hooks.Body.SetActive(false);
        hooks.death = Clip("witherdeath");
        hooks.Whp = witherHealth;
        hooks._ui = new[] { Obj("EndUI", 0f, 0f) };
        hooks._ui[0].SetActive(false);

        GameObject boss = Obj("Boss", 0f, 0f);
        boss.AddComponent<AudioSource>();
        BossIntro bossIntro = boss.AddComponent<BossIntro>();
        bossIntro.BackGround = background.AddComponent<SpriteRenderer>();
        bossIntro.BackGroundGrey = new Material { name = "grey" };
        bossIntro.partical = Effect<Boom>("BossParticle");
        bossIntro._UI = score;
        bossIntro.Wither = wither;
        bossIntro.roar = Clips("roar0", "roar1", "roar2");
        BossAction bossAction = boss.AddComponent<BossAction>();
        bossAction._UI = score;
        bossAction.animator = wither;
        bossAction._rax = rax.GetComponent<Animator>();
        bossAction.healthe = witherHealth;
        bossAction.Attack = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            GameObject attack = bossAction.Attack[i] = Prefab("Attack" + (i + 1), -6f + 4f * i, 9f);
            GameObject witherHead = Obj("WitherHead", 0f, 0f, attack.transform, "WitherHead");
            witherHead.AddComponent<Rigidbody2D>();
            Box(witherHead, 1f, 1f, true);
            WitherHead headScript = witherHead.AddComponent<WitherHead>();
            headScript._partical = Obj("Spark", 0f, 0f, attack.transform);
            headScript.Dust = dust;
            headScript.parentl = attack;
            headScript.flame = flame;
        }
        GameObject hitSound = Obj("HitSound", 0f, 0f);
        hitSound.AddComponent<AudioSource>();
        hitSound.AddComponent<HitSound>()._audioclip = Clips("hit1", "hit2");

        GameObject poolObject = Obj("ChushouPool", -8f, -4.5f);
        GameObject tentacle = Obj("Chushou", 0f, 0f, poolObject.transform, "Enemy");
        Chushou chushou = tentacle.AddComponent<Chushou>();
        chushou.collider2ds = new PolygonCollider2D[3];
        for (int i = 0; i < 3; i++)
        {
            chushou.collider2ds[i] = tentacle.AddComponent<PolygonCollider2D>();
            chushou.collider2ds[i].isTrigger = true;
            chushou.collider2ds[i].points = new[] { new Vector2(-0.5f, i), new Vector2(0.5f, i), new Vector2(0f, i + 1.5f) };
        }
        ChushouPool pool = poolObject.AddComponent<ChushouPool>();
        pool.chushou = tentacle;
        pool._point = score;
        pool.Whp = witherHealth;

        // The eye boss: a target that follows the player, with the eye on an arm.
        GameObject eyeTarget = Prefab("EyeBoss", 8f, 3f);
        eyeTarget.AddComponent<AudioSource>();
        eyetarget target = eyeTarget.AddComponent<eyetarget>();
        target._death = Clip("eyedeath");
        GameObject eyeObject = Obj("Eye", 3f, 0f, eyeTarget.transform, "Enemy");
        eyeObject.AddComponent<Animator>();
        eyeObject.AddComponent<AudioSource>();
        Box(eyeObject, 1.5f, 1.5f, true);
        Eye eye = eyeObject.AddComponent<Eye>();
        eye.armlengthCurve = AnimationCurve.Linear(10f, 3f, 170f, 6f);
        eye._eyetarget = eyeTarget;
        eye.Roar = Clip("eyeroar");
        eye.Roar2 = Clip("eyeroar2");
        eye.Death = Clip("eyedeath");
        eye._deathsmoke = smoke;
        EnemyHealth eyeHealth = target._enemyheath = eyeObject.AddComponent<EnemyHealth>();
        eyeHealth.Health = 150f;
        eyeHealth._hurt = Clip("eyehurt");
        eyeHealth._body = Effect<SelfDestroy1>("EyeBody");
        eyeHealth.Smoke = smoke;
        bosseye bossEye = Obj("BossEye", 0f, 0f).AddComponent<bosseye>();
        bossEye._eye = eyeTarget;
        bossEye._UI = score;

        // cxk, who throws basketballs, and the pickup it leaves.
        GameObject cxk = Obj("cxk", -8f, -3f, null, "Enemy");
        cxk.AddComponent<Animator>();
        cxk.AddComponent<AudioSource>();
        Box(cxk, 1f, 2f, true);
        Kunkun kunkun = cxk.AddComponent<Kunkun>();
        kunkun.basketball = Ball("KunBall", "Enemy");
        kunkun.Firepoint = Obj("FirePoint", 0.5f, 0.5f, cxk.transform);
        kunkun._ji = Clip("ji");
        PeeshooterHealth cxkHealth = cxk.AddComponent<PeeshooterHealth>();
        cxkHealth.Health = 30f;
        cxkHealth._hurt = Clip("cxkhurt");
        GameObject kunObject = Obj("Kun", 0f, 0f);
        kunObject.AddComponent<AudioSource>();
        kun kunScript = kunObject.AddComponent<kun>();
        kunScript.cxk = cxk;
        kunScript._point = score;
        kunScript.audioClip = Clips("kunstart", "kundeath");
        kunScript._health = cxkHealth;
        GameObject pickup = Obj("Zhongfen", -8f, -20f);
        Box(pickup, 1f, 1f, false);
        Zhongfen zhongfen = pickup.AddComponent<Zhongfen>();
        zhongfen.zhongfen = headObject;
        zhongfen.kunkun = cxk;

        // Yee, who crosses from the left firing pee bullets.
        GameObject yeePool = Obj("YeePool", 0f, -4.4f);
        GameObject yee = Obj("Yee", -31f, 0.88f, yeePool.transform, "Enemy");
        yee.AddComponent<AudioSource>();
        Box(yee, 1f, 1.5f, true);
        yee.AddComponent<Yee>();
        GameObject peeBullet = Prefab("PeeBullet", 0f, 0f, "Enemy");
        peeBullet.AddComponent<PeeBullet>().FlySpeed = 12f;
        Box(peeBullet, 0.4f, 0.4f, true);
        yee.AddComponent<PeeShooter>().bullet = peeBullet;
        PeeshooterHealth yeeHealth = yee.AddComponent<PeeshooterHealth>();
        yeeHealth.Health = 40f;
        yeeHealth._hurt = Clip("yeehurt");
        yee.SetActive(false);
        YeePool yeePoolScript = yeePool.AddComponent<YeePool>();
        yeePoolScript._yee = yee;
        yeePoolScript._yeeee = Clip("yee");
    }

    static Handler Stick(string name, float x)
    {
        Handler stick = Obj(name, x, 150f).AddComponent<Handler>();
        stick.HandleTransform = Obj(name + "Knob", 0f, 0f, stick.transform).transform;
        stick.radium = 100f;
        return stick;
    }

    static GameObject Ball(string name, string tag)
    {
        GameObject ball = Prefab(name, 0f, 0f, tag);
        ball.AddComponent<Rigidbody2D>();
        Box(ball, 0.5f, 0.5f, true);
        ball.AddComponent<Basketball>();
        ball.AddComponent<SelfDestroy>().FadeTime = 3f;
        return ball;
    }

    /// <summary>One joystick of each kind, bases 200 across, and a ball pushed by the variable one.</summary>
    static void Joystick()
    {
        FixedJoystick fixedStick = JoystickOf<FixedJoystick>("Fixed", 200f);
        fixedStick.deadZone = 0.2f;
        JoystickOf<FloatingJoystick>("Floating", 600f).axisOptions = AxisOptions.Horizontal;
        JoystickOf<DynamicJoystick>("Dynamic", 1000f).MoveThreshold = 1f;
        VariableJoystick variable = JoystickOf<VariableJoystick>("Variable", 1400f);
        variable.JoystickType = JoystickType.Dynamic;
        GameObject ball = Obj("Ball", 0f, 0f);
        JoystickPlayerExample example = ball.AddComponent<JoystickPlayerExample>();
        example.speed = 10f;
        example.variableJoystick = variable;
        example.rb = ball.AddComponent<Rigidbody>();
    }

    static T JoystickOf<T>(string name, float x) where T : Joystick, new()
    {
        T stick = new GameObject(name, typeof(RectTransform)).AddComponent<T>();
        stick.transform.localPosition = new Vector3(x, 200f, 0f);
        stick.background = new GameObject(name + "Base", typeof(RectTransform)).transform as RectTransform;
        stick.background.SetParent(stick.transform, false);
        stick.background.sizeDelta = new Vector2(200f, 200f);
        stick.handle = new GameObject(name + "Handle", typeof(RectTransform)).transform as RectTransform;
        stick.handle.SetParent(stick.background, false);
        return stick;
    }
}
