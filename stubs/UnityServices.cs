// Stand-in for the Unity engine's services and built-in components (UnityEngine): Time, Input,
// Debug, PlayerPrefs (in memory), Rigidbody, Collider, MeshRenderer, Sprite and audio.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode
    {
        K,
        L,
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => StandIn.Host.keysDown.Contains(key);
    }

    public static class Debug
    {
        public static void LogWarning(object message) => Console.WriteLine("[Warning] " + message);
        public static void LogError(object message) => Console.WriteLine("[Error] " + message);
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) ? v : defaultValue;

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    /// <summary>Moves by its velocity each frame; no collisions.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Collider : Component
    {
    }

    public class Material : Object
    {
        public Vector2 mainTextureOffset;
    }

    public class MeshRenderer : Component
    {
        public Material material = new Material();
    }

    /// <summary>A blank image.</summary>
    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class AudioSource : Component
    {
        /// <summary>
        /// Only writes the clip's name to the console, unlike Unity, which plays the sound.
        /// </summary>
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("[Audio] " + clip.name);
    }
}
