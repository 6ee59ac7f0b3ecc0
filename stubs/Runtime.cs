/*
 * Engine stand-in: time, input, screen, application, saved settings and scene loading. Input,
 * screen size and system language are what the host set through StandIn.Host; saved settings are
 * kept in memory for the run.
 */
using System;
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public enum KeyCode { A = 97, D = 100, W = 119, Escape = 27 }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        public static Vector3 mousePosition => Host.pointer;
        public static Vector3 acceleration => Host.tilt;
        public static int touchCount => Host.touches.Length;
        public static Touch GetTouch(int index) => Host.touches[index];
        public static bool GetMouseButton(int button) => Host.held.Contains(-1 - button);
        public static bool GetMouseButtonDown(int button) => down(-1 - button);
        public static bool GetMouseButtonUp(int button) => up(-1 - button);
        public static bool GetKey(KeyCode key) => Host.held.Contains((int)key);
        public static bool GetKeyDown(KeyCode key) => down((int)key);
        public static bool GetKeyUp(KeyCode key) => up((int)key);
        static bool down(int k) => Host.held.Contains(k) && !Host.heldBefore.Contains(k);
        static bool up(int k) => !Host.held.Contains(k) && Host.heldBefore.Contains(k);
    }

    public static class Screen
    {
        public static int width => Host.screenWidth;
        public static int height => Host.screenHeight;
    }

    public enum SystemLanguage { English = 10, Russian = 30 }

    public static class Application
    {
        public static int targetFrameRate = -1;
        public static SystemLanguage systemLanguage => Host.systemLanguage;

        /// <summary>
        /// Unity opens the address in the system browser; this stub opens nothing and only records
        /// it in Host.openedUrl and prints it.
        /// </summary>
        public static void OpenURL(string url)
        {
            Host.openedUrl = url;
            Console.WriteLine("OpenURL " + url);
        }

        /// <summary>
        /// In a Unity player build Quit closes the application; this stub only sets Host.quit and
        /// prints, so the calling code goes on running.
        /// </summary>
        public static void Quit()
        {
            Host.quit = true;
            Console.WriteLine("Quit");
        }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out int v) ? v : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteKey(string key) => ints.Remove(key);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        internal static int active;
        public static void LoadScene(int sceneBuildIndex) => Engine.loadScene(sceneBuildIndex);
        public static Scene GetActiveScene() => new Scene { buildIndex = active };
    }
}
