// The start: builds the first scene and plays the Unity player's part, one typed command a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Start
{
    /// <summary>
    /// Boot loads this scene by name after resetting the host, so every run of commands starts from
    /// it.
    /// </summary>
    public const string FirstScene = "WelcomeScene";

    public static void Boot()
    {
        EngineHost.Reset();
        EngineHost.LoadScene(FirstScene);
    }

    public static int Main()
    {
        Boot();
        string line;
        // Reading stops at end of input or at "quit". Blank lines are skipped, and each command is
        // echoed with "> " before its output so the transcript pairs them.
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0) continue;
            if (line == "quit") break;
            Console.WriteLine("> " + line);
            Console.Write(Execute(line));
        }
        return 0;
    }

    /// <summary>Runs one command and returns what it prints.</summary>
    public static string Execute(string line)
    {
        // A line splits into at most three parts, and the third keeps its inner spaces: "type Name
        // hello world" gives parts[2] "hello world". Runs of spaces between the first words
        // collapse.
        string[] parts = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        try
        {
            // A line of only spaces leaves parts empty, and the IndexOutOfRangeException thrown
            // here becomes an error line through the catch filter.
            switch (parts[0])
            {
                case "show":
                    return Show();
                case "wait":
                    // Invariant culture makes "0.5" read the same on every locale.
                    EngineHost.Run(float.Parse(parts[1], CultureInfo.InvariantCulture));
                    return "";
                case "tap":
                    // The rest of the line is joined back, so a name with spaces, such as "Play
                    // Button", reaches Find whole.
                    GameObject target = Find(string.Join(" ", parts.Skip(1)));
                    target.SendMessage("OnClick");
                    EngineHost.Step();
                    return "tapped " + target.name + "\n";
                case "type":
                    GameObject field = Find(parts[1]);
                    UIInput input = field.GetComponent<UIInput>();
                    if (input == null) return "error: " + parts[1] + " has no UIInput\n";
                    // With no text after the name, the field is set to empty before Submit.
                    input.value = parts.Length > 2 ? parts[2] : "";
                    input.Submit();
                    EngineHost.Step();
                    return "typed into " + field.name + "\n";
                case "race":
                    if (RaceManager.instance == null) return "error: no race is running\n";
                    // "race 2 41.5 3" calls Finish(2, 41.5f, 3); without the second number, 0 is
                    // passed.
                    string[] result = parts[2].Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    RaceManager.instance.Finish(int.Parse(parts[1]), float.Parse(result[0], CultureInfo.InvariantCulture), result.Length > 1 ? int.Parse(result[1]) : 0);
                    EngineHost.Step();
                    return "";
                case "back":
                    // The root AbstractController's Update reads Escape through GetKeyDown and
                    // sends it to the top view.
                    Input.PressKey(KeyCode.Escape);
                    EngineHost.Step();
                    return "";
                default:
                    return "error: unknown command " + parts[0] + "\n";
            }
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
        {
            // Only argument, format and index errors become error lines. Any other exception, such
            // as OverflowException from a number too large for int.Parse, leaves Execute.
            return "error: " + e.Message + "\n";
        }
    }

    /// <summary>The object at a path from a scene root, or the one active object of that name
    /// (NAME#i: the i-th of several, counted from 0 in the order show lists them).</summary>
    private static GameObject Find(string path)
    {
        int hash = path.LastIndexOf('#');
        // The index is read only after a '#' that is not the first character and is followed by an
        // integer. An index past the count falls through to the lookups below with the whole
        // string, '#' included.
        if (hash > 0 && int.TryParse(path.Substring(hash + 1), out int pick))
        {
            List<GameObject> all = new List<GameObject>();
            foreach (GameObject root in EngineHost.Roots) Collect(root.transform, path.Substring(0, hash), all);
            if (pick < all.Count) return all[pick];
        }
        foreach (GameObject root in EngineHost.Roots)
        {
            if (root.name == path) return root;
            if (path.StartsWith(root.name + "/"))
            {
                // Transform.Find resolves the rest as a child path and, unlike Collect, does not
                // skip inactive objects.
                Transform t = root.transform.Find(path.Substring(root.name.Length + 1));
                if (t != null) return t.gameObject;
            }
        }
        List<GameObject> named = new List<GameObject>();
        foreach (GameObject root in EngineHost.Roots) Collect(root.transform, path, named);
        // A bare name must match exactly one active object. None or several throw
        // ArgumentException, which Execute reports.
        if (named.Count == 1) return named[0];
        throw new ArgumentException(named.Count == 0 ? "no active object " + path : named.Count + " active objects named " + path);
    }

    private static void Collect(Transform t, string name, List<GameObject> found)
    {
        // An inactive object hides its whole subtree. The depth-first order matches Show's, so
        // NAME#i counts objects as show lists them.
        if (!t.gameObject.activeInHierarchy) return;
        if (t.gameObject.name == name) found.Add(t.gameObject);
        foreach (Transform child in t) Collect(child, name, found);
    }

    private static string Show()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("scene ").Append(EngineHost.LoadedScene).Append('\n');
        if (Device.Clipboard != null) sb.Append("clipboard \"").Append(Device.Clipboard).Append("\"\n");
        foreach (GameObject root in EngineHost.Roots) Show(root.transform, 0, sb);
        return sb.ToString();
    }

    /// <summary>
    /// Each pair names a component type and the field or property whose value Show prints for it.
    /// </summary>
    private static readonly string[][] Shown =
    {
        new[] { "UILabel", "text" }, new[] { "UISprite", "spriteName" },
        new[] { "UIInput", "value" }, new[] { "UIToggle", "value" },
        new[] { "AudioSource", "isPlaying" },
    };

    private static void Show(Transform t, int depth, StringBuilder sb)
    {
        if (!t.gameObject.activeInHierarchy) return;
        sb.Append(new string(' ', depth * 2)).Append(t.gameObject.name);
        foreach (string[] shown in Shown)
        {
            // A type the host cannot find is skipped for every object.
            Type type = EngineHost.FindType(shown[0]);
            Component c = type == null ? null : t.gameObject.GetComponent(type);
            if (c == null) continue;
            MemberInfo m = type.GetMember(shown[1]).First();
            object v = m is FieldInfo f ? f.GetValue(c) : ((PropertyInfo)m).GetValue(c);
            // Strings are quoted and other values are printed through ToString, so a bool shows as
            // True or False.
            sb.Append("  ").Append(shown[0]).Append('=').Append(v is string ? "\"" + v + "\"" : v);
        }
        UIWidget widget = t.gameObject.GetComponent<UIWidget>();
        // Alpha appears only below 1, with up to two decimals: 0.456 prints 0.46.
        if (widget != null && widget.alpha < 1f) sb.Append("  alpha=").Append(widget.alpha.ToString("0.##", CultureInfo.InvariantCulture));
        sb.Append('\n');
        foreach (Transform child in t) Show(child, depth + 1, sb);
    }
}
