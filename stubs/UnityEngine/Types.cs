// Engine stand-in, not Unity: the value types and static services that src/ calls. Input, time and
// the screen come from Engine.cs; nothing is rendered.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red { get { return new Color(1, 0, 0); } }
        public static Color blue { get { return new Color(0, 0, 1); } }

        public static Color Lerp(Color a, Color b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Ray
    {
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;

        public static float Cos(float f) { return (float)Math.Cos(f); }
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0, 1); }

        public static float PingPong(float t, float length)
        {
            // For negative t, % keeps the sign, so the result differs from Unity, which first
            // wraps t into 0 to 2·length.
            float m = t % (length * 2);
            return length - Math.Abs(m - length);
        }

        /// <summary>Smooth noise in 0..1: corner values of the unit grid, eased between.</summary>
        public static float PerlinNoise(float x, float y)
        {
            // This is value noise from hashed grid corners, unlike Unity's gradient Perlin noise,
            // so the same inputs give other values.
            int ix = (int)Math.Floor(x), iy = (int)Math.Floor(y);
            float fx = x - ix, fy = y - iy;
            fx = fx * fx * (3 - 2 * fx);
            fy = fy * fy * (3 - 2 * fy);
            float low = Lerp(Corner(ix, iy), Corner(ix + 1, iy), fx);
            float high = Lerp(Corner(ix, iy + 1), Corner(ix + 1, iy + 1), fx);
            return Lerp(low, high, fy);
        }

        private static float Corner(int x, int y)
        {
            unchecked
            {
                int h = x * 374761393 + y * 668265263;
                h = (h ^ (h >> 13)) * 1274126177;
                return ((h ^ (h >> 16)) & 0xffff) / 65535f;
            }
        }
    }

    public static class Random
    {
        private static readonly System.Random dice = new System.Random();

        /// <summary>Leaves out max.</summary>
        public static int Range(int min, int max) { return max <= min ? min : dice.Next(min, max); }
    }

    public static class Time
    {
        public static float time { get { return (float)Engine.Now; } }
        /// <summary>
        /// This is fixed at 1/60 s, unlike Unity, where it is the measured length of the last
        /// frame.
        /// </summary>
        public static float deltaTime { get { return 1f / Engine.FramesPerSecond; } }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get { return Engine.mouse; } }
        public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.down; }
    }

    public static class Screen
    {
        public static int width = 1024, height = 768;
        public static bool showCursor = true, fullScreen;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public static class Physics
    {
        /// <summary>Hits what the player says the mouse is over, if it lives, is active and its collider is on.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            // The ray is not used at all, unlike Unity, which tests colliders along it.
            var over = Engine.over;
            var collider = over != null && over.alive && over.active ? over.collider : null;
            hitInfo = new RaycastHit { collider = collider != null && collider.enabled ? collider : null };
            return hitInfo.collider != null;
        }
    }

    public class GUIStyle
    {
        public static readonly GUIStyle none = new GUIStyle();
    }

    public static class GUI
    {
        /// <summary>True in the frame in which the left button went down inside position (y from the top).</summary>
        public static bool Button(Rect position, string text)
        {
            float x = Engine.mouse.x, y = Screen.height - Engine.mouse.y;
            return Engine.down && x >= position.x && x < position.x + position.width
                && y >= position.y && y < position.y + position.height;
        }

        public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, text); }
    }

    public static class Application
    {
        public static void LoadLevel(int index)
        {
            Engine.Print("load level " + index);
            Engine.pending = index;
        }

        public static void OpenURL(string url) { Engine.Print("open " + url); }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Print(message); }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { }
    }
}
