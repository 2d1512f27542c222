// The player: the start. A console program doing Unity's part: it registers the level builders, loads
// level 0 (or the level given) and plays the commands read one a line from stdin; end of input quits.
using System;
using System.Globalization;
using UnityEngine;

public static class Player
{
    public static void Main(string[] args)
    {
        // Builders must be registered first, because Engine.Load runs the builder stored under the
        // level number.
        Levels.Register();
        Engine.Load(args.Length > 0 ? int.Parse(args[0]) : 0);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Piped input is echoed so the printed log shows each command ahead of the output it
            // causes.
            if (Console.IsInputRedirected)
            {
                Engine.Print("> " + line);
            }
            Run(line);
        }
    }

    /// <summary>click NAME, hover NAME, tap X Y, wait SECONDS or where NAME.</summary>
    public static void Run(string line)
    {
        // Only the first space splits, so names may contain spaces: "click Start Button" gives
        // "click" and "Start Button".
        var words = line.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "click":
                Engine.Mouse(Find(rest), true);
                break;
            case "hover":
                Engine.Mouse(Find(rest), false);
                break;
            case "tap":
                // X and Y must be separated by a single space.
                var xy = rest.Split(' ');
                Engine.Tap(Number(xy[0]), Number(xy[1]));
                break;
            case "wait":
                Engine.Wait(Number(rest));
                break;
            case "where":
                Where(Find(rest));
                break;
            // A blank line does nothing and prints no help.
            case "":
                break;
            default:
                Engine.Print("commands: click NAME, hover NAME, tap X Y, wait SECONDS, where NAME");
                break;
        }
    }

    private static float Number(string text)
    {
        // Invariant culture means "0.5" parses with a dot whatever the machine's locale.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    private static GameObject Find(string name)
    {
        var found = Engine.Named(name);
        // An unknown name is reported and null is returned; click and hover then still run a frame
        // with the mouse over nothing.
        if (found == null)
        {
            Engine.Print("nothing is named " + name);
        }
        return found;
    }

    private static void Where(GameObject o)
    {
        if (o == null)
        {
            // Find has already reported the missing name, so nothing more is printed.
            return;
        }
        string line = o.name + " at " + o.transform.position + " turned " + o.transform.eulerAngles + (o.activeSelf ? " active" : " inactive");
        var text = o.GetComponent<GUIText>();
        var texture = o.GetComponent<GUITexture>();
        if (text != null)
        {
            line += ", text " + text.text;
        }
        // The texture's name is added only when one is assigned.
        if (texture != null && texture.texture != null)
        {
            line += ", texture " + texture.texture.name;
        }
        Engine.Print(line);
    }
}
