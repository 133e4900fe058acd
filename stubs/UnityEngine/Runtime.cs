// Stand-in for the Unity player's services: Time, Screen, Input, Debug, Application with its
// scene loads, Resources, AsyncOperation and the yield instructions. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get { return EngineHost.FrameTime; } }
    }

    public static class Screen
    {
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        private static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        /// <summary>The phone's keys: a key pressed here reads as down for the next frame.</summary>
        public static void PressKey(KeyCode key) { down.Add(key); }

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static Vector3 acceleration { get { return Vector3.zero; } }

        internal static void EndFrame() { down.Clear(); }
        internal static void Reset() { down.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public class AsyncOperation
    {
        internal readonly string sceneName;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        public bool allowSceneActivation = false;

        internal AsyncOperation(string sceneName) { this.sceneName = sceneName; }
    }

    public static class Application
    {
        public static void LoadLevel(string name) { EngineHost.RequestScene(name); }
        public static AsyncOperation LoadLevelAsync(string name) { return EngineHost.RequestSceneAsync(name); }
    }

    public static class Resources
    {
        public static Object Load(string path) { return EngineHost.LoadPrefab(path); }

        /// <summary>An asset type answers a blank placeholder of that type; art is not shipped.</summary>
        public static Object Load(string path, Type type)
        {
            if (type == typeof(GameObject)) return Load(path);
            Object asset = (Object)Activator.CreateInstance(type, true);
            asset.name = path;
            return asset;
        }
    }

    public class WaitForEndOfFrame { }

    public class AudioClip : Object
    {
        public float length { get { return 0f; } }
    }

    public class Texture : Object { }

    /// <summary>Keeps its settings; there is no sound device.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1f;
        public bool playOnAwake = true;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = clip != null && enabled; }
        public void Stop() { isPlaying = false; }
    }
}
