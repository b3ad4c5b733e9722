// Stands in for Unity's engine (UnityEngine): the log, the application, saved preferences, input,
// time and the inspector's attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Host.Print(message?.ToString()); }

        public static void LogError(object message) { Host.Print("Error: " + message); }
    }

    public static class Application
    {
        /// <summary>
        /// A fixed value in this stub; Unity returns the identifier set in the Player Settings.
        /// </summary>
        public static string identifier { get { return "com.DefaultCompany.Game"; } }

        public static string companyName { get { return "DefaultCompany"; } }

        /// <summary>
        /// Only logs in this stub; Unity opens the URL.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }

        /// <summary>
        /// Only logs in this stub; Unity closes the player.
        /// </summary>
        public static void Quit() { Debug.Log("Quit"); }
    }

    /// <summary>
    /// Kept in a file, so the values last from run to run as on a device: the file that
    /// PLAYERPREFS_PATH names, else .playerprefs in the user's home folder.
    /// </summary>
    public static class PlayerPrefs
    {
        static string loadedPath;
        static Dictionary<string, string> values;

        static string Path
        {
            get
            {
                return Environment.GetEnvironmentVariable("PLAYERPREFS_PATH")
                    ?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".playerprefs");
            }
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (loadedPath != Path)
                {
                    loadedPath = Path;
                    values = File.Exists(loadedPath)
                        ? File.ReadAllLines(loadedPath).Select(l => l.Split('\t')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1])
                        : new Dictionary<string, string>();
                }
                return values;
            }
        }

        static void Save()
        {
            Dictionary<string, string> saved = Values;
            File.WriteAllLines(loadedPath, saved.Select(p => p.Key + "\t" + p.Value));
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : defaultValue;
        }

        /// <summary>
        /// Writes the whole file at once; Unity keeps the change in memory until PlayerPrefs.Save
        /// or quitting.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            Values[key] = value.ToString();
            Save();
        }

        public static string GetString(string key, string defaultValue)
        {
            return Values.TryGetValue(key, out string v) ? v : defaultValue;
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }
    }

    public enum KeyCode { None, Escape }

    /// <summary>The pointer and the keys as the host sets them.</summary>
    public static class Input
    {
        internal static Vector3 pointer;
        internal static bool pressed;
        internal static KeyCode keyDown;

        public static Vector3 mousePosition { get { return pointer; } }

        /// <summary>
        /// Only button 0 can read as held in this stub; Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && pressed; }

        public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && key == keyDown; }
    }

    public static class Time
    {
        public static float deltaTime { get { return Host.FrameMs / 1000f; } }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }
}
