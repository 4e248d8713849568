// Stand-in for the Unity engine (not the engine): input fed by Host, the game clock, the screen,
// scene loading by the build order in scenes.txt, and preferences kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Input
    {
        internal static bool held, down, up;
        internal static List<Touch> touches = new List<Touch>();
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static HashSet<KeyCode> lastKeys = new HashSet<KeyCode>();
        internal static Dictionary<string, float> axes = new Dictionary<string, float>();

        public static Vector3 mousePosition { get; internal set; }
        public static Vector3 acceleration { get; internal set; }
        public static DeviceOrientation deviceOrientation { get; internal set; }
        public static int touchCount { get { return touches.Count; } }

        /// <summary>
        /// Only button 0 is tracked, so buttons 1 and 2 always read false here, while Unity reports
        /// the right and middle buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key) && !lastKeys.Contains(key); }
        public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0; }

        internal static void EndFrame()
        {
            down = up = false;
            touches.Clear();
            lastKeys = new HashSet<KeyCode>(keys);
        }

        internal static void Clear()
        {
            keys.Clear();
            EndFrame();
            held = false;
            axes.Clear();
            mousePosition = acceleration = Vector3.zero;
            deviceOrientation = DeviceOrientation.Unknown;
        }
    }

    public static class Time
    {
        public static float deltaTime { get { return Engine.deltaTime; } }
        public static float time { get { return (float)Engine.time; } }
        /// <summary>
        /// Real time is the game clock here, so it moves only 0.02 per frame and stands still
        /// within a frame, unlike Unity, where it counts wall-clock seconds.
        /// </summary>
        public static float realtimeSinceStartup { get { return (float)Engine.time; } }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1024 by 768 screen, unlike Unity, which reports the window's actual size.
        /// </summary>
        public static int width { get { return 1024; } }
        public static int height { get { return 768; } }
    }

    public static class Application
    {
        internal static List<string> Scenes = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "scenes.txt"))
            .Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
        internal static string openedUrl;
        internal static bool quitCalled;

        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; } = "";
        public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.WindowsPlayer;

        // The scene changes at the end of the frame, as in Unity.
        public static void LoadLevel(string name) { Engine.pendingLevel = name; }
        public static void LoadLevel(int index) { LoadLevel(Scenes[index]); }
        public static void OpenURL(string url) { openedUrl = url; }
        public static void Quit() { quitCalled = true; }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) ? (int)v : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void DeleteKey(string key) { values.Remove(key); }
        public static void DeleteAll() { values.Clear(); }
    }
}
