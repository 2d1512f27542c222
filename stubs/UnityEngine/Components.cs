// Engine stand-in, not Unity: the components that src/ calls. Art is a placeholder: what would be
// seen or heard is printed as a line (sounds by clip name, animations, particles, shown text).
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>The first enabled camera on an active object.</summary>
        public static Camera main
        {
            // Unlike Unity, which returns the first enabled camera tagged MainCamera, this ignores
            // tags and takes the first camera in object creation order.
            get
            {
                foreach (var o in Engine.objects)
                {
                    var camera = o.GetComponent<Camera>();
                    if (o.active && camera != null && camera.enabled)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// This always returns an empty ray, unlike Unity, which casts from the camera through the
        /// screen point.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position) { return new Ray(); }
    }

    public class Collider : Behaviour { }

    public class Renderer : Behaviour { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Sprite : Object { }

    public class Texture : Object { }

    public class Collision { }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        internal float speed;
    }

    public class Light : Behaviour
    {
        public float intensity = 1, range = 10;
        public Color color = new Color(1, 1, 1);
    }

    public class Animation : Behaviour
    {
        public void Play() { Engine.Print("animation " + name); }
        public void Play(string animation) { Engine.Print("animation " + name + " " + animation); }
    }

    public class ParticleEmitter : Component
    {
        public void Emit() { Engine.Print("particles " + name); }
    }

    public class GUIText : Behaviour
    {
        private string shown;
        public int fontSize;

        public string text
        {
            get { return shown; }
            set
            {
                bool changed = value != shown;
                shown = value;
                if (changed)
                {
                    Show();
                }
            }
        }

        public override bool enabled
        {
            get { return base.enabled; }
            set
            {
                bool was = base.enabled;
                base.enabled = value;
                if (value && !was)
                {
                    Show();
                }
            }
        }

        internal void Show()
        {
            if (enabled && gameObject.active && !Engine.building)
            {
                Engine.Print("text " + name + ": " + shown);
            }
        }
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Color color;
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        private double playingUntil = -1;
        public AudioClip clip;
        public bool loop;
        public float volume = 1;

        /// <summary>For the clip's length after Play, and always while loop is set.</summary>
        public bool isPlaying { get { return playingUntil >= 0 && (loop || Engine.Now < playingUntil); } }

        public void Play()
        {
            Engine.Print("sound " + clip.name);
            playingUntil = Engine.Now + clip.length;
        }

        public void PlayOneShot(AudioClip clip) { Engine.Print("sound " + clip.name); }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Engine.Print("sound " + clip.name); }
    }
}
