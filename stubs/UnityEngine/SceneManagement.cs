// Stand-in for the Unity engine: scenes. The start program registers a builder per scene name;
// LoadScene takes effect at the end of the frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        internal int handle;
        public string name { get; internal set; }
        public static bool operator ==(Scene a, Scene b) => a.handle == b.handle;
        public static bool operator !=(Scene a, Scene b) => a.handle != b.handle;
        public override bool Equals(object o) => o is Scene s && s == this;
        public override int GetHashCode() => handle;
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static Scene active;
        static int loads;
        static string pending;

        /// <summary>Adds a scene to the build: the builder makes its objects in code.</summary>
        public static void Register(string name, Action builder) => builders[name] = builder;

        public static Scene GetActiveScene() => active;

        /// <summary>Equals the active scene only for the loaded scene; any other name gives an invalid scene.</summary>
        public static Scene GetSceneByName(string name) => name == active.name ? active : new Scene { name = name };

        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (!builders.ContainsKey(sceneName))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            pending = sceneName;
        }

        /// <summary>Loads a scene at once, as at the start of the program.</summary>
        public static void LoadNow(string sceneName)
        {
            pending = null;
            foreach (var go in Engine.objects.Where(g => g.transform.parent is null && !g.keep).ToList()) go.DestroyTree();
            active = new Scene { name = sceneName, handle = ++loads };
            Engine.Build(builders[sceneName]);
        }

        internal static void LoadPending()
        {
            if (pending != null) LoadNow(pending);
        }

        internal static void Reset()
        {
            active = default;
            pending = null;
        }
    }
}
