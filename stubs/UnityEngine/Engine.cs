// Stand-in for the Unity engine: the host's side (frames, input, scene loading) and the engine's
// static services. Nothing is drawn or played.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class Engine {
		public const float step = 0.02f;
		static HashSet<(GameObject, GameObject)> contacts = new HashSet<(GameObject, GameObject)> ();

		// One frame: due invokes and coroutines, trigger contacts, then Start and Update.
		public static void Frame (float deltaTime, bool tap = false) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Input.mouse0 = tap;
			foreach (Call call in MonoBehaviour.calls.ToArray ())
				if (call.due <= Time.time && MonoBehaviour.calls.Contains (call)) call.Run ();

			HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)> ();
			List<GameObject> bodies = GameObject.objects.FindAll (o => o.active && o.GetComponent<Collider2D> () is Collider2D c && c.enabled);
			for (int i = 0; i < bodies.Count; i++) {
				for (int j = i + 1; j < bodies.Count; j++) {
					GameObject a = bodies[i], b = bodies[j];
					// Every collider is a 1x1 box at its object's position.
					if (System.Math.Abs (a.transform.position.x - b.transform.position.x) >= 1 || System.Math.Abs (a.transform.position.y - b.transform.position.y) >= 1) continue;
					touching.Add ((a, b));
					if (contacts.Contains ((a, b))) continue;
					a.Send ("OnTriggerEnter2D", b.GetComponent<Collider2D> ());
					b.Send ("OnTriggerEnter2D", a.GetComponent<Collider2D> ());
				}
			}
			contacts = touching;

			List<MonoBehaviour> scripts = GameObject.objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
			foreach (MonoBehaviour script in scripts) {
				if (script.gameObject.active && script.enabled && !script.started) {
					script.started = true;
					script.Send ("Start");
				}
			}
			foreach (MonoBehaviour script in scripts)
				if (script.gameObject.active && script.enabled) script.Send ("Update");
		}

		// Frames of one step each for that many seconds.
		public static void Run (float seconds) {
			for (int i = (int)System.Math.Round (seconds / step); i > 0; i--) Frame (step);
		}

		// An empty scene at time 0, with PlayerPrefs read again from its file.
		public static void Reset () {
			GameObject.objects.Clear ();
			MonoBehaviour.calls.Clear ();
			contacts.Clear ();
			Input.axes.Clear ();
			PlayerPrefs.values = null;
			Time.time = 0;
		}
	}

	public static class Time {
		public static float deltaTime, time;
	}

	public enum KeyCode { Mouse0 }

	public static class Input {
		internal static bool mouse0;
		// The axes as the host holds them, from -1 to 1.
		public static Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static bool GetKeyDown (KeyCode key) {
			return key == KeyCode.Mouse0 && mouse0;
		}

		public static float GetAxis (string axisName) {
			float value;
			return axes.TryGetValue (axisName, out value) ? value : 0;
		}
	}

	public static class Application {
		// Each scene's builder, registered by the host.
		public static Dictionary<string, System.Action> scenes = new Dictionary<string, System.Action> ();

		public static void LoadLevel (string name) {
			foreach (GameObject o in GameObject.objects)
				o.active = false;
			GameObject.objects.Clear ();
			MonoBehaviour.calls.Clear ();
			scenes[name] ();
		}
	}

	public static class Random {
		static System.Random random = new System.Random ();

		public static int Range (int min, int max) {
			return random.Next (min, max);
		}

		public static float Range (float min, float max) {
			return min + (float)random.NextDouble () * (max - min);
		}
	}

	// Keeps its values as "key=value" lines in a plain text file.
	public static class PlayerPrefs {
		public static string path = "PlayerPrefs.txt";
		internal static Dictionary<string, float> values;

		static Dictionary<string, float> Values () {
			if (values == null) {
				values = new Dictionary<string, float> ();
				if (File.Exists (path)) {
					foreach (string line in File.ReadAllLines (path)) {
						int at = line.LastIndexOf ('=');
						values[line.Substring (0, at)] = float.Parse (line.Substring (at + 1), CultureInfo.InvariantCulture);
					}
				}
			}
			return values;
		}

		public static float GetFloat (string key, float defaultValue) {
			float value;
			return Values ().TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetFloat (string key, float value) {
			Values ()[key] = value;
		}

		public static void Save () {
			File.WriteAllLines (path, Values ().Select (p => p.Key + "=" + p.Value.ToString ("R", CultureInfo.InvariantCulture)));
		}
	}
}
