// Stand-in for the Unity player's services: Time, Screen, Input, Debug, QualitySettings,
// Application with its scene loads, Resources, AsyncOperation, the yield instructions and the
// asset and component types that only keep values (Material, Renderer, Camera, BoxCollider). Not Unity's code.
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

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        private static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        /// <summary>The phone's keys: a key pressed here reads as down for the next frame.</summary>
        public static void PressKey(KeyCode key) { down.Add(key); }

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static Vector3 acceleration { get { return Vector3.zero; } }

        /// <summary>No finger and no mouse touches the screen here: taps come as OnClick messages.</summary>
        public static int touchCount { get { return 0; } }
        public static Touch GetTouch(int index) { throw new ArgumentException("no touch " + index); }
        public static Vector3 mousePosition { get { return Vector3.zero; } }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }

        internal static void EndFrame() { down.Clear(); }
        internal static void Reset() { down.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class QualitySettings
    {
        public static int level { get; private set; }
        public static void SetQualityLevel(int index) { level = index; }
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
        public static bool isPlaying { get { return true; } }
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

        /// <summary>Nothing is loaded but the blank placeholders, which nothing keeps a list of.</summary>
        public static Object[] FindObjectsOfTypeAll(Type type) { return (Object[])Array.CreateInstance(type, 0); }
        public static void UnloadAsset(Object asset) { }
        public static void UnloadUnusedAssets() { }
    }

    public class WaitForEndOfFrame { }

    public class AudioClip : Object
    {
        public float length { get { return 0f; } }
    }

    public class Texture : Object { }

    public class Material : Object
    {
        public int renderQueue = 3000;
    }

    public class Renderer : Component
    {
        public Material sharedMaterial = new Material();
    }

    public class Camera : Behaviour
    {
        public float aspect = 16f / 9f;
    }

    public class BoxCollider : Component
    {
        public Vector3 size;
    }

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
