using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh host. Objects are built inactive, given their serialized fields
/// (Host.Set) and then woken, as a scene file is loaded.
/// </summary>
public abstract class HostTest
{
	protected HostTest() => Host.Reset();

	protected static GameObject Obj(string name, float x = 0, float y = 0)
	{
		GameObject g = new GameObject(name);
		g.SetActive(false);
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	protected static T Add<T>(GameObject g, params (string field, object value)[] fields) where T : Component
	{
		T c = g.AddComponent<T>();
		foreach ((string field, object value) in fields)
			Host.Set(c, field, value);
		return c;
	}

	/// <summary>The behaviour on an object of its own, woken.</summary>
	protected static T Live<T>(params (string field, object value)[] fields) where T : Component
	{
		T c = Add<T>(Obj(typeof(T).Name), fields);
		c.gameObject.SetActive(true);
		return c;
	}

	/// <summary>The handler on an object of its own, its story asset and an active object for each named field, woken.</summary>
	protected static GameObject[] Handler<T>(Act1Variables story, params string[] objectFields) where T : MonoBehaviour
	{
		GameObject g = Obj(typeof(T).Name);
		T handler = g.AddComponent<T>();
		Host.Set(handler, typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
			.First(f => f.FieldType == typeof(Act1Variables)).Name, story);
		GameObject[] shown = objectFields.Select(f => new GameObject(f)).ToArray();
		for (int i = 0; i < shown.Length; i++)
			Host.Set(handler, objectFields[i], shown[i]);
		g.SetActive(true);
		return shown.Prepend(g).ToArray();
	}

	protected static T Asset<T>() where T : ScriptableObject, new() => ScriptableObject.CreateInstance<T>();

	protected static Act1Variables Story(Action<Act1Variables> set)
	{
		Act1Variables story = Asset<Act1Variables>();
		set(story);
		return story;
	}

	protected static void Frames(int count, float seconds = 0.5f)
	{
		for (int i = 0; i < count; i++)
			Host.Frame(seconds);
	}

	/// <summary>What the action writes to the console.</summary>
	protected static string Log(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try { action(); }
		finally { Console.SetOut(console); }
		return log.ToString();
	}
}
