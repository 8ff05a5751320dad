/*
 * Story tests that fill an Act1Variables asset, hand it to scene handlers, the inventory, the
 * journal and the Fungus bridge, and check which objects show, which texts are written and which
 * values are copied. Handler returns the handler's own object at index 0 followed by one object
 * per named field, so most checks skip the first element. Where no frame runs between waking and
 * asserting, the behaviour must act as soon as it is woken.
 */
using System.Linq;
using System.Reflection;
using Fungus;
using NavMeshPlus.Components;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class StoryTests : HostTest
{
	/// <summary>
	/// Every public field of the story asset, read by reflection; the first test pins the count at
	/// twenty.
	/// </summary>
	static readonly FieldInfo[] storyFields = typeof(Act1Variables).GetFields();

	[Fact]
	public void DialogueStateCopiesAllTwentyValuesBothWaysAndLogsMissingNames()
	{
		Act1Variables story = Story(s =>
		{
			foreach (FieldInfo f in storyFields)
				f.SetValue(s, f.FieldType == typeof(bool) ? true : (object)(f.Name.Length + 1));
		});
		Flowchart flowchart = Live<Flowchart>();
		FungusLoadWriteAct1Variables copy = Live<FungusLoadWriteAct1Variables>(("SO", story), ("flowchart", flowchart));

		// The flowchart starts empty, so loading logs a not-found line for every field yet still
		// leaves each value readable from the flowchart afterwards.
		string log = Log(copy.LoadSOvariables);
		Assert.Equal(20, storyFields.Length);
		Assert.All(storyFields, f => Assert.Contains(f.Name + " variable not found", log));
		Assert.All(storyFields, f => Assert.Equal(f.GetValue(story),
			f.FieldType == typeof(bool) ? flowchart.GetBooleanVariable(f.Name) : flowchart.GetIntegerVariable(f.Name)));
		// With the variables now present, the check logs nothing.
		Assert.Empty(Log(copy.CheckVariables));

		Act1Variables saved = Asset<Act1Variables>();
		// Pointing the bridge at a blank asset shows that SetSovariables copies every flowchart
		// value back.
		Host.Set(copy, "SO", saved);
		copy.SetSovariables();
		Assert.All(storyFields, f => Assert.Equal(f.GetValue(story), f.GetValue(saved)));
	}

	[Fact]
	public void SceneHandlersShowTheirObjectsFromTheStory()
	{
		Act1Variables story = Story(s =>
		{
			s.theNobleCrab = 2;
			s.UberCrab = 3;
			s.theScaredCrab = 4;
			s.TalkedToBoss = s.Quest3Done = s.doorDialog = true;
		});
		GameObject[] racist = Handler<MainPlazaRacistCrabHandler>(story, "racistCrab", "racistCrabSoulless");
		GameObject[] rival = Handler<MainPlazaRival1Handler>(story, "rival1Crab");
		GameObject[] shops = Handler<MarketStreetShopsClosedHandler>(story, "lobsterShopClosed", "restaurantClosed", "shopGreenClosed", "shopRedClosed");
		GameObject[] villa = Handler<VillaOutsideDoorHandler>(story, "villaDoorClosed", "villaDoorOpen");
		GameObject messenger = Handler<Act1MessengerCrab>(story)[0];
		GameObject forestCrab = Handler<ScaredCrabForestScript>(Story(s => { }))[0];
		GameObject pearl = Handler<PerlaScript>(story)[0];
		ClickableObject inventoryButton = Obj("inventory").AddComponent<ClickableObject>();
		ObjectHighlight highlight = inventoryButton.gameObject.AddComponent<ObjectHighlight>();
		MannyClickInhibitorHandler inhibitor = Live<MannyClickInhibitorHandler>(("act1Variables", Story(s => { })), ("clickableObject", inventoryButton), ("highlight", highlight));
		Host.Frame(0.1f);

		Assert.Equal(new[] { false, true }, racist.Skip(1).Select(o => o.activeSelf));
		Assert.False(rival[1].activeSelf);
		Assert.All(shops.Skip(1), o => Assert.False(o.activeSelf));
		Assert.Equal(new[] { false, true }, villa.Skip(1).Select(o => o.activeSelf));
		Assert.False(messenger.activeSelf);
		Assert.False(forestCrab.activeSelf);
		Assert.True(pearl.activeSelf);
		// With a story where nothing is set, the inhibitor switches off both the inventory button
		// and its highlight until EnableInventory.
		Assert.False(inventoryButton.active || highlight.active);
		inhibitor.EnableInventory();
		Assert.True(inventoryButton.active && highlight.active);

		story.Quest4Done = true;
		// A handler woken after Quest4Done is set shows the rival, which the one woken earlier did
		// not.
		Assert.True(Handler<MainPlazaRival1Handler>(story, "rival1Crab")[1].activeSelf);
	}

	[Theory]
	[InlineData(0, "")]
	[InlineData(1, "MainPlaza")]
	[InlineData(2, "MarketStreet")]
	[InlineData(3, "BeachArea")]
	[InlineData(4, "Restaurant")]
	[InlineData(7, "Restaurant")]
	public void TheNobleCrabStandsWhereHisStageSendsHim(int stage, string shownIn)
	{
		Act1Variables story = Story(s => s.theNobleCrab = stage);
		// Each scene's handler shows the noble crab only at its own stages: 1 main plaza, 2 market
		// street, 3 beach, 4 and 7 the restaurant, 0 none.
		var crabs = new[]
		{
			("MainPlaza", Handler<MainPlazaNobleCrabHandler>(story, "noblecrab")[1]),
			("MarketStreet", Handler<MarketStreetNobleCrabHandler>(story, "nobleCrab")[1]),
			("BeachArea", Handler<BeachAreaNobelCrabHandler>(story, "nobleCrab")[1]),
			("Restaurant", Handler<RestaurentNobleCrabHandler>(story, "nobleCrab")[1]),
		};
		// Joining the names of the visible crabs gives one scene name, or an empty string when
		// none shows, so two visible crabs would fail.
		Assert.Equal(shownIn, string.Concat(crabs.Where(c => c.Item2.activeSelf).Select(c => c.Item1)));
	}

	[Theory]
	[InlineData(2, false, false, false, true, false, true)]
	[InlineData(3, true, true, false, true, false, false)]
	[InlineData(4, true, true, false, false, true, false)]
	[InlineData(5, true, false, true, false, false, false)]
	[InlineData(6, false, false, false, false, false, false)]
	public void TheScaredCrabsStageSetsMarketStreetPerlaAndTheForest(int stage, bool modifier, bool scared, bool stoned, bool perlaPlain, bool perlaAction, bool inForest)
	{
		Act1Variables story = Story(s =>
		{
			s.theScaredCrab = stage;
			s.TalkedToBoss = true;
		});
		NavMeshSurface surface = new GameObject("nav mesh").AddComponent<NavMeshSurface>();
		NavMeshUpdater updater = surface.gameObject.AddComponent<NavMeshUpdater>();
		GameObject market = Obj("market street");
		MarketStreetScaredCrabHandler handler = Add<MarketStreetScaredCrabHandler>(market, ("act1Variables", story), ("navMeshUpdater", updater));
		GameObject[] crab = { new GameObject("modifier"), new GameObject("scared"), new GameObject("stoned") };
		(handler.scardCrabNavMeshModifier, handler.scaredCrab, handler.stonedCrab) = (crab[0], crab[1], crab[2]);
		market.SetActive(true);
		GameObject[] perla = Handler<MannyHousePerlaHandler>(story, "perlaPlain", "perlaAction", "perlaDust");
		GameObject forest = Handler<ScaredCrabForestScript>(story)[0];
		Host.Frame(0.1f);

		// Whatever the stage, the nav mesh is rebuilt exactly once and Perla's dust object stays
		// hidden in every case.
		Assert.Equal(1, surface.builds);
		Assert.Equal(new[] { modifier, scared, stoned, perlaPlain, perlaAction, false, inForest },
			crab.Concat(perla.Skip(1)).Append(forest).Select(o => o.activeSelf));
	}

	[Fact]
	public void PerlaAndHerDustSwapWhenSheIsGone()
	{
		foreach (bool gone in new[] { false, true })
		{
			Act1Variables story = Story(s => s.PerlaGone = gone);
			GameObject pearl = Handler<PerlaScript>(story)[0], dust = Obj("dust");
			// A second PerlaScript with isDust set follows the opposite rule, showing only when
			// Perla is gone.
			Add<PerlaScript>(dust, ("act1Variables", story), ("isDust", true));
			dust.SetActive(true);
			GameObject[] house = Handler<MannyHousePerlaHandler>(story, "perlaPlain", "perlaAction", "perlaDust");
			Host.Frame(0.1f);
			// Expected: Perla and the house's plain object when present, the two dust objects when
			// gone; perlaAction stays hidden either way.
			Assert.Equal(new[] { !gone, gone, !gone, false, gone }, new[] { pearl, dust }.Concat(house.Skip(1)).Select(o => o.activeSelf));
		}
	}

	[Theory]
	[InlineData(5, 3, true, "journal,representativesList,ingredientList,pearlDust,deepSeaPearl,crabSoulExtract,crabnjaFruit,prawnGum,eatPreyLove,lobsterBook,meal")]
	[InlineData(3, 4, false, "journal,representativesList")]
	public void TheInventoryShowsASlotPerItemTheStoryGives(int scaredCrab, int spiritualAdv, bool has, string shown)
	{
		string[] fields = { "journal", "ingredientList", "representativesList", "pearlDust", "deepSeaPearl", "crabSoulExtract", "crabnjaFruit", "prawnGum", "eatPreyLove", "lobsterBook", "meal" };
		Item[] items = fields.Select(f => Asset<Item>()).ToArray();
		for (int i = 0; i < items.Length; i++)
			(items[i].ItemName, items[i].description, items[i].sprite) = (fields[i], fields[i] + " text", new Sprite());
		int used = 0;
		// Only the journal is interactable, and its action counts uses.
		items[0].interactable = true;
		items[0].action.AddListener(() => used++);
		ItemDatabase database = Asset<ItemDatabase>();
		(database.items, database.inventory) = (items.Reverse().ToArray(), Asset<Inventory>());
		Act1Variables story = Story(s =>
		{
			(s.theScaredCrab, s.SpiritualAdv) = (scaredCrab, spiritualAdv);
			// The has flags and the two stages decide which items appear: the first case shows all
			// eleven, the second only the journal and the representatives list.
			s.hasPearlDust = s.hasPearl = s.hasCrabSoul = s.hasCrabnja = s.hasPrawngum = s.hasBook = s.hasLobsterBook = has;
		});
		InventoryItemSetter setter = Add<InventoryItemSetter>(Obj("setter"),
			fields.Select((f, i) => (f, (object)items[i])).Append(("act1Variables", story)).Append(("database", database)).ToArray());
		GameObject slot = new GameObject("slot"), pane = new GameObject("pane"), use = new GameObject("use");
		slot.AddComponent<UnityEngine.UI.Button>();
		Add<ItemSlot>(slot, ("image", slot.AddComponent<UnityEngine.UI.Image>()));
		TextMeshProUGUI name = new GameObject("name").AddComponent<TextMeshProUGUI>(), description = new GameObject("description").AddComponent<TextMeshProUGUI>();
		InventoryManager inventory = Live<InventoryManager>(("inventory", database.inventory), ("itemDatabase", database), ("inventoryItemSetter", setter),
			("itemDescriptionText", description), ("itemNameText", name), ("itemSlotPrefab", slot), ("scrollPaneContents", pane), ("useButton", use));
		Host.Frame(0.1f);
		// Switching the inventory off and on again rebuilds it; the expected list then proves no
		// slot is added twice.
		inventory.gameObject.SetActive(false);
		inventory.gameObject.SetActive(true);
		Host.Frame(0.1f);

		Assert.False(use.activeSelf);
		Assert.Equal("", name.text);
		Assert.Equal(shown, string.Join(",", Enumerable.Range(0, pane.transform.childCount).Select(i =>
		{
			((ISelectHandler)pane.transform.GetChild(i).GetComponent<ItemSlot>()).OnSelect(new BaseEventData());
			Assert.Equal(name.text + " text", description.text);
			Assert.Equal(name.text == "journal", use.activeSelf);
			return name.text;
		})));
		Assert.Same(items[0].sprite, pane.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite);
		((ISelectHandler)pane.transform.GetChild(0).GetComponent<ItemSlot>()).OnSelect(new BaseEventData());
		// With the journal selected, ActiveItemInvoke runs its action once.
		inventory.ActiveItemInvoke();
		Assert.Equal(1, used);
	}

	[Fact]
	public void TheItemDatabaseAddsRemovesOneCopyClearsAndLogsUnknownItems()
	{
		Item a = Asset<Item>(), b = Asset<Item>();
		ItemDatabase database = Asset<ItemDatabase>();
		(database.items, database.inventory) = (new[] { a, b }, Asset<Inventory>());
		database.AddItemToInventory(b);
		database.AddItemToInventory(b);
		database.AddItemToInventory(a);
		database.RemoveItemFromInventory(b);
		// IDs are database indices, a at 0 and b at 1: adding b, b, a gives 1, 1, 0, and one
		// removal of b leaves 1, 0.
		Assert.Equal(new[] { 1, 0 }, database.inventory.itemIDs);
		Assert.Contains("Item not found", Log(() => database.AddItemToInventory(Asset<Item>())));
		Assert.Contains("not found in Database", Log(() => database.RemoveItemFromInventory(Asset<Item>())));
		// The first removal takes the remaining b, leaving 0; the second finds none and logs.
		Assert.Contains("not in Inventory", Log(() =>
		{
			database.RemoveItemFromInventory(b);
			database.RemoveItemFromInventory(b);
		}));
		Assert.Equal(new[] { 0 }, database.inventory.itemIDs);
		database.ClearInventory();
		Assert.Empty(database.inventory.itemIDs);
	}

	[Fact]
	public void TheJournalListsEachStageOnceSeparatedByABlankLine()
	{
		CheckList list = Asset<CheckList>();
		// Stages 5, 2, 4 and 1 put the scared crab among the done entries and the other three
		// under to do, after the festival line.
		Act1Variables story = Story(s => (s.theScaredCrab, s.SpiritualAdv, s.theNobleCrab, s.UberCrab) = (5, 2, 4, 1));
		JournalSetter setter = Add<JournalSetter>(Obj("setter"), ("act1Variables", story), ("journal", list));
		TextMeshProUGUI todo = new GameObject("to do").AddComponent<TextMeshProUGUI>(), done = new GameObject("done").AddComponent<TextMeshProUGUI>();
		JournalManager journal = Live<JournalManager>(("toDoText", todo), ("doneText", done), ("checkList", list), ("journalSetter", setter));
		Host.Frame(0.1f);
		Assert.Equal("Gather all size representatives for the Festival.\n\nSpiritual Advancement: Get Old Man Crab some food from the Restaurant."
			+ "\n\nThe Noble Crab: Find Noble Crab and talk to him.\n\nFind the UberCrab", todo.text);
		Assert.Equal("The Scared Crab: You have conviced Scared Crab to come to the Festival!", done.text);

		(story.SpiritualAdv, story.theNobleCrab, story.UberCrab) = (5, 7, 3);
		journal.gameObject.SetActive(false);
		journal.gameObject.SetActive(true);
		Assert.Equal("Gather all size representatives for the Festival.", todo.text);
		Assert.Equal("The Scared Crab: You have conviced Scared Crab to come to the Festival!\n\nSpiritual Advancement: Your spirit is unmatched by ordinary crabs!"
			+ "\n\nThe Noble Crab: You have convinced Noble Crab to come to the Festival!\n\nYou have found the UberCrab!", done.text);
	}

	[Fact]
	public void TheIngredientListMarksWhatTheChecklistHasDone()
	{
		CheckList list = Asset<CheckList>();
		// "Sea Pearl" differs in case from the "sea pearl" added later, and only the lowercase
		// entry marks the pearl.
		list.done.AddRange(new[] { "crab soul", "crabnja", "Sea Pearl" });
		GameObject[] marks = { new GameObject("crab soul"), new GameObject("sea pearl"), new GameObject("crabnja") };
		Live<IngredientListManager>(("crabSoul", marks[0]), ("seaPearl", marks[1]), ("crabnja", marks[2]), ("checkList", list));
		// The marks are set on waking, before any frame.
		Assert.Equal(new[] { true, false, true }, marks.Select(m => m.activeSelf));
		list.done.Remove("crab soul");
		list.done.Add("sea pearl");
		// After the checklist changes, one frame refreshes the marks.
		Host.Frame(0.1f);
		Assert.Equal(new[] { false, true, true }, marks.Select(m => m.activeSelf));
	}
}
