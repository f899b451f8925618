// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI): only the members that the game's
// scripts call, and Engine.Frame, which plays the engine's frame loop. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public record struct Vector2(float x, float y);

	public record struct Vector3(float x, float y, float z);

	public record struct Quaternion(Vector3 eulerAngles)
	{
		public static Quaternion Euler(Vector3 euler) => new Quaternion(euler);
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	// The frame loop: the scene's objects and the coroutines with the seconds they still wait //

	public static class Engine
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<(MonoBehaviour owner, IEnumerator routine, float wait)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		internal static string pendingLevel;

		internal static void Run(MonoBehaviour owner, IEnumerator routine)
			{
				if (routine.MoveNext())
					{
						routines.Add((owner, routine, (routine.Current as WaitForSeconds)?.seconds ?? 0));
					}
			}

		/// <summary>
		/// Lets the given seconds pass, resumes every routine whose wait is over and whose object is
		/// still in the scene, then carries out a pending scene load.
		/// </summary>
		public static void Frame(float seconds = 0)
			{
				routines = routines.Select(routine => (routine.owner, routine.routine, routine.wait - seconds)).ToList();
				foreach (var routine in routines.ToArray())
					{
						// Only removal from the scene stops a routine here; Unity also stops an
						// object's coroutines when it is deactivated, which SetActive(false) does
						// not do in this stub.
						if (!scene.Contains(routine.owner.gameObject))
							{
								routines.Remove(routine);
							}
						else if (routine.wait <= 0)
							{
								routines.Remove(routine);
								Run(routine.owner, routine.routine);
							}
					}
				if (pendingLevel != null)
					{
						Application.loadedLevelName = pendingLevel;
						pendingLevel = null;
						scene.RemoveAll(gameObject => !gameObject.kept);
					}
			}
	}

	public class Object
	{
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
			{
				var clone = new GameObject(((Component)original).gameObject.name + "(Clone)");
				clone.transform.position = position;
				clone.transform.rotation = rotation;
				// Unity's Instantiate copies the whole object with its components and field
				// values; this stub makes a new object holding only a fresh component of the same
				// type, so fields such as velocity start at defaults.
				return clone.AddComponent(original.GetType());
			}

		/// <summary>
		/// Removes at once and only when given a GameObject; Unity destroys at the end of the frame
		/// and also destroys a component passed to it.
		/// </summary>
		public static void Destroy(Object obj) => Engine.scene.Remove(obj as GameObject);

		public static void DestroyImmediate(Object obj) => Destroy(obj);

		public static void DontDestroyOnLoad(Object obj) => ((GameObject)obj).kept = true;
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal bool active = true;
		internal bool kept;
		private List<Component> components = new List<Component>();

		public GameObject(string name)
			{
				this.name = name;
				transform = AddComponent<Transform>();
				Engine.scene.Add(this);
			}

		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(gameObject => gameObject.active && gameObject.name == name);

		public void SetActive(bool value) => active = value;

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
			{
				var component = (Component)Activator.CreateInstance(type);
				component.gameObject = this;
				components.Add(component);
				// Only Awake runs here; Unity also calls OnEnable and later Start, which this stub
				// never calls.
				SendMessage(component, "Awake", null);
				return component;
			}

		// Calls the named method (private too) on each of the object's components //
		public void SendMessage(string methodName, object value = null)
			{
				foreach (var component in components.ToArray())
					{
						SendMessage(component, methodName, value);
					}
			}

		private static void SendMessage(Component component, string methodName, object value)
			{
				var method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;

		public Transform root => parent == null ? this : parent.root;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);

		public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null));
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	public class Collider2D : Component
	{
	}

	public class Animator : Behaviour
	{
		public void SetTrigger(string name) => Console.WriteLine("SetTrigger " + name);
	}

	public static class PlayerPrefs
	{
		private static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) => values.GetValueOrDefault(key) as int? ?? 0;

		public static string GetString(string key) => values.GetValueOrDefault(key) as string ?? "";

		public static void SetInt(string key, int value) => values[key] = value;

		public static void SetString(string key, string value) => values[key] = value;

		public static void DeleteAll() => values.Clear();
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		// The scene changes at the end of the frame, as in the engine //
		public static void LoadLevel(string name)
			{
				Console.WriteLine("LoadLevel " + name);
				Engine.pendingLevel = name;
			}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Handheld
	{
		public static void Vibrate() => Console.WriteLine("Vibrate");
	}
}

namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Image : Behaviour
	{
	}
}
