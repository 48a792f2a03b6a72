// Stand-in for the Unity engine: the objects of the loaded scene, their components, and the
// frame loop that calls the scripts' Awake, Start and Update, as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// What the host drives: the loaded scene's objects, the scenes it can build, and the frames.
	/// </summary>
	public static class Engine {
		public static readonly List<GameObject> objects = new List<GameObject> ();
		/// <summary>Builders of the scenes by name, set by the host.</summary>
		public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action> ();
		public static bool quit;
		internal static string pendingLevel;
		internal static readonly List<Object> destroyed = new List<Object> ();

		/// <summary>Clears the scene and builds the named one at once.</summary>
		public static void Load (string name) {
			if (!levels.ContainsKey (name)) {
				Console.WriteLine ("Level '" + name + "' couldn't be loaded");
				return;
			}
			objects.Clear ();
			Application.loadedLevelName = name;
			Console.WriteLine ("load level " + name);
			levels[name] ();
		}

		/// <summary>
		/// One frame: Start for scripts that haven't started, Update for the active ones, sounds
		/// advance, then destroys and a level load take effect.
		/// </summary>
		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			GameObject[] scene = objects.ToArray ();
			foreach (GameObject go in scene)
				foreach (MonoBehaviour b in go.Behaviours ())
					if (go.activeSelf && !b.started) {
						b.started = true;
						b.Call ("Start");
					}
			foreach (GameObject go in scene)
				foreach (MonoBehaviour b in go.Behaviours ())
					if (go.activeSelf && b.started)
						b.Call ("Update");
			foreach (GameObject go in scene)
				foreach (AudioSource a in go.components.OfType<AudioSource> ())
					a.Advance (deltaTime);
			foreach (Object o in destroyed)
				objects.Remove (o as GameObject);
			destroyed.Clear ();
			if (pendingLevel != null) {
				string level = pendingLevel;
				pendingLevel = null;
				Load (level);
			}
		}
	}

	public static class Application {
		public static string loadedLevelName;

		public static void LoadLevel (string name) {
			Engine.pendingLevel = name;
		}

		public static void Quit () {
			Console.WriteLine ("quit");
			Engine.quit = true;
		}
	}

	public class Object {
		public string name;

		/// <summary>Removes a GameObject from the scene at the end of the frame.</summary>
		public static void Destroy (Object obj) {
			Engine.destroyed.Add (obj);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public static void print (object message) {
			Console.WriteLine (message);
		}

		// The scripts' Awake, Start and Update are private, as in Unity.
		internal void Call (string method) {
			MethodInfo m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (m != null)
				m.Invoke (this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; }

		public GameObject (string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour b)
				b.Call ("Awake");
			return c;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public static GameObject Find (string name) {
			return Engine.objects.Find (o => o.activeSelf && o.name == name);
		}

		internal MonoBehaviour[] Behaviours () {
			return components.OfType<MonoBehaviour> ().ToArray ();
		}
	}
}
