// Stand-in for the Unity values and components the game's scripts use (Vector3, Quaternion,
// Color, KeyCode, audio, physics, rendering, Gizmos, WaitForSeconds, UnityEngine.UI):
// Unity is the game's host and can't run here. Nothing is simulated or drawn; each keeps
// the state the scripts set, so that the start and the tests can read it.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
    }

    // Kept as its Euler angles: the scripts only set and read those.
    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion Euler(Vector3 euler) { return new Quaternion { eulerAngles = euler }; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a); }
    }

    public enum KeyCode { None, Escape }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) { }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Collider : Component { }

    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; private set; }
    }

    public class Texture : Object { }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material[] materials = { new Material() };
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    // Records what is drawn, a line a shape, so that it can be printed.
    public static class Gizmos
    {
        public static Color color;
        public static readonly List<string> Drawn = new List<string>();
        public static void DrawLine(Vector3 from, Vector3 to) { Drawn.Add("line " + from + " -> " + to + " " + color); }
        public static void DrawWireSphere(Vector3 center, float radius) { Drawn.Add("wire sphere " + center + " radius " + radius.ToString(CultureInfo.InvariantCulture) + " " + color); }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1;
        public float fillAmount { get { return fill; } set { fill = System.Math.Clamp(value, 0f, 1f); } }
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}
