// A plain stand-in for the Unity engine: only what the game's scripts call, in the Unity 4 shapes.
// Nothing is rendered or played; game time moves only when the start program runs a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			Component c = obj as Component;
			if (c != null) c.gameObject.components.Remove(c);
		}
	}

	public class GameObject : Object
	{
		/// <summary>
		/// The loaded level's objects.
		/// </summary>
		public static List<GameObject> all = new List<GameObject>();

		public bool active = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
		}

		public void SetActive(bool value) { active = value; }

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray()) Component.Call(c, methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Camera camera { get { return gameObject.GetComponent<Camera>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }

		internal static void Call(Component c, string methodName)
		{
			MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m != null) m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Coroutine steps and invokes with the game time they are due at; cleared when a level loads.
		/// </summary>
		public static List<KeyValuePair<float, Action>> scheduled = new List<KeyValuePair<float, Action>>();

		public static void RunDue()
		{
			foreach (var s in scheduled.Where(s => s.Key <= Time.time).ToList())
			{
				scheduled.Remove(s);
				s.Value();
			}
		}

		public void StartCoroutine(IEnumerator routine)
		{
			if (!routine.MoveNext()) return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			scheduled.Add(new KeyValuePair<float, Action>(Time.time + (wait != null ? wait.seconds : 0), () => StartCoroutine(routine)));
		}

		public void Invoke(string methodName, float time)
		{
			scheduled.Add(new KeyValuePair<float, Action>(Time.time + time, () => Call(this, methodName)));
		}
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float time;
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Application
	{
		public static string loadedLevelName;
		/// <summary>
		/// The level asked for, loaded by the start program at the end of the frame.
		/// </summary>
		public static string requestedLevel;

		public static void LoadLevel(string name) { requestedLevel = name; }
	}

	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, double> prefs = File.Exists(file)
			? File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => double.Parse(p[1], CultureInfo.InvariantCulture))
			: new Dictionary<string, double>();

		public static float GetFloat(string key) { return (float)Get(key); }
		public static int GetInt(string key) { return (int)Get(key); }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void SetInt(string key, int value) { prefs[key] = value; }

		static double Get(string key)
		{
			double value;
			return prefs.TryGetValue(key, out value) ? value : 0;
		}

		public static void Save()
		{
			File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + p.Value.ToString("R", CultureInfo.InvariantCulture)));
		}
	}

	public static class AudioListener
	{
		public static float volume;
	}

	public class AudioClip : Object
	{
	}

	/// <summary>
	/// There is no sound device: a played clip is named on the console.
	/// </summary>
	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) { Console.WriteLine("(sound: " + clip.name + ")"); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>
	/// There is no renderer: one world unit is one screen pixel.
	/// </summary>
	public class Camera : Component
	{
		public Rect rect;
		public float orthographicSize;

		public static Camera main { get { return GameObject.all.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); } }

		public Vector3 WorldToScreenPoint(Vector3 position) { return position; }
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public record struct Vector3(float x, float y, float z);

	public record struct Rect(float x, float y, float width, float height);

	public static class Screen
	{
		public const int width = 800;
		public const int height = 600;
	}

	public class ExecuteInEditMode : Attribute
	{
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
