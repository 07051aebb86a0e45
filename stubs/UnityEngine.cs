// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): not the
// engine, only the members that the game's scripts, its tests and the example call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class GameObject {
		public string name;
		public bool activeSelf = true;
		List<Component> components = new List<Component>();

		public GameObject (string name) { this.name = name; }

		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new() {
			// This stub sends no Awake here, unlike Unity, which calls it at once; the host and
			// tests send it.
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.Find(c => c is T) as T;
		}

		// Calls the method of that name, public or private, on each component, as the engine does.
		public void SendMessage (string methodName) {
			// A method no component has is skipped silently in this stub; Unity logs an error by
			// default.
			foreach (Component component in components)
				component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
		}
	}

	public class Component {
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component {
		public static void print (object message) { Console.WriteLine(message); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public static class Application {
		public static bool quit;
		public static void OpenURL (string url) { Console.WriteLine("OpenURL " + url); }
		public static void Quit () { quit = true; }
	}

	public static class Time {
		public static float deltaTime;
	}

	// In memory; a key never set gives 0 or "", as in Unity.
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static void SetInt (string key, int value) { prefs[key] = value; }
		public static int GetInt (string key) { return prefs.GetValueOrDefault(key) is int value ? value : 0; }
		public static void SetString (string key, string value) { prefs[key] = value; }
		public static string GetString (string key) { return prefs.GetValueOrDefault(key) as string ?? ""; }
		public static void DeleteAll () { prefs.Clear(); }
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}

	public class Slider : Component {
		public float maxValue, value;
	}
}

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		// The build index asked for, which the host then loads.
		public static int? requested;
		public static void LoadScene (int sceneBuildIndex) { requested = sceneBuildIndex; }
	}
}
