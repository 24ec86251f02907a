// A plain stand-in for the Unity engine, written from what the scripts call: time, input, saved values, angles,
// the log, quitting and scene loading.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime => Engine.step;
    }

    public static class Mathf
    {
        /// <summary>
        /// The shortest turn from current to target, from -180 to 180 degrees.
        /// </summary>
        public static float DeltaAngle(float current, float target) => ((target - current) % 360 + 540) % 360 - 180;
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.pressed.Contains(key.ToString());

        public static bool GetButtonDown(string buttonName) => Engine.pressed.Contains(buttonName);
    }

    /// <summary>
    /// Held in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

        public static void SetInt(string key, int value) => saved[key] = value;

        public static int GetInt(string key) => saved.TryGetValue(key, out int value) ? value : 0;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void Quit() => Engine.quit = true;
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// A scene asked for during a frame is loaded at its end.
    /// </summary>
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.next = Engine.Index(sceneName);

        public static void LoadScene(int sceneBuildIndex) => Engine.next = sceneBuildIndex;
    }
}
