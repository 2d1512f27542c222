// Engine stand-in, not Unity: the engine's own side. The host registers level builders and loads one;
// a load wakes every behaviour (Awake, then Main, then Start before its first Update). Each frame of
// 1/60 s runs Update, due Invoke calls, gravity and OnGUI, then a pending level load. The host says
// where the mouse is and what it is over; what the player would see or hear is printed to Out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        internal const int FramesPerSecond = 60;
        public static readonly Dictionary<int, Action> Levels = new Dictionary<int, Action>();
        public static TextWriter Out = Console.Out;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static bool building, down;
        internal static GameObject over;
        internal static Vector3 mouse;
        internal static int pending = -1;
        private static long frame;
        private static readonly List<Call> calls = new List<Call>();
        private static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        private class Call
        {
            public MonoBehaviour target;
            public string method;
            public double due;
            public float rate;
        }

        internal static double Now { get { return (double)frame / FramesPerSecond; } }

        public static void Print(object message) { Out.WriteLine(message); }

        public static void Load(int level)
        {
            foreach (var o in objects)
            {
                o.alive = false;
            }
            objects = new List<GameObject>();
            calls.Clear();
            pending = -1;
            over = null;
            building = true;
            try
            {
                Levels[level]();
            }
            finally
            {
                building = false;
            }
            Wake(Behaviours());
        }

        /// <summary>The living object of that name, active or not (an active one first).</summary>
        public static GameObject Named(string name)
        {
            return GameObject.Find(name) ?? objects.Find(o => o.name == name);
        }

        /// <summary>The mouse moves over target (null: over nothing), taken to sit mid-screen, and, if press, the left button goes down; one frame runs.</summary>
        public static void Mouse(GameObject target, bool press)
        {
            Point(target, press, new Vector3(Screen.width / 2f, Screen.height / 2f, 0));
        }

        /// <summary>The left button goes down at screen pixel x, y (from the bottom left), over nothing; one frame runs.</summary>
        public static void Tap(float x, float y)
        {
            Point(null, true, new Vector3(x, y, 0));
        }

        private static void Point(GameObject target, bool press, Vector3 at)
        {
            over = target;
            down = press;
            mouse = at;
            Frame();
        }

        public static void Wait(float seconds)
        {
            for (long i = (long)Math.Round(seconds * FramesPerSecond); i > 0; i--)
            {
                Frame();
            }
        }

        private static void Frame()
        {
            frame++;
            var all = Behaviours();
            foreach (var b in all.Where(b => b.stage == 2 && Runs(b)))
            {
                b.stage = 3;
                Send(b, "Start");
            }
            foreach (var b in all.Where(b => b.stage == 3 && Runs(b)))
            {
                Send(b, "Update");
            }
            foreach (var call in calls.Where(c => c.due <= Now + 1e-9).ToList())
            {
                if (call.rate < 0)
                {
                    calls.Remove(call);
                }
                else
                {
                    call.due += call.rate;
                }
                if (!call.target.dead && call.target.gameObject.alive)
                {
                    Send(call.target, call.method);
                }
            }
            foreach (var o in objects.ToList())
            {
                Fall(o);
            }
            foreach (var b in Behaviours().Where(Runs))
            {
                Send(b, "OnGUI");
            }
            down = false;
            if (pending >= 0)
            {
                Load(pending);
            }
        }

        /// <summary>A rigidbody with gravity falls to the ground plane y = 0, where it stops and its object gets OnCollisionEnter.</summary>
        private static void Fall(GameObject o)
        {
            var body = o.rigidbody;
            var position = o.transform.position;
            if (!o.active || !o.alive || body == null || !body.useGravity || position.y <= 0)
            {
                return;
            }
            body.speed += 9.81f / FramesPerSecond;
            position.y = Math.Max(0, position.y - body.speed / FramesPerSecond);
            o.transform.position = position;
            if (position.y == 0)
            {
                body.speed = 0;
                o.SendMessage("OnCollisionEnter", new Collision());
            }
        }

        internal static void Schedule(MonoBehaviour target, string method, float time, float rate)
        {
            calls.Add(new Call { target = target, method = method, due = Now + time, rate = rate });
        }

        private static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        private static bool Alive(MonoBehaviour b) { return !b.dead && b.gameObject.alive && b.gameObject.active; }

        private static bool Runs(MonoBehaviour b) { return Alive(b) && b.enabled; }

        internal static void Wake(List<MonoBehaviour> list)
        {
            foreach (var b in list.Where(b => b.stage == 0 && Alive(b)))
            {
                b.stage = 1;
                Send(b, "Awake");
            }
            foreach (var b in list.Where(b => b.stage == 1 && Alive(b)))
            {
                b.stage = 2;
                Send(b, "Main");
            }
        }

        internal static void Activated(GameObject o)
        {
            foreach (var text in o.components.OfType<GUIText>())
            {
                text.Show();
            }
            if (!building)
            {
                Wake(o.components.OfType<MonoBehaviour>().ToList());
            }
        }

        /// <summary>Calls the method of that name, public or not, if target has one.</summary>
        internal static void Send(object target, string name, params object[] args)
        {
            var key = (target.GetType(), name, args.Length);
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
            {
                method = methods[key] = target.GetType()
                    .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
            }
            try
            {
                method?.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
