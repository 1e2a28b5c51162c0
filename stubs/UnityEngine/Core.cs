// Stand-in for the Unity engine, not the engine: objects, components and the frame loop that drives
// the scripts in src/ (Awake, Start, Update, Invoke and coroutines, found by name). Only what src/
// calls is here, plus EngineHost, the host's part that runs frames and resets for a test.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Components inherit this field and nothing sets it for them, so a component's name is
        /// null here, where the engine gives a component its GameObject's name.
        /// </summary>
        public string name;
        internal bool destroyed;

        // Destroyed at once here, where the engine waits for the end of the frame.
        public static void Destroy(Object obj)
        {
            if (obj == null) return;
            obj.destroyed = true;
            obj.Release();
        }

        internal virtual void Release() { }

        // A destroyed object compares equal to null, as the engine's do.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && destroyed;
        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Neither direction calls OnEnable or OnDisable, which the engine calls on scripts that
        /// have them; activating here only runs any Awake still due.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            Wake();
        }

        // Awake runs once, when the behaviour's object is first active in the hierarchy.
        internal void Wake()
        {
            if (!activeInHierarchy) return;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray()) behaviour.Awaken();
            foreach (Transform child in transform) child.gameObject.Wake();
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        Component AddComponent(Type type)
        {
            foreach (var required in type.GetCustomAttributes<RequireComponent>(true))
                if (!components.Any(required.type.IsInstanceOfType)) AddComponent(required.type);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour && activeInHierarchy) behaviour.Awaken();
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        internal override void Release()
        {
            foreach (Transform child in transform) Destroy(child.gameObject);
            foreach (var component in components) component.destroyed = true;
            transform.SetParent(null);
            all.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal override void Release() => gameObject.components.Remove(this);
    }

    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            gameObject.Wake();
        }

        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field: changing it calls no OnEnable or OnDisable, and it only keeps Start,
        /// Update and OnRenderImage from running, through live.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal bool awoken, started;

        internal bool live => this != null && enabled && gameObject.activeInHierarchy;

        internal void Awaken()
        {
            if (awoken) return;
            awoken = true;
            Call("Awake");
        }

        // Finds a script's method by name, private ones too, as the engine does.
        internal static MethodInfo Find(Type type, string name, params Type[] parameters)
        {
            if (!methods.TryGetValue((type, name), out var method))
            {
                for (var t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, parameters, null);
                methods[(type, name)] = method;
            }
            return method;
        }

        internal void Call(string name) => Call(Find(GetType(), name));
        /// <summary>
        /// DoNotWrapExceptions lets an exception from a script's Awake, Start, Update or invoked
        /// method escape the frame and stop the host's run, where the engine logs it and goes on
        /// with the other scripts.
        /// </summary>
        internal void Call(MethodInfo method, params object[] args) => method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);

        public void Invoke(string methodName, float time)
        {
            var method = Find(GetType(), methodName);
            if (method == null) Debug.LogError("Invoke: " + GetType().Name + " has no method " + methodName + " to call.");
            else EngineHost.invokes.Add((Time.now + time, this, method));
        }

        // The routine runs at once up to its first yield.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            EngineHost.Resume(coroutine);
            return coroutine;
        }

        public void StopAllCoroutines() => EngineHost.coroutines.RemoveAll(c => c.owner == this);
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int frame;
        internal double due;
        internal bool ended => owner == null || !owner.gameObject.activeInHierarchy;
    }

    /// <summary>The host's part: runs frames as the engine's player loop would, and resets for a test.</summary>
    public static class EngineHost
    {
        internal static readonly List<(double due, MonoBehaviour owner, MethodInfo method)> invokes = new List<(double, MonoBehaviour, MethodInfo)>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>One frame of the given length: time, Start, Update, Invoke, coroutines, rendering.</summary>
        public static void Frame(float seconds)
        {
            Time.frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.now += Time.deltaTime;
            Input.NextFrame();
            var behaviours = GameObject.all.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
            foreach (var behaviour in behaviours)
                if (!behaviour.started && behaviour.live)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            foreach (var behaviour in behaviours)
                if (behaviour.live) behaviour.Call("Update");
            foreach (var call in invokes.Where(i => i.due <= Time.now).OrderBy(i => i.due).ToArray())
            {
                invokes.Remove(call);
                if (call.owner != null) call.owner.Call(call.method);
            }
            Step(c => c.routine.Current is WaitForSeconds ? c.due <= Time.now : c.routine.Current == null && c.frame < Time.frameCount);
            foreach (var behaviour in behaviours)
            {
                var render = MonoBehaviour.Find(behaviour.GetType(), "OnRenderImage", typeof(RenderTexture), typeof(RenderTexture));
                var camera = behaviour.GetComponent<Camera>();
                if (render != null && behaviour.live && camera != null && camera.enabled)
                    behaviour.Call(render, camera.Draw(), camera.targetTexture ?? new RenderTexture(Screen.width, Screen.height, 24));
            }
            Step(c => c.routine.Current is WaitForEndOfFrame);
        }

        /// <summary>Frames of the given length for a span of unscaled time, until Application.Quit is asked.</summary>
        public static void Run(float seconds, float frame = 0.1f)
        {
            for (int i = (int)Math.Ceiling(seconds / frame - 1e-4); i > 0 && !Application.quitRequested; i--) Frame(frame);
        }

        /// <summary>A clean state for a test: no objects, time 0 at timeScale 1, no input, prefs as last saved, "SampleScene".</summary>
        public static void Reset()
        {
            SceneManager.LoadScene("SampleScene");
            invokes.Clear();
            coroutines.Clear();
            Time.now = 0;
            Time.timeScale = 1f;
            Input.Clear();
            PlayerPrefs.Load();
            Screen.Reset();
            Application.quitRequested = false;
        }

        // A coroutine ends when its object is deactivated or destroyed.
        static void Step(Func<Coroutine, bool> ready)
        {
            foreach (var coroutine in coroutines.ToArray())
                if (coroutines.Contains(coroutine) && (coroutine.ended || ready(coroutine))) Resume(coroutine);
        }

        internal static void Resume(Coroutine coroutine)
        {
            coroutines.Remove(coroutine);
            if (coroutine.ended || !coroutine.routine.MoveNext()) return;
            coroutine.frame = Time.frameCount;
            if (coroutine.routine.Current is WaitForSeconds wait) coroutine.due = Time.now + wait.seconds;
            coroutines.Add(coroutine);
        }
    }
}
