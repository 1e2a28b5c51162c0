// Stand-in for the Unity engine, not the engine: time, input, log, application, screen, prefs,
// maths and the attributes that src/ uses. Input.Press and Input.PressMouseButton are the host's part.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now;
        public static float time => (float)now;
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
        public static int frameCount { get; internal set; }
    }

    public enum KeyCode { None, Return, Escape, Space, LeftControl }

    public static class Input
    {
        static HashSet<object> pressed = new HashSet<object>(), down = new HashSet<object>();

        public static Vector3 mousePosition { get; set; }
        public static bool anyKeyDown => down.Count > 0;
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetMouseButtonDown(int button) => down.Contains(button);

        /// <summary>The host presses a key: it counts as down for the next frame only.</summary>
        public static void Press(KeyCode key) => pressed.Add(key);
        public static void PressMouseButton(int button) => pressed.Add(button);

        internal static void NextFrame()
        {
            down = pressed;
            pressed = new HashSet<object>();
        }

        internal static void Clear()
        {
            pressed.Clear();
            down.Clear();
            mousePosition = default;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public static class Application
    {
        /// <summary>Set by Quit; the host's run stops when it is.</summary>
        public static bool quitRequested { get; internal set; }
        /// <summary>
        /// Only sets the flag, on which the host's Run stops, where a built player of the engine
        /// exits.
        /// </summary>
        public static void Quit() => quitRequested = true;
        /// <summary>
        /// A fixed folder under the user's local application data, where the engine builds the path
        /// from the company and product names.
        /// </summary>
        public static string persistentDataPath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-standin");
    }

    public struct Resolution
    {
        public int width, height, refreshRate;
        public override string ToString() => width + " x " + height + " @ " + refreshRate + "Hz";
    }

    // A display stand-in with three modes, 1920 x 1080 and full screen at first.
    public static class Screen
    {
        public static Resolution[] resolutions => new[] { Mode(1280, 720), Mode(1600, 900), Mode(1920, 1080) };
        public static Resolution currentResolution { get; private set; }
        public static int width => currentResolution.width;
        public static int height => currentResolution.height;
        public static bool fullScreen;

        static Screen() => Reset();
        static Resolution Mode(int width, int height) => new Resolution { width = width, height = height, refreshRate = 60 };

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            currentResolution = Mode(width, height);
            fullScreen = fullscreen;
        }

        internal static void Reset() => SetResolution(1920, 1080, true);
    }

    // Save writes the prefs to a file under persistentDataPath, and a new run reads them back.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static PlayerPrefs() => Load();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllLines(file, values.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "float") + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
        }

        internal static void Load()
        {
            values.Clear();
            if (!File.Exists(file)) return;
            foreach (var fields in File.ReadAllLines(file).Select(line => line.Split('\t')))
                values[fields[0]] = fields[1] == "int" ? int.Parse(fields[2], CultureInfo.InvariantCulture) : (object)float.Parse(fields[2], CultureInfo.InvariantCulture);
        }
    }

    public static class Mathf
    {
        public static float Log10(float f) => (float)Math.Log10(f);
        public static float Max(float a, float b) => Math.Max(a, b);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    /// <summary>
    /// Equality here, and in Vector3, is the record's exact field-by-field comparison, while the
    /// engine's vector == allows a tiny tolerance.
    /// </summary>
    public record struct Vector2(float x, float y)
    {
        public static Vector2 operator /(Vector2 a, Vector2 b) => new Vector2(a.x / b.x, a.y / b.y);
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public record struct Vector4(float x, float y, float z, float w);
    public record struct Color(float r, float g, float b, float a = 1f);
    public record struct Rect(float x, float y, float width, float height);

    public class SerializeField : Attribute { }
    public class SpaceAttribute : Attribute { }
    public class ExecuteInEditMode : Attribute { }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }

    public class TextAreaAttribute : Attribute
    {
        public TextAreaAttribute(int minLines, int maxLines) { }
    }

    public class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) => this.type = type;
    }
}
