// Stand-in for the Unity engine's services (not rebuilt here): input, camera and 2D physics for
// the pointer, screen, application, saved preferences, animation and sound, UI text. The console
// is the speaker and the vibrator: what would be heard or felt is printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public enum KeyCode { Escape = 27 }
    public enum RuntimePlatform { Android = 11 }
    public enum SystemLanguage { Chinese = 6, English = 10, Japanese = 22, Korean = 23, Unknown = 42 }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }

    public static class Input
    {
        internal static bool buttonDown, buttonUp;
        internal static KeyCode? key;
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetMouseButtonDown(int button) => button == 0 && buttonDown;
        public static bool GetMouseButtonUp(int button) => button == 0 && buttonUp;
        public static bool GetKeyDown(KeyCode code) => key == code;
    }

    public sealed class Camera : Object
    {
        public static Camera main { get; } = new Camera { name = "Main Camera" };
        /// <summary>A plain mapping: one world unit for each screen unit.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public class Collider2D : Component { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);
        public bool OverlapPoint(Vector2 point) =>
            Math.Abs(point.x - transform.position.x) <= size.x / 2 && Math.Abs(point.y - transform.position.y) <= size.y / 2;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public static class Physics2D
    {
        /// <summary>Casts of zero length only, as src/ makes them: the active collider holding the point.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) =>
            new RaycastHit2D { collider = Object.FindObjectsOfType<BoxCollider2D>().FirstOrDefault(c => c.OverlapPoint(origin)) };
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1080;
        public static int height { get; private set; } = 1920;
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Application
    {
        /// <summary>The app is built for Android phones.</summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;

        /// <summary>The system language, from LANG.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                var lang = Environment.GetEnvironmentVariable("LANG") ?? "";
                return lang.StartsWith("ko") ? SystemLanguage.Korean : lang.StartsWith("zh") ? SystemLanguage.Chinese
                    : lang.StartsWith("ja") ? SystemLanguage.Japanese : lang.StartsWith("en") ? SystemLanguage.English : SystemLanguage.Unknown;
            }
        }

        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
    }

    public static class Handheld
    {
        public static void Vibrate() => Console.WriteLine("vibrate");
    }

    /// <summary>Kept in a file beside the program, so that settings survive a restart.</summary>
    public static class PlayerPrefs
    {
        static readonly string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(path)
            ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static void SetInt(string key, int value) => Values[key] = value;
        public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var value) ? value : defaultValue;
        public static void Save() => File.WriteAllLines(path, Values.Select(p => p.Key + "=" + p.Value));

        public static void DeleteAll()
        {
            Values.Clear();
            File.Delete(path);
        }
    }

    public class Animator : Component
    {
        public float speed { get; set; } = 1;
    }

    /// <summary>A blank placeholder with a name.</summary>
    public sealed class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    /// <summary>Prints each sound that starts or stops, with its source and clip.</summary>
    public class AudioSource : Component
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public bool isPlaying { get; private set; }

        public void Play() => Start(clip);
        public void PlayOneShot(AudioClip clip) => Start(clip);

        void Start(AudioClip sound)
        {
            isPlaying = true;
            Console.WriteLine($"sound: {name} plays {sound?.name}");
        }

        public void Stop()
        {
            if (isPlaying) Console.WriteLine($"sound: {name} stops");
            isPlaying = false;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; }
    }

    public class Scrollbar : Component
    {
        public float value { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Only here so that the namespace that src/ imports exists.</summary>
    public struct Scene { }
}
