// Stand-in for the Unity engine: PlayerPrefs kept in a plain text file (./PlayerPrefs.txt, or the
// path in env PLAYERPREFS), one "key<TAB>int|float<TAB>value" a line; read on first use, written by
// Save() and when the start program ends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, (bool isInt, float value)> store;
        static bool dirty;

        static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt";

        static Dictionary<string, (bool, float)> Store
        {
            get
            {
                if (store != null) return store;
                store = new Dictionary<string, (bool, float)>();
                if (File.Exists(Path))
                    foreach (var line in File.ReadAllLines(Path))
                    {
                        var p = line.Split('\t');
                        if (p.Length == 3) store[p[0]] = (p[1] == "int", float.Parse(p[2], CultureInfo.InvariantCulture));
                    }
                return store;
            }
        }

        public static bool HasKey(string key) => Store.ContainsKey(key);
        public static float GetFloat(string key) => GetFloat(key, 0f);
        public static float GetFloat(string key, float defaultValue) => Store.TryGetValue(key, out var v) && !v.Item1 ? v.Item2 : defaultValue;
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => Store.TryGetValue(key, out var v) && v.Item1 ? (int)v.Item2 : defaultValue;
        public static void SetFloat(string key, float value) => Set(key, false, value);
        public static void SetInt(string key, int value) => Set(key, true, value);

        static void Set(string key, bool isInt, float value)
        {
            if (Store.TryGetValue(key, out var old) && old == (isInt, value)) return;
            Store[key] = (isInt, value);
            dirty = true;
        }

        public static void Save()
        {
            if (!dirty) return;
            File.WriteAllLines(Path, Store.Select(p => p.Key + "\t" + (p.Value.Item1 ? "int" : "float") + "\t" + p.Value.Item2.ToString("R", CultureInfo.InvariantCulture)));
            dirty = false;
        }

        /// <summary>Forgets what was read, so the next use reads the file again (a new start).</summary>
        public static void Reload() => store = null;
    }
}
