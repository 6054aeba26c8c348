// The start: builds scene "Meun" (or the scene named on the command line) and runs it frame by
// frame on the commands typed on standard input, one a line. See README.md for the commands.
using System;
using System.Globalization;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Register();
        Engine.Load(args.Length > 0 ? args[0] : "Meun");
        string line;
        while ((line = Console.ReadLine()) != null)
            Command(line);
    }

    /// <summary>Runs one typed command; one it can't read prints an error line.</summary>
    public static void Command(string line)
    {
        string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0 || w[0].StartsWith("#"))
            return;
        try
        {
            switch (w[0])
            {
                case "wait": Engine.Run(Number(w[1])); break;
                case "click": Engine.Press(KeyCode.Mouse0); break;
                case "key": Engine.Press(Enum.Parse<KeyCode>(w[1])); break;
                case "down":
                case "drag":
                case "up": Engine.Pointer(Named(w, 2), w[0], new Vector2(Number(w[^2]), Number(w[^1]))); break;
                case "move": Named(w, 2).transform.position = new Vector2(Number(w[^2]), Number(w[^1])); break;
                case "call": Named(w, 1).SendMessage(w[^1]); break;
                case "show": Engine.Out.WriteLine(Show(Named(w, 0))); break;
                default: throw new FormatException("unknown command");
            }
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
        {
            Engine.Out.WriteLine("error: " + line.Trim() + ": " + e.Message);
        }
    }

    static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

    /// <summary>The object named by the words after the command, less the last few.</summary>
    static GameObject Named(string[] w, int after)
    {
        string name = string.Join(" ", w.Skip(1).Take(w.Length - 1 - after));
        return Engine.Named(name) ?? throw new ArgumentException("no object named " + name);
    }

    static string Show(GameObject go)
    {
        Vector3 p = go.transform.position;
        Text text = go.GetComponent<Text>();
        Image image = go.GetComponent<Image>();
        return string.Format(CultureInfo.InvariantCulture, "{0:0.00} show {1} {2} ({3:0.00}, {4:0.00}){5}", Time.time, go.name,
            go.activeInHierarchy ? "active" : "inactive", p.x, p.y,
            text != null ? " " + text.text : image != null ? " fill " + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture) : "");
    }
}
