// Stand-in for the Unity engine's player loop and scene manager, and for Application, Time, Input,
// KeyCode, Debug, PlayerPrefs and WaitForSeconds. Engine is not Unity API: it holds the scenes,
// registered by index and name, and the frame step that the start and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static readonly List<GameObject> scene = new List<GameObject>();
		public static bool quit;
		internal static double now;
		internal static int frameCount;
		internal static int? pending;
		static bool building;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static readonly Dictionary<int, string> names = new Dictionary<int, string>();
		static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<GameObject, double> destroys = new Dictionary<GameObject, double>();
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double until;
			public int frame;
		}

		public static void AddScene (int index, string name, Action build) {
			names[index] = name;
			builders[index] = build;
		}

		internal static string NameOf (int index) { return names.TryGetValue(index, out var name) ? name : ""; }
		internal static int IndexOf (string name) {
			foreach (var n in names)
				if (n.Value == name) return n.Key;
			return -1;
		}

		/// <summary>Starts the game as the engine does: at normal speed, with scene 0 loaded.</summary>
		public static void Begin () {
			quit = false;
			Time.timeScale = 1;
			Load(0);
		}

		/// <summary>An object kept out of the scene, for Instantiate to copy.</summary>
		public static GameObject Prefab (string name) {
			var go = new GameObject(name);
			scene.Remove(go);
			return go;
		}

		public static void Press (KeyCode key) { keys.Add(key); }

		/// <summary>One frame of the given seconds: Start, Update, coroutines, timed destroys, then a
		/// requested scene load. True when it loaded a scene.</summary>
		public static bool Frame (float seconds) {
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			var live = scene.Where(go => go.activeInHierarchy).SelectMany(go => go.components).ToList();
			foreach (var c in live)
				if (Runs(c) && !c.started) {
					c.started = true;
					Call(c, "Start");
				}
			foreach (var c in live)
				if (Runs(c) && c.started) Call(c, "Update");
			foreach (var r in routines.ToList())
				if (!r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (r.frame < frameCount && now >= r.until - 1e-4 && !Step(r)) routines.Remove(r);
			foreach (var d in destroys.Where(d => d.Value <= now + 1e-4).ToList()) {
				destroys.Remove(d.Key);
				Remove(d.Key);
			}
			keys.Clear();
			if (!pending.HasValue) return false;
			Load(pending.Value);
			return true;
		}

		static bool Runs (Component c) {
			return c.awake && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled);
		}

		static void Load (int index) {
			pending = null;
			if (!builders.ContainsKey(index)) {
				Console.WriteLine("Level " + index + " couldn't be loaded");
				return;
			}
			foreach (var go in scene) go.destroyed = true;
			scene.Clear();
			routines.Clear();
			destroys.Clear();
			Application.loadedLevel = index;
			building = true;
			try { builders[index](); }
			finally { building = false; }
			foreach (var go in scene.ToList()) Wake(go);
		}

		internal static IEnumerable<GameObject> Children (GameObject parent) {
			return scene.Where(go => go.transform.parent == parent.transform).ToList();
		}

		/// <summary>Awake, in the order added, for the components of an object that is now active.</summary>
		internal static void Wake (GameObject go) {
			if (building || !go.activeInHierarchy) return;
			foreach (var c in go.components.ToList())
				if (!c.awake) {
					c.awake = true;
					Call(c, "Awake");
				}
			foreach (var child in Children(go)) Wake(child);
		}

		static void Call (Component c, string method) {
			var m = c.GetType().GetMethod(method, Any, Type.EmptyTypes);
			if (m == null) return;
			try { m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null); }
			catch (Exception e) { Console.WriteLine(e.GetType().Name + " in " + c.GetType().Name + "." + method + ": " + e.Message); }
		}

		/// <summary>Calls the method on every component that has it; with no receiver it prints an error.</summary>
		internal static void Send (GameObject go, string method, object[] args) {
			bool received = false;
			foreach (var c in go.components.ToList())
				foreach (var m in c.GetType().GetMethods(Any)) {
					var p = m.GetParameters();
					if (m.Name != method || p.Length > (args == null ? 0 : 1)) continue;
					var a = p.Length == 0 ? null : new[] { args[0] == null ? null : Convert.ChangeType(args[0], p[0].ParameterType, CultureInfo.InvariantCulture) };
					m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, a, null);
					received = true;
					break;
				}
			if (!received) Console.WriteLine("SendMessage " + method + " has no receiver!");
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator steps) {
			var r = new Routine { owner = owner, steps = steps };
			if (Step(r)) routines.Add(r);
		}

		static bool Step (Routine r) {
			try {
				if (!r.steps.MoveNext()) return false;
			}
			catch (Exception e) {
				Console.WriteLine(e.GetType().Name + " in a coroutine of " + r.owner.GetType().Name + ": " + e.Message);
				return false;
			}
			r.frame = frameCount;
			r.until = now + (r.steps.Current is WaitForSeconds w ? w.seconds : 0);
			return true;
		}

		internal static void Destroy (GameObject go, float t) {
			double at = now + t;
			if (!destroys.TryGetValue(go, out var due) || at < due) destroys[go] = at;
		}

		static void Remove (GameObject go) {
			foreach (var child in Children(go)) Remove(child);
			go.destroyed = true;
			scene.Remove(go);
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName => Engine.NameOf(loadedLevel);
		public static void LoadLevel (int index) { Engine.pending = index; }
		public static void LoadLevel (string name) { Engine.pending = Engine.IndexOf(name); }
		/// <summary>
		/// Returns nothing and loads as LoadLevel does, whereas Unity's LoadLevelAsync returns an
		/// AsyncOperation and loads in the background.
		/// </summary>
		public static void LoadLevelAsync (int index) { LoadLevel(index); }
		/// <summary>
		/// Only prints the address, whereas Unity opens it in the browser.
		/// </summary>
		public static void OpenURL (string url) { Console.WriteLine("OpenURL " + url); }

		/// <summary>
		/// Sets Engine.quit, which ends the start's command loop, whereas Unity shuts the player
		/// down.
		/// </summary>
		public static void Quit () {
			Console.WriteLine("Application.Quit");
			Engine.quit = true;
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	/// <summary>
	/// Only None and Escape exist, unlike Unity's full list of keys.
	/// </summary>
	public enum KeyCode { None = 0, Escape = 27 }

	public static class Input {
		public static bool GetKeyDown (KeyCode key) { return Engine.keys.Contains(key); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	/// <summary>Kept as key=value lines in a text file, so progress survives a restart.</summary>
	public static class PlayerPrefs {
		static string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, int> values;

		/// <summary>
		/// Not Unity API: it names the backing file, and setting it drops the cached values so that
		/// the next read loads the new file.
		/// </summary>
		public static string path {
			get => file;
			set { file = value; values = null; }
		}

		static Dictionary<string, int> Values () {
			if (values == null)
				values = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
			return values;
		}

		public static int GetInt (string key) { return Values().TryGetValue(key, out var v) ? v : 0; }

		public static void SetInt (string key, int value) {
			Values()[key] = value;
			// Rewrites the whole file on every SetInt, whereas Unity writes preferences to disk on
			// quit or on PlayerPrefs.Save.
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}
}
