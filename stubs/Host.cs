/*
 * Engine stand-in, host side: what the engine, the device and the player would supply, in one
 * place. The host steps frames, sets the raw input, the screen, the system language, the device
 * and the ad outcome, builds each scene as it loads (sceneLoaded), and resets everything between
 * runs. Nothing in the game's scripts calls this.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;

namespace StandIn
{
    public static class Host
    {
        internal static readonly HashSet<int> held = new HashSet<int>();
        internal static readonly HashSet<int> heldBefore = new HashSet<int>();

        public static Vector3 pointer;
        public static Vector3 tilt;
        public static Touch[] touches = new Touch[0];
        public static int screenWidth = 1920, screenHeight = 1080;
        public static SystemLanguage systemLanguage = SystemLanguage.English;

        /// <summary>Called after a scene loads with its build index, for the host to build it.</summary>
        public static Action<int> sceneLoaded;
        public static string openedUrl;
        public static bool quit;

        public static bool charging;
        public static int volume, maxVolume = 15;

        public static bool adReady = true;
        public static ShowResult adResult = ShowResult.Finished;
        public static readonly List<string> adsShown = new List<string>();

        public static int scene => UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex;

        /// <summary>Runs one frame of dt seconds, then the input held now counts as held before.</summary>
        public static void step(float dt = 1 / 60f)
        {
            Engine.frame(dt);
            heldBefore.Clear();
            heldBefore.UnionWith(held);
        }

        public static void steps(int frames, float dt = 1 / 60f)
        {
            for (int i = 0; i < frames; i++) step(dt);
        }

        public static void key(KeyCode k, bool down) => hold((int)k, down);
        public static void mouse(bool down) => hold(-1, down);
        public static void mouse(Vector2 at, bool down)
        {
            pointer = at;
            mouse(down);
        }

        static void hold(int k, bool down)
        {
            if (down) held.Add(k);
            else held.Remove(k);
        }

        public static GameObject[] roots => Engine.objects.Where(o => o.transform.parent == null).ToArray();

        /// <summary>Destroys every object, without callbacks, and puts time, input, saved settings
        /// and the outside world back as at start.</summary>
        public static void reset()
        {
            foreach (var o in Engine.objects)
            {
                o.destroyed = true;
                foreach (var c in o.components) c.destroyed = true;
            }
            Engine.objects.Clear();
            Engine.invokes.Clear();
            PlayerPrefs.ints.Clear();
            UnityEngine.SceneManagement.SceneManager.active = 0;
            Time.time = 0;
            Time.deltaTime = 0;
            Time.timeScale = 1;
            Application.targetFrameRate = -1;
            Physics2D.gravity = new Vector2(0, -9.81f);
            Advertisement.reset();
            held.Clear();
            heldBefore.Clear();
            pointer = tilt = Vector3.zero;
            touches = new Touch[0];
            screenWidth = 1920;
            screenHeight = 1080;
            systemLanguage = SystemLanguage.English;
            sceneLoaded = null;
            openedUrl = null;
            quit = false;
            charging = false;
            volume = 0;
            maxVolume = 15;
            adReady = true;
            adResult = ShowResult.Finished;
            adsShown.Clear();
        }
    }
}
