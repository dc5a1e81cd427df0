using UnityEngine.SceneManagement;
// Stand-in for the Unity engine: the frame loop (Start, FixedUpdate and physics, Update,
// coroutines, scene loads), Time, Input, Debug and Application.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Runs frames the way the engine would; the start program (play/) drives it.</summary>
    public static class Engine
    {
        /// <summary>Unscaled length of one frame, in seconds.</summary>
        public const float FrameTime = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Action> nextFrame = new List<Action>();
        static bool building;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Drops every object and all engine state: a fresh start of the program.</summary>
        public static void Reset()
        {
            foreach (var go in objects.ToList()) go.DestroyTree();
            objects.Clear();
            nextFrame.Clear();
            Physics2D.Reset();
            Time.Reset();
            Input.Reset();
            SceneManager.Reset();
        }

        /// <summary>Builds a scene: Awake reaches the new scripts once every object is made, and
        /// Start before anything else can reach them.</summary>
        internal static void Build(Action builder)
        {
            building = true;
            try { builder(); }
            finally { building = false; }
            foreach (var go in objects.ToList()) if (go.activeInHierarchy) AwakeObject(go);
            RunStarts();
        }

        internal static void AwakeTree(GameObject root)
        {
            if (building) return;
            foreach (var go in root.Tree().ToList()) if (go.activeInHierarchy) AwakeObject(go);
        }

        static void AwakeObject(GameObject go)
        {
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList()) Awake(mb);
        }

        internal static void Awake(MonoBehaviour mb)
        {
            if (building || mb.awoken || mb.destroyed) return;
            mb.awoken = true;
            Send(mb, "Awake");
        }

        internal static void Later(Action action) => nextFrame.Add(action);

        /// <summary>Calls a method by name on a script, public or private, with 0 or 1 argument; a
        /// script's exception is logged, as the engine does, and the frame goes on.</summary>
        internal static void Send(MonoBehaviour mb, string name, object arg = null)
        {
            var key = (mb.GetType(), name);
            if (!methods.TryGetValue(key, out var m))
            {
                for (Type t = mb.GetType(); m == null && t != null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                         .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
                methods[key] = m;
            }
            if (m == null) return;
            try
            {
                object result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg });
                if (result is System.Collections.IEnumerator routine) mb.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        /// <summary>One frame of FrameTime unscaled seconds.</summary>
        public static void Frame()
        {
            Time.BeginFrame();
            foreach (var action in nextFrame.ToList()) { nextFrame.Remove(action); action(); }
            RunStarts();
            // Fixed steps of Time.fixedDeltaTime, as many as fit in the frame's scaled time; the
            // rest is carried on. A rounding error neither skips nor doubles a step.
            if (Time.timeScale > 0)
            {
                Time.fixedCarry += Time.deltaTime;
                while (Time.fixedCarry >= Time.fixedDeltaTime * 0.999f)
                {
                    Time.fixedCarry -= Time.fixedDeltaTime;
                    Time.inFixedStep = true;
                    ForEachScript(mb => Send(mb, "FixedUpdate"));
                    Physics2D.Step();
                    Time.inFixedStep = false;
                    RunStarts();
                }
                if (Time.fixedCarry < Time.fixedDeltaTime * 0.001f) Time.fixedCarry = 0;
            }
            ForEachScript(mb => Send(mb, "Update"));
            foreach (var go in objects.ToList())
                foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
                    foreach (var r in mb.routines.ToList())
                        if (mb.routines.Contains(r) && r.Ready) r.Step();
            Input.EndFrame();
            SceneManager.LoadPending();
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++) Frame();
        }

        static void RunStarts()
        {
            foreach (var go in objects.ToList())
                foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
                    if (!mb.started && mb.enabled && go.activeInHierarchy && !mb.destroyed)
                    {
                        mb.started = true;
                        Send(mb, "Start");
                    }
        }

        static void ForEachScript(Action<MonoBehaviour> call)
        {
            foreach (var go in objects.ToList())
                foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
                    if (mb.started && mb.enabled && go.activeInHierarchy && !mb.destroyed) call(mb);
        }

        /// <summary>Sends a message to every script, as the engine does for OnApplicationPause.</summary>
        public static void Broadcast(string message, object arg)
        {
            foreach (var go in objects.ToList())
                foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
                    if (mb.enabled && go.activeInHierarchy) Send(mb, message, arg);
        }

        /// <summary>Every object, active or not, in the order they were made.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;
    }

    public static class Time
    {
        static float scaledTime, fixedStep = Engine.FrameTime, frameDelta;
        internal static bool inFixedStep;
        internal static float fixedCarry;
        public static float timeScale = 1f;
        public static float time => scaledTime;
        public static float deltaTime => inFixedStep ? fixedStep : frameDelta;
        public static float fixedDeltaTime { get => fixedStep; set => fixedStep = value; }
        public static int frameCount { get; private set; }

        internal static void BeginFrame()
        {
            frameCount++;
            frameDelta = Engine.FrameTime * timeScale;
            scaledTime += frameDelta;
        }

        internal static void Reset()
        {
            scaledTime = frameDelta = fixedCarry = 0;
            fixedStep = Engine.FrameTime;
            timeScale = 1f;
            frameCount = 0;
        }
    }

    /// <summary>Raw axes and key presses, as the start program sets them.</summary>
    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> pressed = new HashSet<string>();

        public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0f;
        public static bool GetKeyDown(string name) => pressed.Contains(name);
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        /// <summary>Holds the key down during the next frame.</summary>
        public static void PressKey(string name) => pressed.Add(name);
        internal static void EndFrame() => pressed.Clear();
        internal static void Reset() { axes.Clear(); pressed.Clear(); }
    }

    /// <summary>Logs to the log file (./Player.log, as on a device, or the path in env PLAYERLOG).</summary>
    public static class Debug
    {
        static StreamWriter writer;

        static StreamWriter Writer => writer ??= new StreamWriter(Environment.GetEnvironmentVariable("PLAYERLOG") ?? "Player.log", false);

        public static void Log(object message) => Writer.WriteLine(message);
        public static void LogError(object message) => Writer.WriteLine("Error: " + message);
        public static void LogException(Exception e) => Writer.WriteLine("Exception: " + e);
        public static void Flush() => writer?.Flush();
    }

    public enum RuntimePlatform { WindowsEditor, Android, IPhonePlayer }

    public static class Application
    {
        /// <summary>The game is built for Android, and the stand-in plays the phone.</summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;

        public static void OpenURL(string url)
        {
            Console.WriteLine("open URL " + url);
            Debug.Log("OpenURL " + url);
        }
    }
}
