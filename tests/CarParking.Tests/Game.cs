using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test boots the game afresh through the start's scenes; none may log an exception.
public abstract class Game : IDisposable
{
    protected readonly StringWriter Out = new StringWriter(), Log = new StringWriter();

    protected Game()
    {
        // Reset comes before Scenes.Register, because Reset also clears the scene list.
        Host.Reset();
        Host.Out = Out;
        Host.Log = Log;
        Scenes.Register();
    }

    /// <summary>
    /// Host.Call writes "[exception]" to Log whenever a script throws, so any swallowed script
    /// error still fails the test here.
    /// </summary>
    public void Dispose() { Assert.DoesNotContain("[exception]", Log.ToString()); }

    // Starts at the splash; prefs that a test sets first are the player's saved ones.
    protected void Boot() { Host.Start(); }

    // Past the splash's first frame (ads started), straight to a scene.
    protected void Open(string scene)
    {
        Boot();
        // This one frame runs the splash's Start, which starts the ads, before the test leaves the
        // splash.
        Host.Frame();
        Go(scene);
    }

    // Loads a scene and runs its first frame.
    protected static void Go(string scene)
    {
        // LoadLevel only queues the load. The first frame still runs the old scene and loads the
        // new one at its end; the second frame runs the new scene's Start and first Update.
        Application.LoadLevel(scene);
        Host.Frame();
        Host.Frame();
    }

    protected static T Script<T>() { return (T)(object)UnityEngine.Object.FindObjectOfType(typeof(T)); }
    /// <summary>
    /// This searches every live object, inactive ones too, unlike GameObject.Find. Tests rely on
    /// that to show a hidden panel again.
    /// </summary>
    protected static GameObject Obj(string name) { return Host.Objects.First(g => g.name == name); }
    protected static bool Shown(string name) { return Obj(name).activeSelf; }
    protected static bool OnScreen(string ad) { return Stubs.Ads.Banners.Contains(ad) || Stubs.Ads.OnScreen == ad; }

    // Presses a button (a public method) on the live script of that name.
    protected static void Press(string script, string method)
    {
        object target = Host.Objects.SelectMany(g => g.GetComponents<MonoBehaviour>()).First(s => s.GetType().Name == script);
        // The button runs as the frame's input, after Start and before Update. Its exceptions
        // bypass Host.Call and so fail the test at once.
        Host.Frame(() => target.GetType().GetMethod(method).Invoke(target, null));
    }
}
