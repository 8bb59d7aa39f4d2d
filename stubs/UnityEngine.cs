// Stand-in for the Unity engine (a whole engine, not rebuilt here): the scene's objects and
// components and the player loop that sends the scripts their messages. Only the members that
// src/ calls, and the few that the start and the tests need to build a scene and feed it input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal virtual bool destroyed { get; set; }

        // As in Unity, a destroyed object compares equal to null and converts to false.
        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        /// <summary>The components of this type on active objects, in scene order.</summary>
        public static Object[] FindObjectsOfType(Type type) =>
            PlayerLoop.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
        public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
    }

    public sealed class GameObject : Object
    {
        bool active = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            PlayerLoop.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            PlayerLoop.AwakeActive();
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            PlayerLoop.AwakeActive();
            return component;
        }

        /// <summary>Like Unity's, finds active objects only.</summary>
        public static GameObject Find(string name) => PlayerLoop.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        internal override bool destroyed => gameObject.destroyed;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        internal Transform() { }

        public Vector3 position { get; set; }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                PlayerLoop.AwakeActive();
            }
        }

        /// <summary>A direct child by name, inactive ones too.</summary>
        public Transform Find(string name) => children.FirstOrDefault(c => c.name == name);
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;

        public void Invoke(string methodName, float time) => PlayerLoop.invokes.Add((this, methodName, PlayerLoop.time + time));

        /// <summary>Calls a message by name, as Unity does, if the script has it.</summary>
        internal void Send(string message) =>
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    /// <summary>
    /// The engine's player loop, for the start and the tests. Each frame: input events, then
    /// Update, then the due Invokes; then time moves on by one step.
    /// </summary>
    public static class PlayerLoop
    {
        public const float step = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static bool loaded;
        static Collider2D pressed;

        public static double time { get; private set; }

        static MonoBehaviour[] ActiveBehaviours() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();

        /// <summary>Loads the scene that has been built: Awake to every active behaviour.</summary>
        public static void Load()
        {
            loaded = true;
            AwakeActive();
        }

        /// <summary>Awake once, when a behaviour's object is first active in the hierarchy.</summary>
        internal static void AwakeActive()
        {
            if (!loaded) return;
            foreach (var behaviour in ActiveBehaviours())
            {
                if (behaviour.awoken || !behaviour.gameObject.activeInHierarchy) continue;
                behaviour.awoken = true;
                behaviour.Send("Awake");
            }
        }

        public static void RunFrame() => Frame(null, false, false, null);
        /// <summary>A frame in which the pointer goes down at a screen point.</summary>
        public static void Press(Vector2 point) => Frame(point, true, false, null);
        /// <summary>A frame in which the pointer is released at a screen point.</summary>
        public static void Release(Vector2 point) => Frame(point, false, true, null);
        public static void PressKey(KeyCode key) => Frame(null, false, false, key);

        public static void Wait(float seconds)
        {
            for (var end = time + seconds; time < end - 1e-6;) RunFrame();
        }

        static void Frame(Vector2? point, bool down, bool up, KeyCode? key)
        {
            if (point.HasValue) Input.mousePosition = point.Value;
            Input.buttonDown = down;
            Input.buttonUp = up;
            Input.key = key;
            var under = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero, 0).collider;
            if (down && under != null)
            {
                pressed = under;
                Tell(pressed, "OnMouseDown");
            }
            if (up && pressed != null)
            {
                var released = pressed;
                pressed = null;
                Tell(released, "OnMouseUp");
                if (released == under) Tell(released, "OnMouseUpAsButton");
            }
            // Behaviours switched on during this frame get their first Update in the next one.
            foreach (var behaviour in ActiveBehaviours())
                if (behaviour.gameObject.activeInHierarchy) behaviour.Send("Update");
            foreach (var call in invokes.Where(c => c.due <= time + 1e-6).ToArray())
            {
                invokes.Remove(call);
                if (call.target) call.target.Send(call.method);
            }
            time += step;
            Input.buttonDown = Input.buttonUp = false;
            Input.key = null;
        }

        static void Tell(Collider2D collider, string message)
        {
            foreach (var behaviour in collider.gameObject.components.OfType<MonoBehaviour>().ToArray())
                if (behaviour.gameObject.activeInHierarchy) behaviour.Send(message);
        }

        /// <summary>Unloads the scene: every object is destroyed.</summary>
        public static void Unload()
        {
            foreach (var o in objects) o.destroyed = true;
            objects.Clear();
            invokes.Clear();
            loaded = false;
            pressed = null;
            time = 0;
        }
    }
}
