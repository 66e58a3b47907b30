// Stand-in for Unity's UnityEngine.SceneManagement: loads a scene of the build order once the running
// handler has ended (Engine.cs does the load).
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (string sceneName) => Engine.pending = sceneName;
	}
}
