// A plain stand-in for the Unity engine, which can't run here: the members that the game's scripts
// call, and the engine's own part (GameObjects with components, SendMessage for Start and
// OnTriggerEnter, a clock for Invoke). What a phone would show or do goes to standard output.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's own part: the scene's objects, the clock that runs what Invoke put off, and the
    /// lines that show what the player sees or feels, also kept in log.
    /// </summary>
    public static class Engine
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        public static readonly List<string> log = new List<string>();
        static float now;
        static readonly List<(float at, Action run)> later = new List<(float at, Action run)>();

        public static void Show(string line)
        {
            log.Add(line);
            Console.WriteLine(line);
        }

        /// <summary>
        /// Lets that much time pass and runs, in order, what Invoke put off until then.
        /// </summary>
        public static void Wait(float seconds)
        {
            now += seconds;
            foreach (var due in later.Where(l => l.at <= now).OrderBy(l => l.at).ToList())
            {
                later.Remove(due);
                due.run();
            }
        }

        internal static void Later(float seconds, Action run) => later.Add((now + seconds, run));

        /// <summary>
        /// Calls a method by name, private ones too, as the engine calls a script's messages.
        /// </summary>
        internal static void Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(target, args.Length == 0 ? null : args);
    }

    public class Object
    {
        public string name;

        public override string ToString() => name;

        protected void Show(string what) => Engine.Show(name + ": " + what);

        /// <summary>
        /// Only GameObjects are cloned here: the clone keeps the tag and stands at the given place.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            clone.Show("made at " + position);
            return clone;
        }

        public static void Destroy(Object obj)
        {
            Engine.scene.Remove(obj as GameObject);
            obj.Show("destroyed");
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        public bool activeSelf { get; private set; } = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        /// <summary>
        /// A RectTransform takes the place of the Transform, as in Unity.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this, name = name };
            if (component is Transform replacing)
            {
                components.Remove(transform);
                transform = replacing;
            }
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            activeSelf = value;
            Show("active " + value);
        }

        public void SendMessage(string methodName, params object[] args)
        {
            foreach (var component in components.ToArray())
            {
                Engine.Call(component, methodName, args);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time) => Engine.Later(time, () => Engine.Call(this, methodName));
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
    }

    public class RectTransform : Transform
    {
        Vector2 _pivot, _anchorMin, _anchorMax;
        public Vector2 pivot { get => _pivot; set { _pivot = value; Show("pivot " + value); } }
        public Vector2 anchorMin { get => _anchorMin; set { _anchorMin = value; Show("anchorMin " + value); } }
        public Vector2 anchorMax { get => _anchorMax; set { _anchorMax = value; Show("anchorMax " + value); } }
    }

    public class Collider : Component
    {
    }

    public class Rigidbody : Component
    {
        /// <summary>
        /// The sum of the forces added to the body, which this stand-in does not move.
        /// </summary>
        public Vector3 force;
        bool _isKinematic;

        public bool isKinematic { get => _isKinematic; set { _isKinematic = value; Show("isKinematic " + value); } }

        public void AddForce(Vector3 added)
        {
            force = force + added;
            Show("pushed by " + added);
        }
    }

    public class AudioSource : Component
    {
        public float volume = 1;

        public void Play() => Show("plays");
    }

    public class Sprite : Object
    {
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString() => $"({x}, {y})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public static Vector3 up => new Vector3(0, 1, 0);

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1 };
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

        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// The upper bound is left out, as in Unity's int overload.
        /// </summary>
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Application
    {
        public static void OpenURL(string url) => Engine.Show("open " + url);
    }

    public static class Handheld
    {
        public static void Vibrate() => Engine.Show("vibrate");
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        Sprite _sprite;
        Color _color;
        public Sprite sprite { get => _sprite; set { _sprite = value; Show("sprite " + value); } }
        public Color color { get => _color; set { _color = value; Show("color " + value); } }
    }

    public class Button : MonoBehaviour
    {
    }

    public class Text : MonoBehaviour
    {
        string _text;
        public string text { get => _text; set { _text = value; Show("text " + value); } }
    }

    public class Slider : MonoBehaviour
    {
        public float value;
    }
}
