// Stand-in for Unity's services: input, screen, time, levels, PlayerPrefs and WWW. Only the members
// that src/ calls, and the few the host needs to set input.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public enum KeyCode { Space, Escape }

    public static class Input
    {
        static readonly HashSet<string> keys = new HashSet<string>();

        /// <summary>The pointer in pixels; the host keeps it until changed.</summary>
        public static Vector3 mousePosition;

        /// <summary>The key is held and pressed during the next frame only.</summary>
        public static void Press(string key) => keys.Add(key.ToLowerInvariant());

        internal static void EndFrame() => keys.Clear();

        public static bool GetKey(string name) => keys.Contains(name);
        public static bool GetKey(KeyCode key) => GetKey(key.ToString().ToLowerInvariant());
        public static bool GetKeyDown(string name) => GetKey(name);
        public static bool GetKeyDown(KeyCode key) => GetKey(key);
    }

    public static class Screen
    {
        public static int width = 1200;
        public static int height = 600;
    }

    public static class Time
    {
        /// <summary>The host's fixed frame time.</summary>
        public static float deltaTime = 0.02f;
    }

    public static class Application
    {
        public static int loadedLevel;
        public static bool quitting;

        internal static int? levelToLoad;

        /// <summary>The level replaces the scene at the end of the frame.</summary>
        public static void LoadLevel(int index) => levelToLoad = index;

        public static void Quit() => quitting = true;
    }

    /// <summary>Kept for the process's life, across levels; nothing is written to disk.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value) => ints[key] = value;
    }

    /// <summary>Fetches the URL with .NET's HttpClient, which honours the http_proxy setting.</summary>
    public class WWW
    {
        readonly Task<string> request;

        public WWW(string url)
        {
            request = Fetch(url);
        }

        static async Task<string> Fetch(string url)
        {
            using var client = new HttpClient();
            using var reply = await client.GetAsync(url);
            return await reply.Content.ReadAsStringAsync();
        }

        public bool isDone => request.IsCompleted;

        /// <summary>The reply's body; empty while waiting or when the request failed.</summary>
        public string text => request.IsCompletedSuccessfully ? request.Result : "";

        /// <summary>Waits up to the given time for the reply.</summary>
        internal void Wait(TimeSpan timeout)
        {
            try { request.Wait(timeout); }
            catch (AggregateException) { }
        }
    }
}
