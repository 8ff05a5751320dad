/*
 * Scene tests that load scenes through SceneManager and check which scenes end up loaded or
 * active, what Deactivate does to its object, the quest check before the win scene and the
 * save-slot menus working on real files in a temporary folder.
 */
using System.Linq;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SceneTests : HostTest
{
	[Fact]
	public void OpeningTheActiveSceneLoadsTheOtherAct1ScenesBesideIt()
	{
		SceneManager.LoadScene("MarketStreet");
		GameObject manny = Obj("Manny");
		// Manny is built inactive; waking Deactivate switches him on, and the scene loading and
		// any switch-off are checked only after one frame.
		Live<Deactivate>(("deactivate", manny));
		Assert.True(manny.activeSelf);

		Host.Frame(0.1f);

		Assert.True(manny.activeSelf);
		Assert.Equal(7, SceneManager.sceneCount);
		Assert.Equal("MarketStreet", SceneManager.GetActiveScene().name);
		// The six other act 1 scenes sit at indices 1 to 6, beside the active scene at index 0.
		foreach (string scene in new[] { "MannyHouse", "MainPlaza", "BeachArea", "Restaurant", "VillaOutside", "Forest" })
			Assert.Contains(new Scene(scene), new[] { 1, 2, 3, 4, 5, 6 }.Select(SceneManager.GetSceneAt));
	}

	[Fact]
	public void ASceneBesideTheActiveOneSwitchesItsObjectOffAndLoadsNothing()
	{
		SceneManager.LoadScene("Forest");
		GameObject manny = Obj("Manny");
		Live<Deactivate>(("deactivate", manny));
		// Loading MannyHouse after waking leaves the behaviour outside the active scene, so on the
		// first frame it switches Manny off and no scene is added.
		SceneManager.LoadScene("MannyHouse");

		Host.Frame(0.1f);

		Assert.False(manny.activeSelf);
		Assert.Equal(1, SceneManager.sceneCount);
	}

	[Fact]
	public void ChangingSceneMakesItActiveAndTheWinSceneNeedsBothQuests()
	{
		Live<SimpleLoadScene>().loadScene("VillaOutside");
		Assert.Equal("VillaOutside", SceneManager.GetActiveScene().name);

		// The win check runs on waking with no frame between; each of the first two stories has
		// only one quest done and leaves VillaOutside active.
		Live<tempGoToWin>(("act1Variables", Story(s => s.Quest3Done = true)));
		Assert.Equal("VillaOutside", SceneManager.GetActiveScene().name);
		Live<tempGoToWin>(("act1Variables", Story(s => s.Quest4Done = true)));
		Assert.Equal("VillaOutside", SceneManager.GetActiveScene().name);
		Live<tempGoToWin>(("act1Variables", Story(s => s.Quest3Done = s.Quest4Done = true)));
		Assert.Equal("win_temp_scene", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void SaveSlotsShowTheFilesLoadTheStoryAndDelete()
	{
		// A fresh temporary folder holds only save2.json, so slots 1 and 3 show their empty button
		// and slot 2 its filled one.
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		File.WriteAllText(Path.Combine(Application.persistentDataPath, "save2.json"), "{\"doorDialog\":true,\"theScaredCrab\":4}");
		Act1Variables story = Story(s => s.TalkedToBoss = true);
		FileManager files = Asset<FileManager>();
		Host.Set(files, "act1Variables", story);
		Host.Set(files, "startScene", "MainPlaza");
		string[] names = { "saveSlot1Empty", "saveSlot1", "saveSlot2Empty", "saveSlot2", "saveSlot3Empty", "saveSlot3" };
		GameObject[] buttons = names.Select(n => new GameObject(n)).ToArray();
		SlotButtonSetter setter = Live<SlotButtonSetter>(names.Select((n, i) => (n, (object)buttons[i])).Append(("fileManager", files)).ToArray());
		Assert.Equal(new[] { true, false, false, true, true, false }, buttons.Select(b => b.activeSelf));

		GameObject loadPopup = Obj("load popup");
		LoadSavesMenuManager load = Live<LoadSavesMenuManager>(("fileManager", files), ("savePopup", loadPopup));
		// Choosing a slot only opens the confirm popup; the story stays untouched until
		// ConfirmLoad.
		load.LoadSaveSlot(2);
		Assert.True(loadPopup.activeSelf);
		Assert.False(story.doorDialog);
		load.ConfirmLoad();
		Assert.True(story.doorDialog);
		Assert.Equal(4, story.theScaredCrab);
		// TalkedToBoss, absent from the JSON, keeps its earlier value, so loading overwrites only
		// the fields the file names.
		Assert.True(story.TalkedToBoss);
		Assert.Equal("MainPlaza", SceneManager.GetActiveScene().name);

		GameObject deletePopup = Obj("delete popup");
		DeleteSaveSlotManager delete = Live<DeleteSaveSlotManager>(("fileManager", files), ("deletePopup", deletePopup), ("buttonSetter", setter));
		delete.DeleteSveSlot(2);
		Assert.True(deletePopup.activeSelf);
		Assert.True(files.CheckForSave(2));
		// The file survives until ConfirmDelelte; afterwards the buttons refresh through the
		// setter and slot 2 shows empty.
		delete.ConfirmDelelte();
		Assert.False(files.CheckForSave(2));
		Assert.Equal(new[] { true, false, true, false, true, false }, buttons.Select(b => b.activeSelf));
	}
}
