// Engine stand-in, not Unity: the plain object model that src/ calls (Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform). Engine.cs plays the engine's own side.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        private string ownName;

        public virtual string name { get { return ownName; } set { ownName = value; } }

        /// <summary>
        /// This destroys at once, unlike Unity, which waits until the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            var go = obj as GameObject;
            if (go != null)
            {
                go.alive = false;
                Engine.objects.Remove(go);
            }
            var component = obj as Component;
            if (component != null)
            {
                component.dead = true;
                component.gameObject.components.Remove(component);
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, alive = true;

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            AddComponent<Transform>();
        }

        public Transform transform { get { return GetComponent<Transform>(); } }
        public bool activeSelf { get { return active; } }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.active && o.name == name);
        }

        public void SetActive(bool value)
        {
            bool was = active;
            active = value;
            if (value && !was)
            {
                Engine.Activated(this);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            component.gameObject = this;
            components.Add(component);
            if (!Engine.building && component is MonoBehaviour)
            {
                Engine.Wake(new List<MonoBehaviour> { component as MonoBehaviour });
            }
            return component;
        }

        public T GetComponent<T>() where T : Component { return components.Find(c => c is T) as T; }

        public void SendMessage(string methodName, params object[] args)
        {
            foreach (var behaviour in components.ToArray())
            {
                if (behaviour is MonoBehaviour)
                {
                    Engine.Send(behaviour, methodName, args);
                }
            }
        }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Light light { get { return GetComponent<Light>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
    }

    public class Component : Object
    {
        internal bool dead;

        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

        public Renderer renderer { get { return gameObject.renderer; } }
        public Collider collider { get { return gameObject.collider; } }
        public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
        public Light light { get { return gameObject.light; } }
        public AudioSource audio { get { return gameObject.audio; } }
        public Animation animation { get { return gameObject.animation; } }
        public GUITexture guiTexture { get { return gameObject.guiTexture; } }
    }

    public class Behaviour : Component
    {
        private bool on = true;

        public virtual bool enabled { get { return on; } set { on = value; } }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>0 new, 1 awoken, 2 Main run, 3 started.</summary>
        internal int stage;

        public void Invoke(string methodName, float time)
        {
            Engine.Schedule(this, methodName, time, -1);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.Schedule(this, methodName, time, repeatRate);
        }

        public static void print(object message)
        {
            Engine.Print(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        /// <summary>
        /// This is a plain field that keeps any value as set, unlike Unity, where eulerAngles reads
        /// back in the 0 to 360 range.
        /// </summary>
        public Vector3 eulerAngles;

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            // This only adds to the stored angles, unlike Unity, which by default turns the object
            // about its own axes.
            eulerAngles = eulerAngles + new Vector3(xAngle, yAngle, zAngle);
        }
    }
}
