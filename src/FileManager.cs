using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

[CreateAssetMenu(fileName = "FileManager", menuName = "ScriptableObjects/FileManager")]
public class FileManager : ScriptableObject
{
	[SerializeField] private Act1Variables act1Variables;
	[SerializeField] private string startScene;

	/// <summary>
	/// Slot N is saveN.json in the persistent data folder, holding Act1Variables' fields as JSON.
	/// </summary>
	private string SavePath(int slotNumber)
	{
		return Path.Combine(Application.persistentDataPath, "save" + slotNumber + ".json");
	}

	public bool CheckForSave(int slotNumber)
	{
		return File.Exists(SavePath(slotNumber));
	}

	public void DeleteSave(int slotNumber)
	{
		File.Delete(SavePath(slotNumber));
	}

	/// <summary>
	/// Fields the file leaves out keep their value.
	/// </summary>
	public void LoadGame(int slotNumber)
	{
		JsonUtility.FromJsonOverwrite(File.ReadAllText(SavePath(slotNumber)), act1Variables);
		SceneManager.LoadScene(startScene);
	}
}
