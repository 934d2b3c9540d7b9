// The start: does Unity's part for the game on the stand-ins of stubs/ (loads scene 0 and the
// scenes after it, runs the frames, routes buttons, keys, triggers and collisions) and takes a
// player's commands, one a line from standard input; see README for the list. After each
// command it prints what the command changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    static readonly StringWriter output = new StringWriter(), log = new StringWriter();

    public static void Main()
    {
        Host.Out = output;
        Host.Log = log;
        Scenes.Register();
        Host.Start();
        Flush();
        string line;
        while (!Host.Quitting && (line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "") continue;
            Dictionary<string, string> before = State();
            try { Command(line.Trim()); }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException) { output.WriteLine("? " + e.Message); }
            Flush();
            Dictionary<string, string> after = State();
            bool sceneChanged = before["scene"] != after["scene"];
            foreach (string key in after.Keys.Union(before.Keys))
            {
                if (sceneChanged && key.StartsWith("object ")) continue;
                after.TryGetValue(key, out string now);
                before.TryGetValue(key, out string was);
                if (now != was) Console.WriteLine(key + ": " + (now ?? "gone"));
            }
        }
    }

    static void Command(string line)
    {
        string[] words = line.Split(' ', 2);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "wait": Host.Run(float.Parse(rest, CultureInfo.InvariantCulture)); break;
            case "key": Host.Hold(Enum.Parse<KeyCode>(rest, true)); Host.Frame(); break;
            case "enter": case "leave": case "hit": Host.Frame(() => Touch(words[0], rest)); break;
            case "ad": Host.Frame(() => Stubs.Ads.Close(rest)); break;
            case "net": Application.internetReachability = rest == "off" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork; break;
            case "path": Path(rest); break;
            case "show": foreach (KeyValuePair<string, string> entry in State()) output.WriteLine(entry.Key + ": " + entry.Value); break;
            default: Host.Frame(() => Press(words[0], rest)); break;
        }
    }

    // A button: the public method of that name on the newest live script that has it.
    static void Press(string name, string text)
    {
        string[] parts = name.Split('.');
        object[] args = text == "" ? new object[0] : new object[] { text };
        MonoBehaviour target = Host.Objects.AsEnumerable().Reverse().Where(g => g.activeInHierarchy)
            .SelectMany(g => g.GetComponents<MonoBehaviour>())
            .FirstOrDefault(s => (parts.Length == 1 || s.GetType().Name == parts[0])
                && s.GetType().GetMethods().Any(m => m.Name == parts[^1] && m.DeclaringType == s.GetType() && m.GetParameters().Length == args.Length));
        if (target == null) output.WriteLine("? no script here has " + name);
        else Host.Call(target, parts[^1], args);
    }

    // The player's car enters or leaves a trigger, or hits an object.
    static void Touch(string how, string name)
    {
        GameObject target = GameObject.Find(name), car = GameObject.FindWithTag("Player");
        if (target == null || car == null) output.WriteLine("? no " + (car == null ? "car" : name) + " here");
        else if (how == "hit") car.SendMessage("OnCollisionEnter", new Collision(target));
        else target.SendMessage(how == "enter" ? "OnTriggerEnter" : "OnTriggerExit", car.GetComponent<Collider>());
    }

    // A PathScript object with the given waypoints as children, its gizmos drawn and printed.
    static void Path(string points)
    {
        GameObject path = new GameObject("Path");
        PathScript script = path.AddComponent<PathScript>();
        int count = 0;
        foreach (string point in points.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            float[] v = point.Split(',').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
            GameObject waypoint = new GameObject("waypoint" + ++count);
            waypoint.transform.parent = path.transform;
            waypoint.transform.position = new Vector3(v[0], v[1], v[2]);
        }
        Gizmos.Drawn.Clear();
        Host.Call(script, "OnDrawGizmos");
        foreach (string shape in Gizmos.Drawn) output.WriteLine("[gizmo] " + shape);
    }

    // The active scene, the time scale, the network, the prefs, the ads on screen and each object of the scene.
    static Dictionary<string, string> State()
    {
        Dictionary<string, string> state = new Dictionary<string, string>
        {
            ["scene"] = Host.SceneName,
            ["timeScale"] = Time.timeScale.ToString(CultureInfo.InvariantCulture),
            ["network"] = Application.internetReachability.ToString(),
        };
        foreach (KeyValuePair<string, object> pref in Host.Prefs.OrderBy(p => p.Key)) state["pref " + pref.Key] = pref.Value.ToString();
        foreach (string ad in Stubs.Ads.Banners.Append(Stubs.Ads.OnScreen).Where(a => a != null)) state["ad " + ad] = "on screen";
        foreach (GameObject g in Host.Objects)
        {
            string name = g.name;
            for (Transform t = g.transform.parent; t != null; t = t.parent) name = t.gameObject.name + "/" + name;
            Text text = g.GetComponent<Text>();
            Image image = g.GetComponent<Image>();
            state["object " + name] = (g.activeSelf ? "shown" : "hidden")
                + (text != null ? " \"" + text.text + "\"" : "")
                + (image != null ? " fill " + image.fillAmount.ToString("0.###", CultureInfo.InvariantCulture) + (image.enabled ? "" : " disabled") : "");
        }
        return state;
    }

    // What the frames printed, each distinct line once with how many times it came.
    static void Flush()
    {
        Write(output, Console.Out);
        Write(log, Console.Error);
    }

    static void Write(StringWriter buffer, TextWriter to)
    {
        foreach (IGrouping<string, string> same in buffer.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).GroupBy(l => l))
            to.WriteLine(same.Key + (same.Count() > 1 ? " (x" + same.Count() + ")" : ""));
        buffer.GetStringBuilder().Clear();
    }
}
