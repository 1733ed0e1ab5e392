// Stand-in for the engine's scene loading (UnityEngine.SceneManagement). There are no scene files
// here: a load is recorded in Host.loadedScenes, and the last one loaded is the active scene.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		public static void LoadScene (string sceneName)
		{
			Debug.Log ("LoadScene: " + sceneName);
			Host.loadedScenes.Add (sceneName);
		}

		public static Scene GetActiveScene ()
		{
			int count = Host.loadedScenes.Count;
			return new Scene { name = count > 0 ? Host.loadedScenes [count - 1] : string.Empty };
		}
	}
}
