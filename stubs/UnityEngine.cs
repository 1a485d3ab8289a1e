// Stand-in for the Unity engine (not rebuilt): only the types and members the game's scripts use,
// doing what Unity does with them. Host.cs holds the side the host program drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static GameObject Instantiate(GameObject original)
        {
            var copia = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copia.transform.position = original.transform.position;
            copia.transform.rotation = original.transform.rotation;
            foreach (var c in original.components.Skip(1))
            {
                var novo = (Component)c.MemberwiseClone();
                novo.gameObject = copia;
                if (novo is MonoBehaviour m) m.awoken = m.started = false;
                copia.components.Add(novo);
            }
            copia.SetActive(original.activeSelf);
            if (copia.activeSelf)
                foreach (var m in copia.components.OfType<MonoBehaviour>().ToList()) Host.Awake(m);
            return copia;
        }

        public override string ToString() => name;
    }

    public sealed class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (inScene) scene.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value) MonoBehaviour.routines.RemoveAll(r => r.owner.gameObject == this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name) => scene.FirstOrDefault(g => g.activeSelf && g.name == name);
        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
        public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(g => g.activeSelf && g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public bool CompareTag(string tag) => gameObject.tag == tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public double at;
            public int frame;
        }

        internal static List<Routine> routines = new List<Routine>();
        internal bool awoken, started;

        /// <summary>
        /// This stub returns nothing, whereas Unity's StartCoroutine returns a Coroutine object.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Resume(new Routine { owner = this, steps = routine });

        public void StartCoroutine(string methodName) =>
            StartCoroutine((IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null));

        internal static void Resume(Routine r)
        {
            try
            {
                if (!r.steps.MoveNext()) return;
            }
            catch (Exception e)
            {
                Host.Report(r.owner, "coroutine", e);
                return;
            }
            r.at = Time.time + (r.steps.Current is WaitForSeconds w ? w.seconds : 0);
            r.frame = Time.frameCount;
            routines.Add(r);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2}, {3:F2})", x, y, z, w);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    public class Collider : Component { }
    public class CharacterController : Collider { }
    /// <summary>
    /// Here velocity is a plain field that moves nothing, whereas in Unity the physics engine moves
    /// the body by it.
    /// </summary>
    public class Rigidbody : Component { public Vector3 velocity; }
    public class Camera : Behaviour { public float farClipPlane = 1000; }
    public enum LightShadows { None, Hard, Soft }
    public class Light : Behaviour { public LightShadows shadows; }
    public class CanvasGroup : Behaviour { public float alpha = 1; }
    public class Animator : Behaviour { public RuntimeAnimatorController runtimeAnimatorController; }
    public class RuntimeAnimatorController : Object { }
    public class Texture : Object { }
    public class Material : Object
    {
        public Texture mainTexture;
        public override string ToString() => $"{name} ({mainTexture})";
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        static readonly System.Random gerador = new System.Random();
        public static int Range(int min, int max) => max <= min ? min : gerador.Next(min, max);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        internal static double time;
        internal static int frameCount;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in this dictionary for as long as the process runs, unlike Unity's
        /// PlayerPrefs, which keeps them on disk between runs.
        /// </summary>
        static readonly Dictionary<string, object> valores = new Dictionary<string, object>();
        public static int GetInt(string key) => valores.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static void SetInt(string key, int value) => valores[key] = value;
        public static string GetString(string key) => valores.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetString(string key, string value) => valores[key] = value;
        public static bool HasKey(string key) => valores.ContainsKey(key);
        public static void DeleteAll() => valores.Clear();
    }

    public struct Resolution { public int width, height; }

    public static class Screen
    {
        static Resolution janela = currentResolution;
        /// <summary>
        /// Always reports 1366x768 whatever the display is, whereas Unity reports the monitor's
        /// current mode.
        /// </summary>
        public static Resolution currentResolution => new Resolution { width = 1366, height = 768 };

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            if (janela.width == width && janela.height == height) return;
            janela = new Resolution { width = width, height = height };
            Console.WriteLine($"resolution {width}x{height}" + (fullscreen ? " fullscreen" : ""));
        }
    }

    public static class QualitySettings
    {
        static int nivel = 3;

        public static void SetQualityLevel(int index)
        {
            if (nivel != index) Console.WriteLine($"quality level {index}");
            nivel = index;
        }
    }

    public static class AudioListener
    {
        static float volumeAtual = 1;

        public static float volume
        {
            get => volumeAtual;
            set
            {
                if (volumeAtual != value) Console.WriteLine($"volume {value.ToString(CultureInfo.InvariantCulture)}");
                volumeAtual = value;
            }
        }
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.LinuxPlayer;
        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
    }

    public sealed class HideInInspector : Attribute { }

    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Host.pendingScene = sceneName;
    }
}
