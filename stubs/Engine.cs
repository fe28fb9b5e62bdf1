// Stand-in for the Unity engine (not Unity's code): objects, components and the frame loop, with only what src/ and the example host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }

		public static void Destroy (Object o)
		{
			// Destroy takes effect at once. On a GameObject, this stub leaves the object and its
			// components in the scene, where Update still reaches them. Unity instead removes the
			// object together with its components and children at the end of the frame.
			o.destroyed = true;
			Component c = o as Component;
			if (c != null) c.gameObject.components.Remove (c);
		}

		/// <summary>Clones a GameObject and its components (not its children) at the scene's root.</summary>
		public static Object Instantiate (Object original)
		{
			GameObject o = (GameObject)original, copy = new GameObject (o.name + "(Clone)");
			copy.tag = o.tag;
			copy.activeSelf = o.activeSelf;
			copy.components.Clear ();
			foreach (Component c in o.components) copy.Add (c.Copy ());
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal List<Component> components = new List<Component> ();

		/// <summary>Joins the loaded scene; typeof(RectTransform), the one type the host passes, takes the Transform's place.</summary>
		public GameObject (string name, params Type[] types)
		{
			this.name = name;
			Engine.Objects.Add (this);
			Add (types.Contains (typeof(RectTransform)) ? new RectTransform () : new Transform ());
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public T AddComponent<T> () where T : Component, new() { return (T)Add (new T ()); }
		internal Component Add (Component c) { c.gameObject = this; components.Add (c); return c; }
		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
		public T[] GetComponents<T> () { return components.OfType<T> ().ToArray (); }
		public T[] GetComponentsInChildren<T> () { return transform.All ().SelectMany (t => t.gameObject.components.OfType<T> ()).ToArray (); }

		public void SetActive (bool value)
		{
			activeSelf = value;
			if (value) Engine.Wake ();
		}

		public static GameObject FindGameObjectWithTag (string tag) { return FindGameObjectsWithTag (tag).FirstOrDefault (); }
		/// <summary>
		/// This stub accepts any tag string, and an unknown one simply finds nothing. Unity throws
		/// for a tag that is not defined in the project.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) { return Engine.Objects.Where (o => o.activeInHierarchy && o.tag == tag).ToArray (); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, started;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }

		internal virtual Component Copy ()
		{
			Component c = (Component)MemberwiseClone ();
			c.awoken = c.started = false;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
		public static void print (object message) { Console.WriteLine (message); }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public void StartCoroutine (string method) { Engine.StartCoroutine (this, (IEnumerator)Engine.Call (this, method)); }
		public void Invoke (string method, float time) { Engine.StartCoroutine (this, Later (method, time)); }

		IEnumerator Later (string method, float time)
		{
			yield return new WaitForSeconds (time);
			Engine.Call (this, method);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		public Transform parent { get; private set; }
		internal List<Transform> children = new List<Transform> ();
		internal Vector3 localPosition;
		internal Quaternion localRotation = new Quaternion (0, 0, 0, 1);

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : parent.rotation.Inverse () * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : parent.rotation.Inverse () * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value); }
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate (float x, float y, float z) { position = position + rotation * new Vector3 (x, y, z); }

		/// <summary>Keeps the world position and rotation, as Unity's default does.</summary>
		public void SetParent (Transform p)
		{
			Vector3 pos = position;
			Quaternion rot = rotation;
			if (parent != null) parent.children.Remove (this);
			parent = p;
			// Passing null throws here. Unity's SetParent(null) instead moves the object to the
			// scene's root.
			p.children.Add (this);
			position = pos;
			rotation = rot;
		}

		public Transform FindChild (string name) { return children.FirstOrDefault (c => c.gameObject.name == name); }

		internal IEnumerable<Transform> All () { return new[] { this }.Concat (children.SelectMany (c => c.All ())); }

		internal override Component Copy ()
		{
			Transform t = (Transform)base.Copy ();
			t.localPosition = position;
			t.localRotation = rotation;
			t.parent = null;
			t.children = new List<Transform> ();
			return t;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchorMin, anchorMax, pivot, anchoredPosition;
	}

	/// <summary>The stand-in's own side that the host drives: the build list, the loaded scene's objects and the frames.</summary>
	public static class Engine
	{
		public static List<(string name, Action build)> Levels = new List<(string, Action)> ();
		public static List<GameObject> Objects = new List<GameObject> ();
		public static bool quit;
		internal static object pending;
		static int frame;

		class Routine { public MonoBehaviour owner; public IEnumerator body; public float until; public int frame; }
		static List<Routine> routines = new List<Routine> ();

		/// <summary>A fresh run: no scene, no saved prefs, no tilt, time from zero.</summary>
		public static void Reset ()
		{
			Levels.Clear ();
			Objects.Clear ();
			routines.Clear ();
			PlayerPrefs.values.Clear ();
			Time.time = 0;
			Time.timeScale = 1;
			Input.acceleration = new Vector3 ();
			Random.generator = new System.Random (1);
			quit = false;
			pending = null;
		}

		/// <summary>One frame: Awake and Start where due, Update, coroutines, OnGUI, then a requested level load.</summary>
		public static void Frame (float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Wake ();
			foreach (Component c in Live ())
				if (!c.started && c) { c.started = true; Call (c, "Start"); }
			Each ("Update");
			foreach (Routine r in routines.ToArray ()) Resume (r);
			GUI.drawn.Clear ();
			GUI.used = false;
			Each ("OnGUI");
			Input.keyDown = KeyCode.None;
			Input.mouseDown = Input.mouseUp = false;
			Input.touchCount = 0;
			if (pending != null) Load ();
		}

		static Component[] Live () { return Objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).ToArray (); }

		internal static void Wake ()
		{
			foreach (Component c in Live ())
				if (!c.awoken) { c.awoken = true; Call (c, "Awake"); }
		}

		static void Each (string method)
		{
			foreach (Component c in Live ())
				if (c && c.started && c.gameObject.activeInHierarchy) Call (c, method);
		}

		/// <summary>Calls a script's method by name; what it throws is printed and the frame goes on, as in Unity.</summary>
		internal static object Call (Component c, string method)
		{
			MethodInfo m = c.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try { return m == null ? null : m.Invoke (c, null); }
			catch (TargetInvocationException e) { Console.WriteLine (e.InnerException); return null; }
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add (r);
			Resume (r);
		}

		/// <summary>Runs a coroutine on to its next yield once its frame or its WaitForSeconds, on scaled time, has passed.</summary>
		static void Resume (Routine r)
		{
			if (!r.owner || !r.owner.gameObject.activeInHierarchy) { routines.Remove (r); return; }
			if (r.frame == frame || Time.time < r.until) return;
			bool more;
			try { more = r.body.MoveNext (); }
			catch (Exception e) { Console.WriteLine (e); more = false; }
			if (!more) { routines.Remove (r); return; }
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.until = wait == null ? 0 : Time.time + wait.seconds;
			r.frame = frame;
		}

		static void Load ()
		{
			object level = pending;
			pending = null;
			int index = level is int ? (int)level : Levels.FindIndex (l => l.name == (string)level);
			Objects.Clear ();
			routines.Clear ();
			Application.loadedLevel = index;
			Levels[index].build ();
			Wake ();
		}
	}
}
