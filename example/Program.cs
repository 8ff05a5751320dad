// The start: does Unity's part for the opening scene, Manny's house. It builds the scene's objects
// from the game's scripts as the scene file would, runs six seconds of frames in which the mouse
// hovers over the front door and clicks it, and prints what the scripts did.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Host.Set writes each field by name; the object is still inactive here, so the values are in
/// place before the component wakes.
/// </summary>
static class Program
{
	/// <summary>Built inactive, so its fields are set before it wakes.</summary>
	static GameObject Make(string name, Vector3 position)
	{
		GameObject g = new GameObject(name);
		g.SetActive(false);
		g.transform.position = position;
		return g;
	}

	static T Add<T>(GameObject g, params (string field, object value)[] fields) where T : Component
	{
		T c = g.AddComponent<T>();
		foreach ((string field, object value) in fields)
			Host.Set(c, field, value);
		return c;
	}

	static void Main()
	{
		// Loaded first, so MannyHouse is the active scene the scripts see.
		SceneManager.LoadScene("MannyHouse");
		// One instance of each is handed to every script that shares it: the story to both house
		// handlers, lastClick to the cursor and the door.
		Act1Variables story = ScriptableObject.CreateInstance<Act1Variables>();
		Vector3Value lastClick = ScriptableObject.CreateInstance<Vector3Value>();

		GameObject camera = Make("Main Camera", new Vector3(0, 0, -10));
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();

		GameObject cursor = Make("Cursor", new Vector3(0, 0, 0));
		SpriteRenderer cursorSprite = cursor.AddComponent<SpriteRenderer>();
		Add<CursorManager>(cursor, ("cursors", new[] { new Sprite { name = "arrow" }, new Sprite { name = "door hand" } }), ("lastClick", lastClick));

		GameObject manny = Make("Manny", new Vector3(-4, -2, 0));
		manny.tag = "Player";
		Add<PlayerBehaviour>(manny);
		Add<MannyAnimationHandler>(manny);
		Animator animator = manny.AddComponent<Animator>();
		manny.AddComponent<Collider2D>().size = new Vector2(1, 2);

		GameObject door = Make("Front door", new Vector3(6, 1, 0));
		door.AddComponent<Collider2D>().size = new Vector2(2, 4);
		GameObject target = Make("Front door target", new Vector3(5, -1.5f, 0));
		target.transform.SetParent(door.transform);
		// Reaching this trigger is what counts as arriving at the door.
		target.AddComponent<Collider2D>().isTrigger = true;
		target.AddComponent<ClickableObjectTarget>();
		ClickableObject clickable = Add<ClickableObject>(door, ("cursorId", 1), ("useTarget", true), ("lastClick", lastClick),
			("cursor", cursor), ("player", manny), ("targetPosition", target.transform));
		clickable.immediateActions.AddListener(() => Console.WriteLine("door clicked: its immediate actions ran"));
		clickable.onTargetActions.AddListener(() => Console.WriteLine("door reached: its target actions ran, Manny at " + manny.transform.position));

		GameObject knocking = Make("Knocking", new Vector3(0, 0, 0));
		AudioSource knocks = knocking.AddComponent<AudioSource>();
		Add<MannyHouseKnockingHandler>(knocking, ("act1variables", story), ("audioSource", knocks));

		GameObject[] perla = { Make("Perla", new Vector3(-2, 0, 0)), Make("Perla in action", new Vector3(-2, 0, 0)), Make("Perla's dust", new Vector3(-2, 0, 0)) };
		GameObject perlaHandler = Make("Perla handler", new Vector3(0, 0, 0));
		Add<MannyHousePerlaHandler>(perlaHandler, ("act1Variables", story), ("perlaPlain", perla[0]), ("perlaAction", perla[1]), ("perlaDust", perla[2]));

		GameObject fps = Make("FPS", new Vector3(0, 0, 0));
		Add<FPSDisplay>(fps);

		GameObject deactivate = Make("Deactivate", new Vector3(0, 0, 0));
		Add<Deactivate>(deactivate, ("deactivate", manny));

		foreach (GameObject g in new[] { camera, cursor, target, door, knocking, perlaHandler, fps, deactivate })
			g.SetActive(true);

		// 120 frames of 0.05 s make the six seconds.
		for (int frame = 1; frame <= 120; frame++)
		{
			// Pixels are 960 + 108x and 540 + 108y for a camera at the origin: x 6 gives 1608, y 1
			// gives 648.
			if (frame == 10)
				Input.mousePosition = new Vector3(1608, 648, 0);  // over the door at (6, 1)
			// Pressed at t = 1.0 s, half a second after the hover starts.
			if (frame == 20)
				Host.PressMouse(0);
			Host.Frame(0.05f);
			// Printed after the first frame, so scenes the scripts loaded during it are listed.
			if (frame == 1)
				Console.WriteLine("loaded scenes: " + string.Join(", ", Enumerable.Range(0, SceneManager.sceneCount).Select(i => SceneManager.GetSceneAt(i).name))
					+ "; active: " + SceneManager.GetActiveScene().name + "; cursor sprite: " + cursorSprite.sprite.name);
			if (frame == 10)
				Console.WriteLine("hovering the door: cursor sprite " + cursorSprite.sprite.name + ", system cursor visible: " + Cursor.visible);
			if (frame % 10 == 0)
				Console.WriteLine($"t={frame * 0.05f:0.0}s Manny at {manny.transform.position}, Speed {animator.GetFloat("Speed"):0.00}");
		}

		Console.WriteLine("knocks played: " + knocks.plays);
		Console.WriteLine("Perla's objects shown: " + string.Join(", ", perla.Where(p => p.activeSelf).Select(p => p.name)));
		Console.WriteLine("FPS label: " + Host.labels.Single().text + ", font size " + Host.labels.Single().style.fontSize);
	}
}
