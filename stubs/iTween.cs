// iTween replacement, not the iTween plug-in: the calls that src/ makes, doing real tweens. Each tween
// is a component on the tweened object that moves it a little every frame after its delay; at its end
// the object sits exactly on the target and oncomplete is sent to oncompletetarget (else the object).
// A tween that starts stops a running one of the same kind on the same object.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    private static GameObject cameraFade;
    private string kind;
    private Hashtable args;
    private Func<Vector3> read;
    private Action<Vector3> write;
    private Func<Vector3, Vector3> aim;
    private Vector3 from, to, end;
    private float delay, time;
    private int frames;
    private bool running;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Add(target, "move", args, start => Pick(args, "position", start));
    }

    /// <summary>Puts the object on the given values now and tweens it back to where it was.</summary>
    public static void MoveFrom(GameObject target, Hashtable args)
    {
        var back = target.transform.position;
        target.transform.position = Pick(args, "position", back);
        Add(target, "move", args, start => back);
    }

    /// <summary>Moves by x, y, z; with islocal along the object's own axes (z is where it faces).</summary>
    public static void MoveBy(GameObject target, Hashtable args)
    {
        var amount = Pick(args, "amount", new Vector3());
        Add(target, "move", args, start => start + (Flag(args, "islocal") ? Turn(amount, target.transform.eulerAngles) : amount));
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Add(target, "rotate", args, start => Pick(args, "rotation", start));
    }

    public static void RotateTo(GameObject target, Vector3 rotation, float time)
    {
        RotateTo(target, Hash("rotation", rotation, "time", time));
    }

    /// <summary>Turns the object to face looktarget.</summary>
    public static void LookTo(GameObject target, Hashtable args)
    {
        Add(target, "rotate", args, start =>
        {
            var d = (Vector3)args["looktarget"] - target.transform.position;
            double degrees = 180 / Math.PI;
            return new Vector3((float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * degrees), (float)(Math.Atan2(d.x, d.z) * degrees), 0);
        });
    }

    public static void AudioTo(GameObject target, Hashtable args)
    {
        var source = args["audiosource"] as AudioSource ?? target.audio;
        var tween = Add(target, "audio", args, start => new Vector3(Convert.ToSingle(args["volume"]), 0, 0));
        tween.read = () => new Vector3(source.volume, 0, 0);
        tween.write = v => source.volume = v.x;
    }

    /// <summary>A full-screen black GUITexture, clear until a fade darkens it.</summary>
    public static void CameraFadeAdd()
    {
        if (cameraFade == null || !cameraFade.alive)
        {
            cameraFade = new GameObject("CameraFade");
            cameraFade.AddComponent<GUITexture>().color = new Color(0, 0, 0, 0);
        }
    }

    public static void CameraFadeTo(float amount, float time)
    {
        var fade = cameraFade.guiTexture;
        var tween = Add(cameraFade, "fade", Hash("time", time), start => new Vector3(amount, 0, 0));
        tween.read = () => new Vector3(fade.color.a, 0, 0);
        tween.write = v => fade.color = new Color(0, 0, 0, v.x);
    }

    /// <summary>Darkens the screen to amount now and clears it over time.</summary>
    public static void CameraFadeFrom(float amount, float time)
    {
        cameraFade.guiTexture.color = new Color(0, 0, 0, amount);
        CameraFadeTo(0, time);
    }

    private static iTween Add(GameObject target, string kind, Hashtable args, Func<Vector3, Vector3> aim)
    {
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        tween.aim = aim;
        tween.delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0;
        tween.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1;
        var transform = target.transform;
        if (kind == "move")
        {
            tween.read = () => transform.position;
            tween.write = v => transform.position = v;
        }
        else if (kind == "rotate")
        {
            tween.read = () => transform.eulerAngles;
            tween.write = v => transform.eulerAngles = v;
        }
        return tween;
    }

    public void Update()
    {
        float elapsed = (float)++frames / Engine.FramesPerSecond - delay;
        if (elapsed < -1e-4f)
        {
            return;
        }
        if (!running)
        {
            running = true;
            foreach (var other in gameObject.components.OfType<iTween>().Where(t => t != this && t.running && t.kind == kind).ToList())
            {
                Destroy(other);
            }
            from = read();
            to = aim(from);
            end = to;
            if (kind == "rotate")
            {
                var turn = to - from;
                end = from + new Vector3(Shortest(turn.x), Shortest(turn.y), Shortest(turn.z));
            }
        }
        float t = time > 0 ? elapsed / time : 1;
        if (t < 1 - 1e-4f)
        {
            write(from + (end - from) * Ease(t));
            return;
        }
        write(to);
        Destroy(this);
        if (args.ContainsKey("oncomplete"))
        {
            (args["oncompletetarget"] as GameObject ?? gameObject).SendMessage((string)args["oncomplete"]);
        }
    }

    private float Ease(float t)
    {
        if ((args["easetype"] as string) == "easeInOutQuad")
        {
            return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
        }
        return 1 - (float)Math.Pow(2, -10 * t); // easeOutExpo, the default
    }

    private static float Shortest(float degrees)
    {
        return ((degrees % 360) + 540) % 360 - 180;
    }

    private static bool Flag(Hashtable args, string key)
    {
        return args.ContainsKey(key) && (bool)args[key];
    }

    /// <summary>The vector under key, else start with any of x, y, z that args give.</summary>
    private static Vector3 Pick(Hashtable args, string key, Vector3 start)
    {
        if (args.ContainsKey(key))
        {
            return (Vector3)args[key];
        }
        foreach (var axis in new[] { "x", "y", "z" })
        {
            if (args.ContainsKey(axis))
            {
                float value = Convert.ToSingle(args[axis]);
                start = axis == "x" ? new Vector3(value, start.y, start.z) : axis == "y" ? new Vector3(start.x, value, start.z) : new Vector3(start.x, start.y, value);
            }
        }
        return start;
    }

    /// <summary>v turned by Euler angles in degrees, as the engine turns: z, then x, then y.</summary>
    private static Vector3 Turn(Vector3 v, Vector3 angles)
    {
        double r = Math.PI / 180;
        double cx = Math.Cos(angles.x * r), sx = Math.Sin(angles.x * r), cy = Math.Cos(angles.y * r), sy = Math.Sin(angles.y * r);
        double cz = Math.Cos(angles.z * r), sz = Math.Sin(angles.z * r);
        double x1 = v.x * cz - v.y * sz, y1 = v.x * sz + v.y * cz;
        double y2 = y1 * cx - v.z * sx, z2 = y1 * sx + v.z * cx;
        return new Vector3((float)(x1 * cy + z2 * sy), (float)y2, (float)(-x1 * sy + z2 * cy));
    }
}
