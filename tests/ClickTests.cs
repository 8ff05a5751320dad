/*
 * Tests that run the game's click, hover, trigger, highlight, animator and blink scripts through
 * the Host. The constructor builds one shared scene, sets every serialized field while the objects
 * are inactive, then activates them. Each test then moves the mouse, presses and steps frames
 * before it checks positions, sprites, counters and parameters.
 */
using UnityEngine;
using UnityEngine.Events;
using Xunit;

/// <summary>
/// Manny's house in small: a camera at the origin (108 pixels a unit), the cursor, Manny at x -4
/// walking 4 units a second, and a door at x 4 whose target trigger stands at x 2.
/// </summary>
public class ClickTests : HostTest
{
	/// <summary>
	/// One asset shared by the cursor manager and the door, so a click stored by one can be read by
	/// the other.
	/// </summary>
	readonly Vector3Value lastClick = Asset<Vector3Value>();
	/// <summary>
	/// Hand is second in the cursors array, and the hover checks show it when the mouse is over the
	/// door, whose cursorId is 1.
	/// </summary>
	readonly Sprite arrow = new Sprite(), hand = new Sprite();
	readonly SpriteRenderer cursor;
	readonly GameObject manny;
	readonly ClickableObject door;
	/// <summary>
	/// Counted by the door's two events, so the tests can see how often each one ran.
	/// </summary>
	int immediate, onTarget;

