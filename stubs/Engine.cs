// Stand-in for the rest of UnityEngine that the scripts call: colliders as boxes, the camera's
// screen-to-world mapping, input set by the Host, time, screen, random, logging to the console,
// animator parameters, sprites and materials as plain values, audio that counts its plays, GUI
// labels the Host can read, attributes, the persistent data folder and JsonUtility.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>A box of size around the position plus offset.</summary>
	public class Collider2D : Component
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;
		public bool isTrigger;
		Vector2 centre => (Vector2)transform.position + offset;

		public bool OverlapPoint(Vector2 point) =>
			Math.Abs(point.x - centre.x) <= size.x / 2 && Math.Abs(point.y - centre.y) <= size.y / 2;

		public bool IsTouching(Collider2D other) =>
			Math.Abs(centre.x - other.centre.x) <= (size.x + other.size.x) / 2
			&& Math.Abs(centre.y - other.centre.y) <= (size.y + other.size.y) / 2;
	}

	public class Camera : Component
	{
		public float orthographicSize = 5;

		public static Camera main => Host.objects.Where(g => g.activeSelf && g.CompareTag("MainCamera"))
			.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c);

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 at = transform.position;
			return new Vector3(at.x + (position.x - Screen.width / 2f) * unit,
				at.y + (position.y - Screen.height / 2f) * unit, at.z + position.z);
		}
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool GetMouseButtonDown(int button) => Host.mouse.Contains(button);
		public static bool GetKeyDown(KeyCode key) => Host.keys.Contains(key);
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Screen
	{
		public static int width = 1920, height = 1080;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
		public static void LogError(object message) => Console.WriteLine("Error: " + message);
	}

	/// <summary>Holds its parameters; a set trigger reads true.</summary>
	public class Animator : Component
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public void SetTrigger(string name) => bools[name] = true;
		public void SetBool(string name, bool value) => bools[name] = value;
		public void SetFloat(string name, float value) => floats[name] = value;
		public bool GetBool(string name) => bools.GetValueOrDefault(name);
		public float GetFloat(string name) => floats.GetValueOrDefault(name);
	}

	public class Sprite : Object { }

	/// <summary>Its shader's float properties are those set on it.</summary>
	public class Material : Object
	{
		readonly Dictionary<string, float> floats;
		public Material(Material source = null) => floats = new Dictionary<string, float>(source?.floats ?? new Dictionary<string, float>());
		public bool HasProperty(string name) => floats.ContainsKey(name);
		public float GetFloat(string name) => floats[name];
		public void SetFloat(string name, float value) => floats[name] = value;
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
		Material instance;

		/// <summary>This renderer's own copy of sharedMaterial, made on first use.</summary>
		public Material material => instance ??= new Material(sharedMaterial);
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class AudioSource : Component
	{
		public float volume = 1;
		public int plays;
		public void Play() => plays++;
	}

	public static class GUI
	{
		public static void Label(Rect position, string text, GUIStyle style) => Host.labels.Add((text, style));
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public enum TextAnchor { UpperLeft }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	public class CreateAssetMenuAttribute : Attribute
	{
		public string fileName, menuName;
	}

	public static class Application
	{
		public static string persistentDataPath = Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Act1");
	}

	public static class JsonUtility
	{
		/// <summary>Sets each public field that the JSON names; the others keep their value.</summary>
		public static void FromJsonOverwrite(string json, object objectToOverwrite)
		{
			foreach (JsonProperty p in JsonDocument.Parse(json).RootElement.EnumerateObject())
			{
				FieldInfo f = objectToOverwrite.GetType().GetField(p.Name);
				f?.SetValue(objectToOverwrite, p.Value.Deserialize(f.FieldType));
			}
		}
	}
}
