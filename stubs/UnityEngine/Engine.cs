// A stand-in for the Unity engine's API, not Unity's code: time, maths, input, the application, the screen,
// saved preferences and the log, as the scripts in src/ call them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        // The frame's time times timeScale.
        public static float deltaTime { get; internal set; }
        internal static double now;
        internal static double unscaledNow;
    }

    public static class Mathf
    {
        // Halves round to even.
        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f, MidpointRounding.ToEven);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y) : this(x, y, 0)
        {
        }

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public Vector3 normalized { get { float m = magnitude; return m > 1E-05f ? this * (1 / m) : new Vector3(); } }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        public static float value { get { return (float)generator.NextDouble(); } }
    }

    public static class Debug
    {
        // Standard error, so that standard output holds only what a player sees and hears.
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public enum KeyCode
    {
        L
    }

    // Set by the host for the next frame; the axes are held until changed.
    public static class Input
    {
        internal static bool fire;
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static float horizontal;
        internal static float vertical;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetButtonDown(string buttonName)
        {
            return buttonName == "Fire1" && fire;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keys.Contains(key);
        }

        public static float GetAxisRaw(string axisName)
        {
            return axisName == "Horizontal" ? horizontal : axisName == "Vertical" ? vertical : 0;
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        // At the end of the frame every object of the current scene is destroyed and the named scene is built.
        public static void LoadLevel(string name)
        {
            Host.pending = name;
        }

        public static void Quit()
        {
            Host.quit = true;
            Console.WriteLine("quit");
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("url opened: " + url);
        }
    }

    public static class Screen
    {
        static bool full;

        public static bool fullScreen
        {
            get { return full; }
            set { full = value; Console.WriteLine("full screen: " + (value ? "on" : "off")); }
        }
    }

    // Kept for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public static float GetFloat(string key)
        {
            float value;
            return floats.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetFloat(string key, float value)
        {
            floats[key] = value;
        }

        public static void DeleteAll()
        {
            floats.Clear();
        }
    }
}