	public ClickTests()
	{
		GameObject camera = Obj("camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		GameObject c = Obj("cursor");
		cursor = c.AddComponent<SpriteRenderer>();
		Add<CursorManager>(c, ("cursors", new[] { arrow, hand }), ("lastClick", lastClick));
		manny = Obj("Manny", -4);
		manny.tag = "Player";
		manny.AddComponent<Collider2D>();
		Add<PlayerBehaviour>(manny, ("speed", 4f));
		GameObject target = Obj("target", 2);
		target.AddComponent<Collider2D>().isTrigger = true;
		target.AddComponent<ClickableObjectTarget>();
		GameObject d = Obj("door", 4);
		d.AddComponent<Collider2D>().size = new Vector2(2, 2);
		target.transform.SetParent(d.transform);
		door = Add<ClickableObject>(d, ("cursorId", 1), ("useTarget", true), ("lastClick", lastClick),
			("cursor", c), ("player", manny), ("targetPosition", target.transform));
		door.immediateActions.AddListener(() => immediate++);
		door.onTargetActions.AddListener(() => onTarget++);
		// Activated only now, so every field is set before Awake runs.
		foreach (GameObject g in new[] { camera, c, manny, target, d })
			g.SetActive(true);
	}

	/// <summary>
	/// Turns world units into screen pixels, the inverse of the camera's mapping: Mouse(4, 0) gives
	/// (1392, 540), which maps back to (4, 0), inside the door's 2 by 2 box that spans x 3 to 5.
	/// </summary>
	static void Mouse(float x, float y) => Input.mousePosition = new Vector3(960 + 108 * x, 540 + 108 * y, 0);

	/// <summary>
	/// The press lasts only the frame run here, because Frame clears pressed buttons at its end.
	/// </summary>
	static void Click(float x, float y)
	{
		Mouse(x, y);
		Host.PressMouse(0);
		Host.Frame(0.1f);
	}

	[Fact]
	public void TheCursorFollowsTheMouseStoresClicksAndShowsTheHoverSprite()
	{
		Click(-2, 1);
		Assert.Equal(-2, cursor.transform.position.x, 3);
		Assert.Equal(1, cursor.transform.position.y, 3);
		Assert.False(Cursor.visible);
		Assert.Same(arrow, cursor.sprite);

		// Hovering without a press changes the sprite but leaves lastClick at the earlier x of -2.
		Mouse(4, 0);
		Host.Frame(0.1f);
		Assert.Same(hand, cursor.sprite);
		Assert.Equal(-2, lastClick.value.x, 3);
		Mouse(0, 3);
		Host.Frame(0.1f);
		Assert.Same(arrow, cursor.sprite);

		// An inactive door keeps the arrow sprite even while hovered.
		door.active = false;
		Mouse(4, 0);
		Host.Frame(0.1f);
		Assert.Same(arrow, cursor.sprite);
	}

	[Fact]
	public void ClickingTheDoorWalksMannyToItAndRunsTheTargetActionsOnceOnArrival()
	{
		Click(4, 0);
		Assert.Equal(1, immediate);
		// At 4 units a second, each 0.1 s frame moves Manny 0.4. From x -4 he passes -1 after
		// about 8 frames. His 1 by 1 box first touches the 1 by 1 trigger at x 2 when x reaches 1,
		// about 13 frames in, so the checks after 8 and 18 frames fall on either side of his
		// arrival.
		Frames(8, 0.1f);
		Assert.Equal(0, onTarget);
		Assert.True(manny.transform.position.x > -1);

		Frames(10, 0.1f);
		Assert.Equal(1, onTarget);
		float stopped = manny.transform.position.x;
		Assert.InRange(stopped, 1, 1.5);
		// Further frames must neither move him nor run the target actions again.
		Frames(5, 0.1f);
		Assert.Equal(stopped, manny.transform.position.x);
		Assert.Equal(1, onTarget);
	}

	[Fact]
	public void MannyAlreadyAtTheTargetRunsTheActionsAtOnce()
	{
		manny.transform.position = new Vector3(2, 0, 0);
		// Awake set his target to x -4, so without this line he would walk back away from the
		// trigger.
		manny.GetComponent<PlayerBehaviour>().SetTarget(manny.transform.position);
		Click(4, 0);
		Assert.Equal(1, onTarget);
		Frames(5, 0.1f);
		Assert.Equal(1, onTarget);
	}

	[Fact]
	public void AClickElsewhereBeforeMannyArrivesCancelsTheTargetActions()
	{
		Click(4, 0);
		// A second click away from the door, before Manny arrives, must keep the target actions
		// from ever running.
		Click(-2, 3);
		Frames(30, 0.1f);
		Assert.Equal(1, immediate);
		Assert.Equal(0, onTarget);
	}

	[Fact]
	public void WalkingIntoATriggerRunsItsEventForMannyOnlyAndCanStopHim()
	{
		int entered = 0;
		UnityEvent onEnter = new UnityEvent();
		onEnter.AddListener(() => entered++);
		GameObject zone = Obj("zone");
		zone.AddComponent<Collider2D>().isTrigger = true;
		Add<SimpleTrigger>(zone, ("stop", true), ("playerBehaviour", manny.GetComponent<PlayerBehaviour>()), ("onEnter", onEnter));
		zone.SetActive(true);
		// A crab collider also overlaps the zone from the start, but it must not fire the zone's
		// event.
		Obj("crab").AddComponent<Collider2D>().gameObject.SetActive(true);
		Host.Frame(0.1f);
		Assert.Equal(0, entered);

		manny.GetComponent<PlayerBehaviour>().SetTarget(new Vector3(4, 0, 0));
		// Manny's box reaches the zone at the origin once x is -1 or more. That is about 8 steps
		// of 0.4, near -0.8, and stop halts him there.
		Frames(20, 0.1f);
		Assert.Equal(1, entered);
		Assert.InRange(manny.transform.position.x, -1, -0.5);
	}

	[Fact]
	public void HoveringHighlightsTheOutlineOnlyWhileActiveAndWithAlpha()
	{
		Material outline = new Material();
		outline.SetFloat("_ALPHA", 0.8f);
		GameObject lamp = Obj("lamp", 0, 3), plain = Obj("plain lamp", 0, 3);
		lamp.AddComponent<SpriteRenderer>().sharedMaterial = outline;
		plain.AddComponent<SpriteRenderer>().sharedMaterial = new Material();
		foreach (GameObject g in new[] { lamp, plain })
		{
			g.AddComponent<Collider2D>();
			g.AddComponent<ObjectHighlight>();
			g.SetActive(true);
		}
		// The renderer's own copy is taken before the first frame and read afterwards, while the
		// shared outline material must keep its 0.8.
		Material own = lamp.GetComponent<Renderer>().material;
		Host.Frame(0.1f);
		Assert.Equal(0, own.GetFloat("_ALPHA"));

		Mouse(0, 3);
		Host.Frame(0.1f);
		Assert.Equal(0.8f, own.GetFloat("_ALPHA"));
		// The plain lamp's material has no _ALPHA property, and hovering it must not add one.
		Assert.False(plain.GetComponent<Renderer>().material.HasProperty("_ALPHA"));
		Mouse(0, -3);
		Host.Frame(0.1f);
		Assert.Equal(0, own.GetFloat("_ALPHA"));
		Assert.Equal(0.8f, outline.GetFloat("_ALPHA"));

		lamp.SetActive(false);
		Mouse(0, 3);
		lamp.SetActive(true);
		Assert.Equal(0.8f, own.GetFloat("_ALPHA"));

		Host.Frame(0.1f);
		Mouse(0, -3);
		Host.Frame(0.1f);
		// With active turned off, hovering no longer raises the alpha.
		lamp.GetComponent<ObjectHighlight>().active = false;
		Mouse(0, 3);
		Host.Frame(0.1f);
		Assert.Equal(0, own.GetFloat("_ALPHA"));
	}

	[Fact]
	public void MannysAnimatorFollowsHisWalkAndRestsWhilePaused()
	{
		Animator animator = manny.AddComponent<Animator>();
		manny.AddComponent<MannyAnimationHandler>().isOutside = true;
		Host.Set(manny.GetComponent<PlayerBehaviour>(), "speed", 5f);
		manny.GetComponent<PlayerBehaviour>().SetTarget(new Vector3(26, 40, 0));
		Frames(3, 0.1f);
		Assert.Equal(3, animator.GetFloat("xSpeed"), 2);
		Assert.Equal(25, animator.GetFloat("Speed"), 1);
		Assert.True(animator.GetBool("isOutside"));

		// A time scale of 0 makes deltaTime 0, so Manny does not move and both speeds read 0.
		Time.timeScale = 0;
		Host.Frame(0.1f);
		Assert.Equal(0, animator.GetFloat("xSpeed"));
		Assert.Equal(0, animator.GetFloat("Speed"));
	}

	[Fact]
	public void CrabsBlinkEveryThreeToSevenSecondsWhileActiveAndKeepTheirFirstSprite()
	{
		Sprite open = new Sprite();
		GameObject crab = Obj("crab"), still = Obj("still crab");
		foreach (GameObject g in new[] { crab, still })
		{
			g.AddComponent<Animator>();
			g.AddComponent<SpriteRenderer>().sprite = open;
			g.AddComponent<CrabBlinkingManager>().active = g == crab;
			g.SetActive(true);
		}
		Animator animator = crab.GetComponent<Animator>();
		Frames(5);
		Assert.False(animator.GetBool("blink"));
		Frames(9);
		Assert.True(animator.GetBool("blink"));
		animator.SetBool("blink", false);
		Frames(14);
		Assert.True(animator.GetBool("blink"));
		Assert.False(still.GetComponent<Animator>().GetBool("blink"));

		SpriteRenderer sprite = crab.GetComponent<SpriteRenderer>();
		sprite.sprite = new Sprite();
		// Whatever sprite is set, turning the crab off or on restores the sprite it had at first.
		crab.SetActive(false);
		Assert.Same(open, sprite.sprite);
		sprite.sprite = new Sprite();
		crab.SetActive(true);
		Assert.Same(open, sprite.sprite);

		Animator noble = new GameObject("noble crab").AddComponent<Animator>();
		Live<MainPlazaNobleCrabAnimationStart>(("animator", noble)).StartAnimation();
		Assert.True(noble.GetBool("walk away"));
	}
}
