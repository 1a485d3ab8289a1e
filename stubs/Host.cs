// Stand-in for the Unity engine: the host's side, which the engine's player loop drives in Unity.
// The host program builds the scenes, runs the frames and delivers the physics' trigger messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>The scenes of the build, by name; each builds that scene's objects.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

        internal static string pendingScene;
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        public static RuntimePlatform Platform { set => Application.platform = value; }

        /// <summary>The loaded scene's objects, active or not.</summary>
        public static IEnumerable<GameObject> SceneObjects => GameObject.scene;

        public static IEnumerable<Component> Components(GameObject gameObject) => gameObject.components;

        /// <summary>An asset object: it is not in the scene, and Instantiate copies it into the scene.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        /// <summary>One frame: Awake, Start, Update, the coroutines, then a scene load if one was asked.</summary>
        public static void Frame(float step)
        {
            Time.deltaTime = step;
            Time.time += step;
            Time.frameCount++;
            foreach (var b in Behaviours())
                if (!b.awoken) Awake(b);
            foreach (var b in Behaviours())
                if (b.enabled && !b.started && b.gameObject.activeSelf)
                {
                    b.started = true;
                    Send(b, "Start", null);
                }
            foreach (var b in Behaviours())
                if (b.enabled && b.started && b.gameObject.activeSelf) Send(b, "Update", null);
            foreach (var r in MonoBehaviour.routines.ToList())
                if (r.frame < Time.frameCount && r.at <= Time.time + 0.0001f && MonoBehaviour.routines.Remove(r))
                    MonoBehaviour.Resume(r);
            if (pendingScene != null) LoadPending();
        }

        /// <summary>The physics' message (OnTriggerEnter, OnTriggerStay, OnTriggerExit) to an active object.</summary>
        public static void Trigger(GameObject target, string message, Collider other)
        {
            if (target.activeSelf)
                foreach (var b in target.components.OfType<MonoBehaviour>().ToList()) Send(b, message, other);
        }

        internal static void Awake(MonoBehaviour b)
        {
            b.awoken = true;
            Send(b, "Awake", null);
        }

        internal static void Report(MonoBehaviour b, string where, Exception e) =>
            Console.WriteLine($"{e.GetType().Name} in {b.GetType().Name}.{where} on {b.name}: {e.Message}");

        static List<MonoBehaviour> Behaviours() =>
            GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        static void Send(MonoBehaviour b, string message, object argument)
        {
            var key = (b.GetType(), message);
            if (!messages.TryGetValue(key, out var m))
                messages[key] = m = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                m?.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Report(b, message, e.InnerException);
            }
        }

        static void LoadPending()
        {
            var name = Scenes.Keys.FirstOrDefault(k => string.Equals(k, pendingScene, StringComparison.OrdinalIgnoreCase));
            if (name == null) Console.WriteLine($"scene '{pendingScene}' is not in the build");
            pendingScene = null;
            if (name == null) return;
            GameObject.scene.Clear();
            MonoBehaviour.routines.Clear();
            Scenes[name]();
            Console.WriteLine($"scene {name} loaded");
        }
    }
}
