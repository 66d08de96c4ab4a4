// Stand-in for the Unity engine: LoadScene records the name; no scene is built.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene { get; internal set; }
        public static void LoadScene(string sceneName) => loadedScene = sceneName;
    }
}
