/*
 * Starts the game in a scene, then reads commands from standard input one line at a time and
 * prints any answer Run returns. Run splits each line with Split and picks an action from the
 * first word. Commands that name an object look it up with Find among Engine.Objects, and show
 * formats that object with Show and Value by reflection. Start has to come before the first Run,
 * because it resets the engine and registers the scenes. When input ends, Quit saves the prefs and
 * flushes the log.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: builds a scene, then does the engine's part for each command read from standard
/// input (frames, held axes, key presses, button presses, app pause, scene loads, show, put).
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        // With no command-line argument the game opens in the "Menu" scene.
        Start(args.Length > 0 ? args[0] : "Menu");
        string line;
        // ReadLine returns null at the end of input, which ends the loop and leads to Quit.
        while ((line = Console.ReadLine()) != null)
        {
            string answer = Run(line);
            if (answer != null) Console.WriteLine(answer);
        }
        Quit();
        return 0;
    }

    /// <summary>Starts the game afresh in the named scene and shows its first frame, before any
    /// input can reach it.</summary>
    public static void Start(string scene)
    {
        // Engine.Reset also resets SceneManager, so the scenes are registered only after it.
        Engine.Reset();
        PlayerPrefs.Reload();
        Scenes.Register();
        SceneManager.LoadNow(scene);
        Engine.Frame();
    }

    /// <summary>What the engine does when the app closes: the prefs and the log are written.</summary>
    public static void Quit()
    {
        PlayerPrefs.Save();
        UnityEngine.Debug.Flush();
    }

    /// <summary>Runs one command; returns the answer to print, if any.</summary>
    public static string Run(string line)
    {
        // A blank or all-whitespace line gives no words and prints nothing.
        var words = Split(line);
        if (words.Count == 0) return null;
        switch (words[0])
        {
            case "frames":
                // Expects a whole number as the second word, for example "frames 50".
                Engine.Frames(int.Parse(words[1]));
                return null;
            case "hold":
                // Axes keep their values across frames until the next hold. This command runs no
                // frame itself.
                Input.SetAxis("Horizontal", Number(words[1]));
                Input.SetAxis("Vertical", Number(words[2]));
                return null;
            case "key":
                // The press lasts only for this one frame, because Engine.Frame ends with
                // Input.EndFrame, which clears pressed keys.
                Input.PressKey(words[1]);
                Engine.Frame();
                return null;
            case "click":
                // "click GameController Purchase40" matches the store button whose target is
                // GameController and whose handler is Purchase40, and prints what Purchase
                // returns. Any other click sends the handler name as a message straight to the
                // object. No frame runs after a click.
                var target = Find(words[1]);
                if (target == null) return "no object " + words[1];
                var store = Engine.Objects.Select(g => g.GetComponent<IAPButton>())
                    .FirstOrDefault(b => b != null && b.target == target && b.onPurchaseComplete == words[2]);
                if (store != null) return store.Purchase();
                // An optional fourth word is passed as an int, a float or a string, in that order
                // of preference.
                target.SendMessage(words[2], words.Count > 3 ? Argument(words[3]) : null);
                return null;
            case "pause":
            case "resume":
                // "pause" sends true and "resume" sends false to every enabled script on an active
                // object.
                Engine.Broadcast("OnApplicationPause", words[0] == "pause");
                return null;
            case "scene":
                // The frame ends with SceneManager.LoadPending, so the new scene is in place once
                // this command returns.
                SceneManager.LoadScene(words[1]);
                Engine.Frame();
                return null;
            case "show":
                var shown = Find(words[1]);
                return shown == null ? "no object " + words[1] : Show(shown);
            case "put":
                var moved = Find(words[1]);
                if (moved == null) return "no object " + words[1];
                // Only x and y change; z is kept.
                moved.transform.position = new Vector3(Number(words[2]), Number(words[3]), moved.transform.position.z);
                return null;
            default:
                return "unknown command " + words[0];
        }
    }

    /// <summary>The first active object of that name, else the first inactive one.</summary>
    public static GameObject Find(string name) =>
        Engine.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? Engine.Objects.FirstOrDefault(g => g.name == name);

    /// <summary>
    /// The invariant culture makes "0.5" parse the same whatever the machine's locale is.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>
    /// "3" becomes int 3, "0.5" becomes float 0.5, "1e3" becomes float 1000, and "Go" stays a
    /// string.
    /// </summary>
    static object Argument(string word) =>
        int.TryParse(word, out int i) ? i : float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : (object)word;

    /// <summary>
    /// Whitespace ends a word unless it is inside double quotes, and the quotes themselves are
    /// dropped. So `click "Play Button" Go` gives [click, Play Button, Go]. The any flag keeps a
    /// bare "" as an empty word, and an unclosed quote runs to the end of the line.
    /// </summary>
    static List<string> Split(string line)
    {
        var words = new List<string>();
        var word = new StringBuilder();
        bool quoted = false, any = false;
        foreach (char c in line)
        {
            if (c == '"') { quoted = !quoted; any = true; }
            else if (char.IsWhiteSpace(c) && !quoted)
            {
                if (any) words.Add(word.ToString());
                word.Clear();
                any = false;
            }
            else { word.Append(c); any = true; }
        }
        if (any) words.Add(word.ToString());
        return words;
    }

    /// <summary>The object's active state and position, then each component's public fields.</summary>
    public static string Show(GameObject go)
    {
        var text = new StringBuilder();
        text.Append(go.name).Append(" active=").Append(go.activeInHierarchy).Append(" position=").Append(go.transform.position);
        foreach (var component in go.GetComponents<Component>())
        {
            // The position is already in the first line, so the Transform is not listed.
            if (component is Transform) continue;
            text.Append("\n  ").Append(component.GetType().Name).Append(':');
            if (component is Behaviour behaviour && !behaviour.enabled) text.Append(" (disabled)");
            foreach (var field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                string value = Value(field.GetValue(component));
                // A field whose Value is null is left out: unset references and types Value has no
                // case for.
                if (value != null) text.Append(' ').Append(field.Name).Append('=').Append(value);
            }
        }
        return text.ToString();
    }

    static string Value(object v)
    {
        switch (v)
        {
            case null: return null;
            // "0.###" turns 1.23456 into "1.235" and 2 into "2".
            case float f: return f.ToString("0.###", CultureInfo.InvariantCulture);
            case int or bool: return v.ToString();
            case string s: return "\"" + s + "\"";
            // A Text or GameObject that compares equal to null is left out, like a null value.
            case Text t: return t == null ? null : "\"" + t.text + "\"";
            case GameObject g: return g == null ? null : g.name + (g.activeInHierarchy ? "(on)" : "(off)");
            // Each element is formatted with Value; elements it cannot show appear as "-".
            case Array a: return "[" + string.Join(", ", a.Cast<object>().Select(x => Value(x) ?? "-")) + "]";
            default: return null;
        }
    }
}
