// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, MonoBehaviour,
// ScriptableObject, Transform): plain C# objects that the Host runs, with no engine behind them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static implicit operator bool(Object o) => o is not null && !o.destroyed;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj) => Host.destroying.Add((GameObject)obj);

		/// <summary>
		/// Copies a GameObject with its components; a copied field that pointed at one of the
		/// original's components points at the copy's.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.SetActive(false);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = original.transform.localScale;
			List<Component> from = original.components, to = copy.components;
			for (int i = 1; i < from.Count; i++)
				copy.AddComponent(from[i].GetType());
			for (int i = 1; i < from.Count; i++)
				foreach (FieldInfo f in Fields(from[i].GetType()))
				{
					object value = f.GetValue(from[i]);
					int j = from.IndexOf(value as Component);
					f.SetValue(to[i], j >= 0 ? to[j] : value);
				}
			copy.SetActive(original.activeSelf);
			return copy;
		}

		/// <summary>Gives null UnityEvent and List fields an empty value, as Unity's serializer does.</summary>
		internal static void Fill(object o)
		{
			foreach (FieldInfo f in Fields(o.GetType()))
				if (f.GetValue(o) == null && (f.FieldType == typeof(UnityEvent)
					|| f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)))
					f.SetValue(o, Activator.CreateInstance(f.FieldType));
		}

		/// <summary>The fields a scene or asset file would hold: those below the engine's base classes.</summary>
		internal static IEnumerable<FieldInfo> Fields(Type t)
		{
			for (; t != typeof(MonoBehaviour) && t != typeof(Component) && t != typeof(ScriptableObject); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return f;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;
		public string tag = "Untagged";
		public Scene scene { get; } = SceneManager.GetActiveScene();
		public Transform transform => (Transform)components[0];

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Host.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		internal Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			Fill(c);
			components.Add(c);
			if (activeSelf && c is MonoBehaviour b)
				b.Enable();
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SetActive(bool value)
		{
			if (value == activeSelf)
				return;
			activeSelf = value;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				if (value) b.Enable(); else b.Disable();
		}

		public bool CompareTag(string tag) => this.tag == tag;

		/// <summary>Calls the named method, whatever its access, on each of this object's behaviours.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				b.Call(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name => gameObject.name;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;
		internal readonly List<Routine> coroutines = new List<Routine>();

		/// <summary>Runs to the first yield at once; the Host resumes it each frame.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Routine r = new Routine { routine = routine, frame = Host.frames };
			coroutines.Add(r);
			if (!r.Next())
				coroutines.Remove(r);
		}

		internal void Enable()
		{
			if (!awoken)
			{
				awoken = true;
				Call("Awake");
			}
			if (gameObject.activeSelf)
				Call("OnEnable");
		}

		internal void Disable()
		{
			coroutines.Clear();
			Call("OnDisable");
		}

		internal void Call(string method, object arg = null)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Throw(e.InnerException);
			}
		}
	}

	internal class Routine
	{
		internal IEnumerator routine;
		internal float wait;
		internal int frame;

		/// <summary>Runs to the next yield; false once the routine has ended.</summary>
		internal bool Next()
		{
			if (!routine.MoveNext())
				return false;
			wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
			return true;
		}
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new()
		{
			T o = new T();
			Fill(o);
			return o;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		readonly List<Transform> children = new List<Transform>();
		public Transform parent { get; private set; }
		public int childCount => children.Count;

		public Transform GetChild(int index) => children[index];

		public void SetParent(Transform parent)
		{
			this.parent?.children.Remove(this);
			this.parent = parent;
			parent?.children.Add(this);
		}
	}
}
