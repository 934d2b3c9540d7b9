// The game's scenes, built in code in build order (scene files are not written): each holds
// its script and what the script looks up, with the script's Inspector fields filled with
// blank placeholder objects named after the field.
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    // Inspector objects that the scene shows; the other placeholders start hidden.
    static readonly string[] Shown = { "buttons", "Buttons", "myButtons", "rccButtons", "rccCam" };

    public static void Register()
    {
        Host.AddScene("Splash", Splash);
        Host.AddScene("Loading", Screen<Loading>);
        Host.AddScene("Menu", Screen<Menu>);
        Host.AddScene("ModeSelection", Screen<ModeSelection>);
        Host.AddScene("Shop", Screen<CarSelection>);
        Host.AddScene("PraticeLevelSelection", () => LevelSelection<PracticeLevels>(1));
        Host.AddScene("BasementLevelSelection", () => LevelSelection<BasementLevels>(22));
        Host.AddScene("RoadLevelSelection", () => LevelSelection<RoadLevels>(43));
        Host.AddScene("Practice", Level<PracticeModeController>);
        Host.AddScene("Basement", Level<BasementModeController>);
        Host.AddScene("Road", Level<RoadModeController>);
    }

    // AdsManager keeps its object (with AdShow and its pause panel) across scenes; the splash's
    // AdInitialization stands apart, so that a return to scene 0 runs it again.
    static void Splash()
    {
        GameObject ads = new GameObject("AdsManager");
        ads.SetActive(false);
        ads.AddComponent<AdsManager>();
        Fill(ads.AddComponent<AdShow>());
        ads.SetActive(true);
        Script<AdInitialization>();
    }

    static void Screen<T>() where T : MonoBehaviour, new()
    {
        new GameObject("Click").AddComponent<AudioSource>();
        Script<T>();
    }

    // The level buttons' locks, named by level number, for all but the first level.
    static void LevelSelection<T>(int first) where T : MonoBehaviour, new()
    {
        for (int level = first + 1; level <= first + 20; level++) new GameObject(level.ToString());
        Screen<T>();
    }

    static void Level<T>() where T : MonoBehaviour, new()
    {
        Part(null, "parkingPoint").AddComponent<parkingPoint>();
        Part(null, "parkingPoint1").AddComponent<parkingPoint1>();
        Part(null, "parkingPoint2").AddComponent<parkingPoint2>();
        Part(null, "parkingPoint3").AddComponent<parkingPoint3>();
        GameObject traffic = new GameObject("Traffic Car") { tag = "Traffic Car" };
        GameObject body = new GameObject("Body") { tag = "Body" };
        body.AddComponent<Renderer>();
        body.transform.parent = traffic.transform;
        new GameObject("Obstacle") { layer = 8 }.AddComponent<Renderer>();
        Screen<T>();
    }

    // The script on an object of its own name, its Inspector filled before the object wakes.
    static void Script<T>() where T : MonoBehaviour, new()
    {
        GameObject go = new GameObject(typeof(T).Name);
        go.SetActive(false);
        Fill(go.AddComponent<T>());
        go.SetActive(true);
    }

    static void Fill(MonoBehaviour script)
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        {
            if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null || f.Name == "playerTag") continue;
            Type type = f.FieldType;
            object value = type == typeof(string) ? "test-" + f.Name
                : type == typeof(AudioClip) ? new AudioClip { name = f.Name }
                : type == typeof(Material) ? new Material { name = f.Name }
                : type == typeof(Texture[]) ? new[] { new Texture { name = f.Name } }
                : type == typeof(GameObject) ? Part(script, f.Name, Shown.Contains(f.Name))
                : type == typeof(Image) ? Part(script, f.Name).AddComponent<Image>()
                : type == typeof(Text) ? (object)Part(script, f.Name).AddComponent<Text>()
                : null;
            if (value is Image image) image.fillAmount = 0;
            if (value != null) f.SetValue(script, value);
        }
    }

    // A placeholder under the script's object; car1..car7 are the player's cars, car1 shown.
    static GameObject Part(Component owner, string name, bool shown = true)
    {
        GameObject part = new GameObject(name);
        if (owner != null) part.transform.parent = owner.transform;
        if (Regex.IsMatch(name, "^car[1-7]$"))
        {
            part.tag = "Player";
            part.AddComponent<Rigidbody>();
            part.AddComponent<Collider>();
            Fill(part.AddComponent<PlayerDetection>());
            shown = name == "car1";
        }
        part.SetActive(shown);
        return part;
    }
}
