// Stands in for Unity's engine (UnityEngine.SceneManagement and UnityEngine.Events): scene loading
// by the build settings' names, and the event types that src/ and the host use.
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name) { this.name = name; }

        public string name { get; }
    }

    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        /// <summary>Raised once a scene is loaded; the host builds its objects here.</summary>
        public static event Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;

        internal static Scene active;

        public static Scene GetActiveScene() { return active; }

        /// <summary>Loads at the end of the frame; a name not in the build settings changes nothing.</summary>
        public static void LoadScene(string sceneName)
        {
            if (Host.buildScenes.Contains(sceneName))
            {
                Host.sceneToLoad = sceneName;
            }
            else
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
            }
        }

        internal static void Loaded()
        {
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }

        internal static void Forget() { sceneLoaded = null; }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public class UnityEvent<T0> { }
}
