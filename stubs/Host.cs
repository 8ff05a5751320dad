// Stand-in for the Unity player: the host's part of running a scene, for the example and the
// tests only. It runs frames in Unity's order, takes presses and sets serialized fields.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> destroying = new List<GameObject>();
		internal static readonly HashSet<int> mouse = new HashSet<int>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static int frames;
		static HashSet<Collider2D> hovered = new HashSet<Collider2D>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		/// <summary>What OnGUI drew in the last frame.</summary>
		public static readonly List<(string text, GUIStyle style)> labels = new List<(string text, GUIStyle style)>();

		/// <summary>A press seen by the next frame.</summary>
		public static void PressMouse(int button) => mouse.Add(button);

		public static void PressKey(KeyCode key) => keys.Add(key);

		/// <summary>Sets a serialized field by name, as a scene file would.</summary>
		public static void Set(object target, string field, object value) =>
			Object.Fields(target.GetType()).First(f => f.Name == field).SetValue(target, value);

		public static void Reset()
		{
			objects.Clear();
			destroying.Clear();
			mouse.Clear();
			keys.Clear();
			labels.Clear();
			hovered.Clear();
			touching.Clear();
			SceneManager.loaded.Clear();
			SceneManager.active = default;
			Time.timeScale = 1;
			Time.deltaTime = Time.unscaledDeltaTime = 0;
			Input.mousePosition = default;
		}

		/// <summary>Runs one frame of the given length in Unity's order.</summary>
		public static void Frame(float seconds)
		{
			frames++;
			Time.unscaledDeltaTime = seconds;
			Time.deltaTime = seconds * Time.timeScale;
			Each(b =>
			{
				if (b.started)
					return;
				b.started = true;
				b.Call("Start");
			});

			List<Collider2D> colliders = objects.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<Collider2D>()).ToList();
			HashSet<(Collider2D, Collider2D)> touchingNow = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider2D a = colliders[i], b = colliders[j];
					if ((a.isTrigger || b.isTrigger) && a.IsTouching(b) && touchingNow.Add((a, b)) && !touching.Contains((a, b)))
					{
						a.gameObject.SendMessage("OnTriggerEnter2D", b);
						b.gameObject.SendMessage("OnTriggerEnter2D", a);
					}
				}
			touching = touchingNow;

			Camera camera = Camera.main;
			if (camera)
			{
				Vector2 at = camera.ScreenToWorldPoint(Input.mousePosition);
				HashSet<Collider2D> under = colliders.Where(c => c.OverlapPoint(at)).ToHashSet();
				foreach (Collider2D c in hovered.Except(under).Where(c => c.gameObject.activeSelf))
					c.gameObject.SendMessage("OnMouseExit");
				foreach (Collider2D c in under)
				{
					if (!hovered.Contains(c))
						c.gameObject.SendMessage("OnMouseEnter");
					c.gameObject.SendMessage("OnMouseOver");
					if (Input.GetMouseButtonDown(0))
						c.gameObject.SendMessage("OnMouseDown");
				}
				hovered = under;
			}

			Each(b => b.Call("Update"));
			Each(b =>
			{
				foreach (Routine r in b.coroutines.ToList())
				{
					if (!b.coroutines.Contains(r) || r.frame == frames || (r.wait -= Time.deltaTime) > 0)
						continue;
					if (!r.Next())
						b.coroutines.Remove(r);
				}
			});
			labels.Clear();
			Each(b => b.Call("OnGUI"));

			foreach (GameObject g in destroying)
			{
				g.destroyed = true;
				g.components.ForEach(c => c.destroyed = true);
				g.transform.SetParent(null);
				objects.Remove(g);
			}
			destroying.Clear();
			mouse.Clear();
			keys.Clear();
		}

		/// <summary>Calls action on each behaviour whose object is active when its turn comes.</summary>
		static void Each(Action<MonoBehaviour> action)
		{
			foreach (MonoBehaviour b in objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
				if (b.gameObject.activeSelf)
					action(b);
		}
	}
}
