/*
 * Stand-in for the Unity host (UnityEngine): the scene registry and the fixed step that calls the
 * behaviours, scene loading, input, the immediate-mode GUI, the screen and PlayerPrefs. The
 * console player registers the scenes, loads the first one and steps it with its input.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// One step is one fixed step of 20 ms: Start for behaviours not started yet, FixedUpdate, the
	/// trigger check, Update, the coroutines and OnGUI; then a requested scene load (an async one a
	/// step later, so that the scene that asked shows its loading screen) or quit.
	/// </summary>
	public static class Engine {
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<IEnumerator> routines = new List<IEnumerator>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static string requested;
		static AsyncOperation loading;
		static int delay;

		public static List<GameObject> objects = new List<GameObject>();
		public static string scene;
		public static bool quit;

		/// <summary>The build makes the scene's objects and attaches its scripts.</summary>
		public static void Register(string name, Action build) { scenes[name] = build; }

		public static void Load(string name) {
			objects = new List<GameObject>();
			routines.Clear();
			touching.Clear();
			started.Clear();
			scene = name;
			scenes[name]();
		}

		internal static void Request(string name, AsyncOperation operation) {
			requested = name;
			loading = operation;
			delay = operation == null ? 0 : 1;
		}

		internal static void Start(IEnumerator routine) {
			if (routine.MoveNext())
				routines.Add(routine);
		}

		public static void Step() {
			Input.BeginStep();
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject o in objects)
				foreach (Component c in o.components)
					if (c is MonoBehaviour b)
						behaviours.Add(b);
			foreach (MonoBehaviour b in behaviours)
				if (b.enabled && started.Add(b))
					Call(b, "Start");
			Call(behaviours, "FixedUpdate");
			CheckTriggers();
			Call(behaviours, "Update");
			foreach (IEnumerator routine in routines.ToArray())
				if (!(routine.Current is AsyncOperation op && !op.isDone) && !routine.MoveNext())
					routines.Remove(routine);
			Call(behaviours, "OnGUI");
			Input.EndStep();
			if (requested != null && !quit && delay-- == 0) {
				string name = requested;
				AsyncOperation op = loading;
				requested = null;
				Load(name);
				if (op != null) {
					op.progress = 1;
					op.isDone = true;
				}
			}
		}

		static void Call(List<MonoBehaviour> behaviours, string method) {
			foreach (MonoBehaviour b in behaviours)
				if (b.enabled && objects.Contains(b.gameObject))
					Call(b, method);
		}

		static void Call(MonoBehaviour b, string method, params object[] args) {
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				m?.Invoke(b, m.GetParameters().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine(b.GetType().Name + "." + method + ": " + e.InnerException);
			}
		}

		/// <summary>A trigger collider calls OnTriggerEnter on its object's behaviours when another collider's position enters its box.</summary>
		static void CheckTriggers() {
			List<Collider> colliders = new List<Collider>();
			foreach (GameObject o in objects)
				foreach (Component c in o.components)
					if (c is Collider collider)
						colliders.Add(collider);
			foreach (Collider trigger in colliders) {
				if (!trigger.isTrigger)
					continue;
				foreach (Collider other in colliders) {
					if (other == trigger || !trigger.Contains(other.transform.position)) {
						touching.Remove((trigger, other));
						continue;
					}
					if (touching.Add((trigger, other)))
						foreach (Component c in trigger.gameObject.components.ToArray())
							if (c is MonoBehaviour b && b.enabled)
								Call(b, "OnTriggerEnter", other);
				}
			}
		}
	}

	public class AsyncOperation {
		public float progress;
		public bool isDone;
	}

	public static class Application {
		public static void LoadLevel(string name) { Engine.Request(name, null); }

		public static AsyncOperation LoadLevelAsync(string name) {
			AsyncOperation operation = new AsyncOperation();
			Engine.Request(name, operation);
			return operation;
		}

		public static void Quit() { Engine.quit = true; }
	}

	public static class Screen {
		public static int width => 1280;
		public static int height => 720;
	}

	public enum KeyCode { None, Backspace, Space, Escape, A, D }

	public struct Touch {
		public Vector2 position;
	}

	/// <summary>
	/// The player holds keys and a touch (Unity's pixels, bottom left) and sets the tilt; a key is
	/// down in the first step it is held and up in the first step after.
	/// </summary>
	public static class Input {
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>(), now = new HashSet<KeyCode>();
		static Vector2? touch;
		static bool touched;

		public static Vector3 acceleration;
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		internal static bool touchBegan;

		public static int touchCount => touches.Length;

		public static void Hold(KeyCode key, bool down) {
			if (down)
				held.Add(key);
			else
				held.Remove(key);
		}

		public static void Hold(Vector2? position) { touch = position; }

		internal static void BeginStep() {
			now.Clear();
			now.UnionWith(held);
			touches = touch == null ? new Touch[0] : new[] { new Touch { position = touch.Value } };
			touchBegan = touch != null && !touched;
			if (touch != null)
				mousePosition = touch.Value;
		}

		internal static void EndStep() {
			before.Clear();
			before.UnionWith(now);
			touched = touch != null;
		}

		public static bool GetKey(KeyCode key) => now.Contains(key);

		public static bool GetKey(string name) => Enum.TryParse(name, true, out KeyCode key) && GetKey(key);

		public static bool GetKeyDown(KeyCode key) => now.Contains(key) && !before.Contains(key);

		public static bool GetKeyUp(KeyCode key) => !now.Contains(key) && before.Contains(key);
	}

	/// <summary>Nothing is drawn; a button is hit in the step a touch begins inside it (GUI pixels, top left).</summary>
	public static class GUI {
		public static Color color;

		public static bool Button(Rect position, string text) =>
			Input.touchBegan && position.Contains(new Vector2(Input.touches[0].position.x, Screen.height - Input.touches[0].position.y));

		public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue) => value;
	}

	/// <summary>Ints in memory; the player reads them from a file at start and saves them there.</summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;

		public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value) { values[key] = value; }

		public static void Load(string path) {
			file = path;
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path)) {
					string[] parts = line.Split('=');
					values[parts[0]] = int.Parse(parts[1]);
				}
		}

		public static void Save() {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values)
				lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(file, lines);
		}
	}
}
