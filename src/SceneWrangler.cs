using UnityEngine.SceneManagement;

public static class SceneWrangler
{
	private static readonly string[] act1Scenes = { "MannyHouse", "MainPlaza", "MarketStreet", "BeachArea", "Restaurant", "VillaOutside", "Forest" };

	/// <summary>
	/// Loads every other Act 1 scene beside sceneName, so their objects exist while it is played.
	/// </summary>
	public static void loadScenes(string sceneName)
	{
		foreach (string scene in act1Scenes)
		{
			if (scene != sceneName)
			{
				SceneManager.LoadScene(scene, LoadSceneMode.Additive);
			}
		}
	}
}
