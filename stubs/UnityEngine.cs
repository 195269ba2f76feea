// Stand-in for the Unity engine, which is not here: only the members the game's scripts use, kept
// in memory, plus the engine's part that sets them going. AddComponent runs Awake and, on an
// active object, OnEnable; SetActive runs OnEnable or OnDisable on a change; Destroy runs OnDisable
// and takes the object out of Find and FindObjectOfType; SendMessage calls a component's method by
// name, private ones too, as the engine calls Start, Update and OnTriggerEnter.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in GameObject.alive)
				if (go.activeSelf)
					foreach (Component component in go.components)
						if (type.IsInstanceOfType(component))
							return component;
			return null;
		}

		public static void DontDestroyOnLoad(Object target) { }

		// Destroys a whole GameObject, the only kind the scene's caller hands in.
		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go.activeSelf)
				go.Notify("OnDisable");
			GameObject.alive.Remove(go);
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> alive = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public string tag { get; set; }
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			tag = "Untagged";
			activeSelf = true;
			transform = AddComponent<Transform>();
			alive.Add(this);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in alive)
				if (go.activeSelf && go.name == name)
					return go;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			// Awake runs here even on an inactive object, whereas Unity waits until the object is
			// first activated.
			Send(component, "Awake", null);
			if (activeSelf && component is Behaviour)
				Send(component, "OnEnable", null);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return default(T);
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			Notify(value ? "OnEnable" : "OnDisable");
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
				Send(component, methodName, value);
		}

		internal void Notify(string methodName)
		{
			foreach (Component component in components.ToArray())
				if (component is Behaviour behaviour && behaviour.enabled)
					Send(component, methodName, null);
		}

		static void Send(Component component, string methodName, object value)
		{
			int count = value == null ? 0 : 1;
			// A name with no matching method does nothing here, whereas Unity's SendMessage logs
			// an error when no receiver is found.
			foreach (MethodInfo method in component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (method.Name == methodName && method.GetParameters().Length == count)
				{
					method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, count == 0 ? null : new[] { value }, null);
					return;
				}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Vector3 eulerAngles { get; set; }

		// Adds the angles axis by axis, each kept in 0 to 360: exact for turns about one axis,
		// which is all the scripts make.
		public void Rotate(Vector3 eulers)
		{
			eulerAngles = new Vector3(Wrap(eulerAngles.x + eulers.x), Wrap(eulerAngles.y + eulers.y), Wrap(eulerAngles.z + eulers.z));
		}

		static float Wrap(float angle)
		{
			return (angle % 360f + 360f) % 360f;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
			return (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
		}

		public override string ToString()
		{
			return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; set; }
		/// <summary>
		/// Setting timeScale leaves deltaTime unchanged here, whereas Unity scales deltaTime by it.
		/// </summary>
		public static float timeScale { get; set; } = 1f;
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		public static float Range(float min, float max)
		{
			return min + (float)generator.NextDouble() * (max - min);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("Warning: " + message);
		}

		public static void LogException(Exception exception)
		{
			Console.WriteLine(exception);
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for the process, whereas Unity's PlayerPrefs are written to
		/// disk.
		/// </summary>
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return values.TryGetValue(key, out object value) && value is int stored ? stored : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return values.TryGetValue(key, out object value) && value is string stored ? stored : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public class UnityException : Exception { }

	public class SerializeField : Attribute { }

	public class HideInInspector : Attribute { }

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	public class Collider : Component { }

	public class Sprite : Object { }

	public class Animation : Behaviour
	{
		string playing;

		public void Play(string animation)
		{
			playing = animation;
		}

		public bool IsPlaying(string animation)
		{
			return playing == animation;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}
	}
}

namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination { get; set; }
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite { get; set; }
	}

	public class Text : Behaviour
	{
		public string text { get; set; }
	}
}
