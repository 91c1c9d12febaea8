// Stand-in for the Unity engine, which does not run here: only the members that the scripts in src/ call,
// plus the editor's part (Engine) that the example plays.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        /// <summary>
        /// Gives an empty string, unlike Unity, where an object's ToString gives its name and type.
        /// </summary>
        public override string ToString() => ""; // what the screen shows of it
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time) => Engine.invokes.Add((Time.time + time, this, methodName));
    }

    public class GameObject
    {
        public string name;
        public readonly GameObject parent;
        public readonly List<Component> components = new();
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (parent == null || parent.activeInHierarchy);

        public GameObject(string name, GameObject parent = null)
        {
            (this.name, this.parent) = (name, parent);
            Engine.objects.Add(this);
        }

        /// <summary>
        /// Only sets the flag in this stub; Unity also calls OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            // Unity calls Awake on a newly added script at once; this stub calls nothing here.
            components.Add(new T { gameObject = this });
            return (T)components[^1];
        }

        public override string ToString() => string.Join(" ", components.Select(c => c.ToString()).Prepend(name).Where(s => s != ""));
    }

    public class HeaderAttribute(string header) : Attribute { public readonly string header = header; }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
    }

    public static class Time { public static float time, deltaTime; }

    public record struct Color(float r, float g, float b, float a);

    public record Sprite(string name);

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public override string ToString() => sprite.name;
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new();
        public bool GetBool(string name) => bools.GetValueOrDefault(name);
        public void SetBool(string name, bool value) => bools[name] = value;
        public override string ToString() => string.Join(" ", bools.Select(p => p.Key + "=" + p.Value));
    }

    public class AudioSource : Component
    {
        public float volume;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public override string ToString() => isPlaying ? "playing at " + volume : "";
    }

    // The editor's part.
    public static class Engine
    {
        public static List<(string name, Action build)> scenes = new();
        public static readonly List<GameObject> objects = new();
        internal static readonly List<(float at, MonoBehaviour by, string method)> invokes = new();
        static readonly HashSet<MonoBehaviour> started = new();
        static double time;

        public static GameObject Find(string name) => objects.Find(o => o.name == name);

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time = (float)(time += deltaTime);
            foreach (MonoBehaviour c in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
                if (c.gameObject.activeInHierarchy)
                {
                    if (started.Add(c))
                        Call(c, "Start");
                    Call(c, "Update");
                }
            foreach (var i in invokes.Where(i => i.at <= Time.time).ToList())
                if (invokes.Remove(i) && objects.Contains(i.by.gameObject))
                    Call(i.by, i.method);
        }

        static void Call(object target, string method) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, null);
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    public class Image : EventSystems.UIBehaviour
    {
        public Sprite sprite;
        public Color color = new(1, 1, 1, 1);
        public override string ToString() => (sprite?.name + " alpha " + Math.Round(color.a, 2)).TrimStart();
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name, int buildIndex);

    public static class SceneManager
    {
        static Scene active;
        public static Scene GetActiveScene() => active;
        public static void LoadScene(string sceneName) => LoadScene(Engine.scenes.FindIndex(s => s.name == sceneName));

        public static void LoadScene(int sceneBuildIndex)
        {
            // This stub loads at once; Unity finishes a LoadScene call during the next frame.
            Engine.objects.Clear();
            active = new Scene(Engine.scenes[sceneBuildIndex].name, sceneBuildIndex);
            Engine.scenes[sceneBuildIndex].build();
        }

        // Only one scene is ever loaded.
        public static void UnloadSceneAsync(string sceneName)
        {
            // This stub clears the objects at once and returns nothing, unlike Unity's, which
            // unloads over later frames and returns an AsyncOperation.
            if (sceneName == active.name)
                Engine.objects.Clear();
        }
    }
}
