// Stand-in for the Unity engine: what src/ and the start call, and Host, the engine's loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) => (this.x, this.y) = (x, y);
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
        public override string ToString() => $"({x:F2}, {y:F2})";
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    }

    public static class Time
    {
        /// <summary>
        /// The frame time is fixed at 0.02 in this stub, unlike Unity, where deltaTime follows the
        /// real frame time.
        /// </summary>
        public static float deltaTime => 0.02f;
        public static int frameCount { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Log(message);
    }

#pragma warning disable CS0660, CS0661 // a destroyed object == null, as in the engine
    public class Object
    {
        private bool destroyed;

        private static bool Alive(Object o) => o is not null && !o.destroyed;
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || !Alive(a) && !Alive(b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        /// <summary>
        /// Destroy takes effect at once here, while Unity destroys the object after the current
        /// Update loop.
        /// </summary>
        public static void Destroy(Object obj) => obj.destroyed = true;
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new();
        internal readonly List<Component> components = new();
        internal bool awake;
        public string name, tag;
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public bool CompareTag(string tag) => this.tag == tag;
        /// <summary>
        /// SetActive here only flips the flag and sends no OnEnable or OnDisable, unlike Unity.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public void SendMessage(string methodName, params object[] args)
        {
            foreach (Component component in components)
            {
                component.Call(methodName, args);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

        // Messages reach private methods by name, as the engine's do.
        internal void Call(string methodName, object[] args) => GetType()
            .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            ?.Invoke(this, args);
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 position => transform.position;
        /// <summary>
        /// MovePosition sets the position at once here, whereas Unity moves the body during the
        /// next physics update.
        /// </summary>
        public void MovePosition(Vector2 position) => transform.position = position;
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time) =>
            Host.invokes.Add((this, methodName, Time.frameCount + (int)MathF.Round(time / Time.deltaTime)));
    }

    // The engine's loop: a Step wakes new objects, sends FixedUpdate and Update, then runs the Invokes due.
    public static class Host
    {
        internal static readonly List<(MonoBehaviour script, string methodName, int frame)> invokes = new();

        public static void Step()
        {
            IEnumerable<GameObject> live = GameObject.all.Where(o => o != null && o.activeSelf);
            foreach (GameObject o in live.Where(o => !o.awake))
            {
                o.awake = true;
                o.SendMessage("Awake");
                o.SendMessage("OnEnable");
            }
            foreach (string message in new[] { "FixedUpdate", "Update" })
            {
                foreach (GameObject o in live)
                {
                    o.SendMessage(message);
                }
            }
            Time.frameCount++;
            foreach (var call in invokes.FindAll(call => call.frame <= Time.frameCount))
            {
                invokes.Remove(call);
                call.script.Call(call.methodName, null);
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
