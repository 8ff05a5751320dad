// Stand-in for UnityEngine.SceneManagement: a scene is a name only, and the Host builds its
// objects; loading records which scenes are loaded and which is active.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public record struct Scene(string name);

	public enum LoadSceneMode { Single, Additive }

	public static class SceneManager
	{
		internal static readonly List<Scene> loaded = new List<Scene>();
		internal static Scene active;
		public static int sceneCount => loaded.Count;
		public static Scene GetActiveScene() => active;
		public static Scene GetSceneAt(int index) => loaded[index];

		/// <summary>Single makes it the active and only loaded scene; Additive adds it.</summary>
		public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
		{
			if (mode == LoadSceneMode.Single)
			{
				loaded.Clear();
				active = new Scene(sceneName);
			}
			loaded.Add(new Scene(sceneName));
		}
	}
}
