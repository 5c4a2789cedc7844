// Stand-in for the engine's scene manager (namespace UnityEngine.SceneManagement): scenes are not rebuilt; it records
// the scene that was asked for (the active one, those loaded beside it) and prints a line for each load.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
        public bool isLoaded { get { return name != null && SceneManager.loaded.Contains(name); } }
    }

    public static class SceneManager
    {
        internal static readonly List<string> loaded = new List<string>();
        private static Scene active;
        /// <summary>The build's scene list, by index: the main menu is 0.</summary>
        public static readonly Dictionary<int, string> BuildScenes = new Dictionary<int, string> { { 0, "MENU" } };

        internal static void Reset()
        {
            loaded.Clear();
            active = new Scene { name = BuildScenes[0], buildIndex = 0 };
            loaded.Add(active.name);
        }

        /// <summary>The host says which scene the engine has loaded.</summary>
        public static void SetLoaded(string name, int buildIndex)
        {
            BuildScenes[buildIndex] = name;
            loaded.Clear();
            loaded.Add(name);
            active = new Scene { name = name, buildIndex = buildIndex };
        }

        public static IEnumerable<string> LoadedScenes { get { return loaded.ToArray(); } }
        public static Scene GetActiveScene() { return active; }

        public static Scene GetSceneByName(string name)
        {
            return loaded.Contains(name) ? new Scene { name = name, buildIndex = IndexOf(name) } : new Scene();
        }

        private static int IndexOf(string name)
        {
            foreach (var p in BuildScenes) if (p.Value == name) return p.Key;
            return -1;
        }

        public static void LoadScene(int index) { LoadScene(BuildScenes.TryGetValue(index, out var n) ? n : "scene " + index, LoadSceneMode.Single); }
        public static void LoadScene(string name) { LoadScene(name, LoadSceneMode.Single); }
        /// <summary>
        /// Unlike Unity, which loads a scene in the next frame, this records the new active scene
        /// at once. It creates and destroys no objects, so the objects of the scene that was left
        /// stay alive.
        /// </summary>
        public static void LoadScene(string name, LoadSceneMode mode)
        {
            EngineLoop.Print("[scene] load " + name + (mode == LoadSceneMode.Additive ? " (additive)" : ""));
            if (mode == LoadSceneMode.Single)
            {
                int index = IndexOf(name);
                SetLoaded(name, index);
            }
            else if (!loaded.Contains(name)) loaded.Add(name);
        }
        /// <summary>
        /// The load is already recorded when this returns, and the AsyncOperation it gives carries
        /// no progress.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string name, LoadSceneMode mode) { LoadScene(name, mode); return new AsyncOperation(); }
        public static AsyncOperation UnloadSceneAsync(string name)
        {
            EngineLoop.Print("[scene] unload " + name);
            loaded.Remove(name);
            return new AsyncOperation();
        }
    }
}
