// Stand-in for the Unity engine (UnityEngine): time, input, scene loading, saved settings, random
// numbers and the screen, with only the members that src/ calls. The host sets their state through
// Runtime.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>The frame's length times timeScale; fixedDeltaTime inside FixedUpdate.</summary>
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime { get { return 0.02f; } }
        public static float timeScale = 1;
    }

    public static class Input
    {
        internal static readonly HashSet<string> buttonsDown = new HashSet<string>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>True on the one frame that the host pressed the button.</summary>
        public static bool GetButtonDown(string buttonName)
        {
            return buttonsDown.Contains(buttonName);
        }

        /// <summary>The value the host holds the axis at, 0 if none.</summary>
        public static float GetAxis(string axisName)
        {
            float value;
            return axes.TryGetValue(axisName, out value) ? value : 0;
        }
    }

    public static class Application
    {
        public static int targetFrameRate;
        internal static string levelToLoad;
        internal static string openedURL;

        /// <summary>Loads the scene at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            levelToLoad = name;
        }

        /// <summary>No network call: records the address and prints it.</summary>
        public static void OpenURL(string url)
        {
            openedURL = url;
            Console.WriteLine("OpenURL " + url);
        }
    }

    /// <summary>Kept in memory for the life of the process.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public static bool HasKey(string key)
        {
            return floats.ContainsKey(key);
        }

        public static float GetFloat(string key)
        {
            float value;
            return floats.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetFloat(string key, float value)
        {
            floats[key] = value;
        }
    }

    public static class Random
    {
        internal static System.Random generator = new System.Random();

        /// <summary>From 0 to 1, both ends included.</summary>
        public static float value
        {
            get { return generator.Next(0x1000001) / (float)0x1000000; }
        }

        /// <summary>From min to max, leaving out max.</summary>
        public static int Range(int min, int max)
        {
            return min < max ? generator.Next(min, max) : min;
        }

        /// <summary>From min to max, both ends included.</summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }
    }

    /// <summary>Its size is set by the host.</summary>
    public static class Screen
    {
        public static int width = 1600;
        public static int height = 900;
    }
}
