// Plain stand-in for the Unity engine, not Unity itself: only the members the scripts in src/ call,
// written from those callers, plus Engine, through which a program plays Unity's part (it makes
// objects, presses and releases the mouse on them, runs frames and loads levels). It really runs
// the scripts: Start then Update, coroutines, SendMessage, deferred Destroy, RequireComponent and
// mouse events. There is no renderer: what a player would see or hear is printed, a line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Deferred to the end of the frame, as in Unity.</summary>
        public static void Destroy(Object obj) { Engine.doomed.Add(obj); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started, destroyed;

        public void StartCoroutine(IEnumerator routine) { Engine.Resume(this, routine); }
        public static void print(object message) { Console.WriteLine(message); }
    }

    /// <summary>No hierarchy: position and localPosition are the same point. Angles are not wrapped.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;
        public Vector3 localPosition { get => position; set => position = value; }
        public void Rotate(Vector3 eulers) { eulerAngles = eulerAngles + eulers; }
        public void Translate(Vector3 translation) { position = position + translation; }
    }

    public sealed class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public static GameObject Find(string name) => Engine.objects.Find(found => found.name == name);

        public T AddComponent<T>() where T : Component, new() => AddComponent(new T());

        /// <summary>Attaches a component made with its own constructor, as loading a scene gives a component its values.</summary>
        public T AddComponent<T>(T component) where T : Component
        {
            foreach (RequireComponent need in component.GetType().GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!components.Any(need.type.IsInstanceOfType)) AddComponent((Component)Activator.CreateInstance(need.type));
            }
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour) Engine.behaviours.Add(behaviour);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        public void SendMessage(string methodName)
        {
            if (!Send(methodName)) Console.WriteLine("SendMessage " + methodName + " has no receiver!");
        }

        internal bool Send(string methodName)
        {
            bool received = false;
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = Engine.Method(component, methodName);
                if (method == null) continue;
                method.Invoke(component, null);
                received = true;
            }
            return received;
        }

        internal void Remove(Component component) { components.Remove(component); }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    /// <summary>No clamping: a value may go past 1 or below 0.</summary>
    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    /// <summary>Screen points are world points here.</summary>
    public class Camera
    {
        public static Camera main { get; } = new Camera();
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Time
    {
        public static float deltaTime => 1f / 60f;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Application
    {
        /// <summary>The level is loaded at the end of the frame by the program, through Engine.LoadLevel.</summary>
        public static void LoadLevel(int index) { Engine.levelToLoad = index; }
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; Console.WriteLine("sound " + name + " plays"); }
        public void Stop() { isPlaying = false; Console.WriteLine("sound " + name + " stops"); }
    }

    public class ParticleSystem : Component
    {
        public void Play() { Console.WriteLine("particles " + name + " play"); }
        public void Stop() { }
    }

    public class BoxCollider : Component { }

    /// <summary>
    /// Runs the loaded level in Unity's place. A frame: Start for components not started yet, the
    /// mouse, Update, coroutines that are due, deferred Destroys; then time moves 1/60 s and a level
    /// asked for by Application.LoadLevel is handed to LoadLevel.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Object> doomed = new List<Object>();
        static readonly List<Routine> routines = new List<Routine>();
        static int frame;
        static GameObject held;
        static bool pressed, released;
        internal static int? levelToLoad;
        static double Now => frame * (double)Time.deltaTime;

        /// <summary>Set by the program: builds the level with that build index.</summary>
        public static Action<int> LoadLevel;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double wakeAt;
            public int fromFrame;
        }

        /// <summary>All objects of the level go.</summary>
        public static void Clear()
        {
            objects.Clear();
            behaviours.Clear();
            doomed.Clear();
            routines.Clear();
            held = null;
            pressed = released = false;
        }

        /// <summary>The mouse goes down on target in the next frame, at Input.mousePosition.</summary>
        public static void Press(GameObject target)
        {
            held = target;
            pressed = true;
        }

        /// <summary>The mouse comes up in the next frame.</summary>
        public static void Release() { released = true; }

        public static void Run(float seconds)
        {
            for (int i = Convert.ToInt32(seconds / Time.deltaTime); i > 0; i--) Frame();
        }

        public static void Frame()
        {
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.started || !behaviour.enabled) continue;
                behaviour.started = true;
                Method(behaviour, "Start")?.Invoke(behaviour, null);
            }
            if (held != null)
            {
                if (pressed) Mouse("OnMouseDown");
                else if (!released) Mouse("OnMouseDrag");
                if (released) { Mouse("OnMouseUp"); held = null; }
                pressed = released = false;
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.started && behaviour.enabled) Method(behaviour, "Update")?.Invoke(behaviour, null);
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.owner.destroyed) routines.Remove(routine);
                else if (frame > routine.fromFrame && Now >= routine.wakeAt - 1e-6)
                {
                    routines.Remove(routine);
                    Step(routine);
                }
            }
            foreach (Object obj in doomed)
            {
                if (!(obj is Component component)) continue;
                component.gameObject.Remove(component);
                if (!(component is MonoBehaviour behaviour)) continue;
                behaviour.destroyed = true;
                behaviours.Remove(behaviour);
            }
            doomed.Clear();
            frame++;
            if (levelToLoad is int level)
            {
                levelToLoad = null;
                LoadLevel?.Invoke(level);
            }
        }

        /// <summary>Unity sends mouse events only to an object that has a collider.</summary>
        static void Mouse(string message)
        {
            if (held.GetComponent<BoxCollider>() != null) held.Send(message);
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator body)
        {
            Step(new Routine { owner = owner, body = body });
        }

        static void Step(Routine routine)
        {
            if (!routine.body.MoveNext()) return;
            routine.wakeAt = Now + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
            routine.fromFrame = frame;
            routines.Add(routine);
        }

        internal static MethodInfo Method(object target, string name)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
        }
    }
}
