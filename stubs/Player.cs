// Stand-in for the Unity 4 player and its static services (UnityEngine.dll): the frame loop, scenes,
// input for one frame, GUI buttons, Screen, Time, PlayerPrefs in memory, Application and Debug.
// Player is what the host calls to register scenes, start one, set input and run frames. This is not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Player {
		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
			public double at;
		}

		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> destroying = new List<Object>();
		static List<Routine> routines = new List<Routine>();
		static HashSet<Tuple<Collider2D, Collider2D>> touching = new HashSet<Tuple<Collider2D, Collider2D>>();
		internal static string scene, loading;
		internal static Vector3 pointer;
		internal static bool clicked;
		internal static KeyCode key;
		static int frame;
		static double time;
		public static bool quit;

		public static void Register (string name, Action build) {
			scenes[name] = build;
		}

		// a fresh start of the player: PlayerPrefs, time scale and sound as on a new install
		public static void Start (string name) {
			PlayerPrefs.prefs.Clear();
			Time.timeScale = 1;
			AudioListener.pause = false;
			quit = false;
			Load(name);
		}

		// builds the whole scene, then runs Awake for each of its behaviours
		static void Load (string name) {
			Action build = scenes[name];
			foreach (GameObject o in objects.ToArray()) {
				Kill(o);
			}
			objects.Clear();
			routines.Clear();
			touching.Clear();
			scene = name;
			build();
			foreach (Component c in Components()) {
				Send(c, "Awake");
			}
		}

		// a GameObject outside the scene, to be instantiated
		public static GameObject Prefab (string name) {
			GameObject prefab = new GameObject(name);
			objects.Remove(prefab);
			return prefab;
		}

		// the pointer, in pixels from the top left
		public static void Move (float x, float y) {
			pointer = new Vector3(x, Screen.height - y, 0);
		}

		public static void Click (float x, float y) {
			Move(x, y);
			clicked = true;
		}

		public static void Press (KeyCode pressed) {
			key = pressed;
		}

		public static void ApplicationPause (bool pause) {
			foreach (Component c in Components()) {
				Send(c, "OnApplicationPause", pause);
			}
		}

		public static IEnumerable<GameObject> Scene () {
			return objects.ToArray();
		}

		// one frame of 1/60 s game time times Time.timeScale
		public static void Frame () {
			frame++;
			Time.deltaTime = Time.timeScale / 60f;
			time += Time.deltaTime;
			foreach (Component c in Components()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && !b.started) {
					b.started = true;
					Send(b, "Start");
				}
			}
			foreach (Component c in Components()) {
				Send(c, "Update");
			}
			foreach (Routine r in routines.ToArray()) {
				if (r.frame < frame && r.at <= time + 1e-6) {
					Step(r);
				}
			}
			Physics();
			foreach (Component c in Components()) {
				Send(c, "OnGUI");
			}
			clicked = false;
			key = KeyCode.None;
			foreach (Object o in destroying.ToArray()) {
				Kill(o);
			}
			destroying.Clear();
			if (loading != null) {
				string next = loading;
				loading = null;
				Load(next);
			}
		}

		internal static void Run (MonoBehaviour owner, IEnumerator steps) {
			Routine r = new Routine();
			r.owner = owner;
			r.steps = steps;
			routines.Add(r);
			Step(r);
		}

		static void Step (Routine r) {
			if (!r.owner || !r.steps.MoveNext()) {
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.frame = frame;
			r.at = time + (wait != null ? wait.seconds : 0);
		}

		// velocity moves each body; boxes that start to overlap, one of them with a Rigidbody2D, send OnTriggerEnter2D to both
		static void Physics () {
			List<Collider2D> boxes = new List<Collider2D>();
			foreach (GameObject o in objects.ToArray()) {
				Rigidbody2D body = o.rigidbody2D;
				if (body) {
					o.transform.position = o.transform.position + (Vector3)(body.velocity * Time.deltaTime);
				}
				Collider2D box = o.GetComponent<Collider2D>();
				if (box) {
					boxes.Add(box);
				}
			}
			HashSet<Tuple<Collider2D, Collider2D>> overlapping = new HashSet<Tuple<Collider2D, Collider2D>>();
			for (int i = 0; i < boxes.Count; i++) {
				for (int j = i + 1; j < boxes.Count; j++) {
					Collider2D a = boxes[i], b = boxes[j];
					Tuple<Collider2D, Collider2D> pair = Tuple.Create(a, b);
					if ((a.gameObject.rigidbody2D || b.gameObject.rigidbody2D) && Overlap(a, b)) {
						overlapping.Add(pair);
						if (!touching.Contains(pair)) {
							foreach (Component c in a.gameObject.components.ToArray()) {
								Send(c, "OnTriggerEnter2D", b);
							}
							foreach (Component c in b.gameObject.components.ToArray()) {
								Send(c, "OnTriggerEnter2D", a);
							}
						}
					}
				}
			}
			touching = overlapping;
		}

		static bool Overlap (Collider2D a, Collider2D b) {
			Vector3 p = a.transform.position, q = b.transform.position;
			return Math.Abs(p.x - q.x) * 2 < a.size.x + b.size.x && Math.Abs(p.y - q.y) * 2 < a.size.y + b.size.y;
		}

		static void Kill (Object o) {
			o.destroyed = true;
			GameObject g = o as GameObject;
			if (g != null) {
				objects.Remove(g);
				foreach (Component c in g.components) {
					c.destroyed = true;
				}
			}
		}

		static List<Component> Components () {
			List<Component> all = new List<Component>();
			foreach (GameObject o in objects.ToArray()) {
				all.AddRange(o.components);
			}
			return all;
		}

		// a message is found by name, private ones too, and sent to behaviours only
		internal static void Send (Component target, string message, params object[] args) {
			if (!(target is MonoBehaviour) || !target) {
				return;
			}
			MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}
	}

	public enum KeyCode {
		None = 0,
		Escape = 27
	}

	public static class Input {
		// y from the bottom
		public static Vector3 mousePosition { get { return Player.pointer; } }

		public static bool GetKeyDown (KeyCode key) {
			return Player.key == key;
		}

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && Player.clicked;
		}
	}

	public static class GUI {
		public static GUISkin skin;

		// true when this frame's click lies in the rect (GUI pixels, y from the top)
		public static bool Button (Rect position, string text) {
			float x = Player.pointer.x, y = Screen.height - Player.pointer.y;
			return Player.clicked && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
		}
	}

	public static class Screen {
		public static int width { get { return 480; } }
		public static int height { get { return 800; } }
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class PlayerPrefs {
		internal static Dictionary<string, int> prefs = new Dictionary<string, int>();

		public static int GetInt (string key) {
			int value;
			return prefs.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			prefs[key] = value;
		}

		public static bool HasKey (string key) {
			return prefs.ContainsKey(key);
		}
	}

	public static class Application {
		public static string loadedLevelName { get { return Player.scene; } }

		// at the end of the frame
		public static void LoadLevel (string name) {
			Player.loading = name;
		}

		public static void Quit () {
			Debug.Log("Application.Quit");
			Player.quit = true;
		}

		public static void OpenURL (string url) {
			Debug.Log("OpenURL: " + url);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}
}
