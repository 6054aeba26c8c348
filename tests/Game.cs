using System.Globalization;
using System.IO;
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads a scene as play/ builds it and drives it with play/'s typed commands.</summary>
public static class Game
{
    public static StringWriter Output;

    static Game()
    {
        Scenes.Register();
        Engine.Log = TextWriter.Null;
    }

    /// <summary>Scene "Meun" after a click has started the run, or another scene as it loads.</summary>
    public static void Load(string scene = "Meun", bool start = true, bool cacti = true)
    {
        Time.timeScale = 1f;
        Engine.Load(scene);
        if (scene == "Meun")
            Get<CactusSummon>("CactusSummon").enabled = cacti;
        if (start)
            Do("click", "wait 0.6");
        Clear();
    }

    public static void Do(params string[] commands)
    {
        foreach (string command in commands)
            Program.Command(command);
    }

    public static void Clear() { Engine.Out = Output = new StringWriter(); }

    public static bool Saw(string line) { return Output.ToString().Contains(line); }

    public static int Count(string line) { return Output.ToString().Split(line).Length - 1; }

    public static T Get<T>(string name) { return Engine.Named(name).GetComponent<T>(); }

    public static Vector3 At(string name) { return Engine.Named(name).transform.position; }

    public static UII Score { get { return Get<UII>("Score"); } }

    public static PlayerController Player { get { return Get<PlayerController>("Player"); } }

    /// <summary>Holds the gun stick toward an object, as a player aiming at it.</summary>
    public static void Aim(string name)
    {
        Vector3 d = At(name) - At("Gun");
        Do("down GunStick 0 0", string.Format(CultureInfo.InvariantCulture, "drag GunStick {0} {1}", d.x * 10f, d.y * 10f));
    }
}
