// Stand-in for the Unity engine: objects, components and the scripts' messages, invokes and coroutines,
// with only the members that the game's scripts, the example and the tests call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		public static Object Instantiate (Object original) {
			// Only a GameObject can be copied here, its components field by field, unlike Unity,
			// which also clones a component passed in.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = source.transform.position;
			copy.active = false;
			foreach (Component component in source.components)
				copy.components.Add (component.CopyTo (copy));
			copy.SetActive (source.active);
			return copy;
		}

		// Components of type T on the scene's active objects.
		public static T[] FindObjectsOfType<T> () where T : Object {
			return GameObject.objects.Where (o => o.active).SelectMany (o => o.components).OfType<T> ().ToArray ();
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> objects = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		internal bool active = true;

		public string tag;
		/// <summary>
		/// A plain field, not a component, so GetComponent&lt;Transform&gt; gives null here, unlike
		/// Unity, where every GameObject has one.
		/// </summary>
		public Transform transform = new Transform ();

		public GameObject (string name) {
			this.name = name;
			objects.Add (this);
		}

		public bool activeInHierarchy { get { return active; } }

		public void SetActive (bool value) {
			if (value == active) return;
			active = value;
			// Turning off leaves the scripts' Invokes and coroutines pending in calls, unlike
			// Unity, which stops an inactive object's coroutines.
			foreach (Component component in components.ToArray ()) {
				if (value) component.Wake ();
				else component.Send ("OnDisable");
			}
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			component.Wake ();
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// A missing method is skipped silently, unlike Unity, whose default option logs an error
		/// when a message has no receiver.
		/// </summary>
		public void SendMessage (string methodName, object value) {
			Send (methodName, value);
		}

		internal void Send (string message, params object[] args) {
			foreach (Component component in components.ToArray ())
				component.Send (message, args);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool awake, started;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		// Awake the first time its object is active, then OnEnable.
		internal void Wake () {
			if (!gameObject.active) return;
			if (!awake) {
				awake = true;
				Send ("Awake");
			}
			Send ("OnEnable");
		}

		// Calls the script's method of that name, private ones included, if it has one.
		internal object Send (string message, params object[] args) {
			MethodInfo method = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method == null ? null : method.Invoke (this, args);
		}

		internal Component CopyTo (GameObject owner) {
			Component copy = (Component)MemberwiseClone ();
			copy.gameObject = owner;
			copy.awake = copy.started = false;
			return copy;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal static List<Call> calls = new List<Call> ();

		public void Invoke (string methodName, float time) {
			InvokeRepeating (methodName, time, 0);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			calls.Add (new Call { target = this, method = methodName, due = Time.time + time, repeat = repeatRate });
		}

		public void CancelInvoke () {
			calls.RemoveAll (call => call.target == this && call.routine == null);
		}

		public void StartCoroutine (string methodName) {
			Call call = new Call { target = this, method = methodName, routine = (IEnumerator)Send (methodName) };
			calls.Add (call);
			call.Run ();
		}

		public void StopCoroutine (string methodName) {
			calls.RemoveAll (call => call.target == this && call.routine != null && call.method == methodName);
		}

		public static void print (object message) {
			System.Console.WriteLine (message);
		}
	}

	// A pending Invoke, or a coroutine waiting to go on.
	class Call {
		public MonoBehaviour target;
		public string method;
		public IEnumerator routine;
		public float due, repeat;

		public void Run () {
			if (routine == null) {
				if (repeat > 0) due += repeat;
				else MonoBehaviour.calls.Remove (this);
				target.Send (method);
			} else if (routine.MoveNext ()) {
				due = Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0);
			} else {
				MonoBehaviour.calls.Remove (this);
			}
		}
	}
}
