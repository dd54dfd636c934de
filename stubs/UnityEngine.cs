// Stand-in for the Unity engine (namespace UnityEngine), which is not on these machines: only the
// members that src/ calls, plus the few that the host in example/ needs to drive them. Nothing is
// drawn; what the scripts draw or play is written to standard output.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return this.gameObject.transform; }
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
	}

	public class GameObject
	{
		/// <summary>
		/// Every object made, in order: Find looks here, and the host runs the frames over it.
		/// </summary>
		public static List<GameObject> all = new List<GameObject>();

		public string name;

		private List<Component> components = new List<Component>();

		public Transform transform;

		private bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			GameObject.all.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return this.active; }
		}

		public void SetActive(bool value)
		{
			this.active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		/// <summary>
		/// Calls the method, private ones too, on each component that has it.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in this.components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
				{
					method.Invoke(component, value == null ? null : new object[] { value });
				}
			}
		}

		public static GameObject Find(string name)
		{
			return GameObject.all.Find(o => o.active && o.name == name);
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public static class Random
	{
		private static System.Random generator = new System.Random();

		/// <summary>
		/// From 0 to 1, both ends included.
		/// </summary>
		public static float value
		{
			get { return Random.generator.Next(1000001) / 1000000f; }
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			PlayerPrefs.ints.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			PlayerPrefs.ints[key] = value;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class AudioSource : Component
	{
		public void Play()
		{
			Debug.Log("sound: " + this.gameObject.name + " plays");
		}
	}

	/// <summary>
	/// The host resumes the coroutine once these seconds are over.
	/// </summary>
	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Application
	{
		public static event Action quitting;

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			if (Application.quitting != null)
			{
				Application.quitting();
			}
		}
	}

	public static class Screen
	{
		public static int width = 1080;
	}

	public enum KeyCode
	{
		Escape,
		Home
	}

	public static class Input
	{
		/// <summary>
		/// The key that the host presses in this frame, if any.
		/// </summary>
		public static KeyCode? down;

		public static bool GetKeyDown(KeyCode key)
		{
			return Input.down == key;
		}
	}

	public class GUILayoutOption
	{
	}

	/// <summary>
	/// Writes what it draws to standard output, one line per horizontal group.
	/// </summary>
	public static class GUILayout
	{
		/// <summary>
		/// The text of the button that the host presses in this OnGUI pass, if any.
		/// </summary>
		public static string pressed;

		private static string row;

		public static void BeginHorizontal(params GUILayoutOption[] options)
		{
			GUILayout.row = string.Empty;
		}

		public static void EndHorizontal()
		{
			Console.WriteLine(GUILayout.row.Trim());
			GUILayout.row = null;
		}

		public static bool Button(string text, params GUILayoutOption[] options)
		{
			GUILayout.Draw("[" + text + "]");
			return text == GUILayout.pressed;
		}

		public static void Label(string text, params GUILayoutOption[] options)
		{
			GUILayout.Draw(text);
		}

		public static GUILayoutOption Height(float height)
		{
			return new GUILayoutOption();
		}

		public static GUILayoutOption Width(float width)
		{
			return new GUILayoutOption();
		}

		private static void Draw(string text)
		{
			if (GUILayout.row == null)
			{
				Console.WriteLine(text);
			}
			else
			{
				GUILayout.row += " " + text;
			}
		}
	}

	/// <summary>
	/// The Java bridge: each call goes, by reflection, to the static member of the C# stand-in whose
	/// full name is the Java class name.
	/// </summary>
	public class AndroidJavaObject : IDisposable
	{
		private Type javaClass;

		public AndroidJavaObject(string className)
		{
			this.javaClass = typeof(AndroidJavaObject).Assembly.GetType(className);
		}

		public void CallStatic(string methodName, params object[] args)
		{
			this.CallStatic<object>(methodName, args);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return (T)this.javaClass.GetMethod(methodName).Invoke(null, args);
		}

		public T GetStatic<T>(string fieldName)
		{
			return (T)this.javaClass.GetField(fieldName).GetValue(null);
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
