// Stand-in for the Unity engine's services (UnityEngine): resources, saved preferences, time, screen,
// application, log, input and immediate-mode GUI, with only the members that the game's scripts call.
// The host (Engine) sets what they answer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>The registered prefab of that name; a blank placeholder where there is none.</summary>
        public static Object Load(string path) => Engine.prefabs.TryGetValue(path, out Prefab prefab) ? prefab : new Prefab { name = path };

        /// <summary>Art and fonts are blank placeholders of the asked type.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset = (Object)Activator.CreateInstance(systemTypeInstance);
            asset.name = path;
            return asset;
        }
    }

    /// <summary>Kept in memory; when the host names a file, loaded from it and written to it on each change.</summary>
    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>(StringComparer.Ordinal);
        internal static string file;

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out int value) ? value : defaultValue;

        public static void SetInt(string key, int value)
        {
            values[key] = value;
            if (file != null)
                File.WriteAllLines(file, values.Select(entry => entry.Key + "=" + entry.Value));
        }

        internal static void Load(string path)
        {
            values.Clear();
            file = path;
            if (!File.Exists(path))
                return;
            foreach (string line in File.ReadAllLines(path))
            {
                int split = line.LastIndexOf('=');
                if (split > 0 && int.TryParse(line.Substring(split + 1), out int value))
                    values[line.Substring(0, split)] = value;
            }
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>Scaled seconds since the engine was reset.</summary>
        internal static double time;
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
    }

    public static class Application
    {
        internal static bool quitting;

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            quitting = true;
        }

        public static void OpenURL(string url) => Debug.Log("Application.OpenURL " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { Escape = 27 }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static readonly List<Touch> touchList = new List<Touch>();
        internal static float horizontal;
        internal static KeyCode? keyDown;

        public static int touchCount => touchList.Count;
        public static Touch[] touches => touchList.ToArray();

        public static float GetAxis(string axisName) => axisName == "Horizontal" ? horizontal : 0;

        public static bool GetKeyDown(KeyCode key) => keyDown == key;
    }

    public static class GUI
    {
        internal static string pressed;

        /// <summary>True in the frame where the host pressed the button of that label.</summary>
        public static bool Button(Rect position, string text) => text == pressed;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
