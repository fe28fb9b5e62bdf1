// Stand-in for the Unity engine (not Unity's code): application, time, prefs, input, GUI, animation, audio and navigation, with only what src/ and the example host call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel;
		/// <summary>By name or build index; the load takes effect at the end of the frame.</summary>
		public static void LoadLevel (string name) { Engine.pending = name; }
		public static void LoadLevel (int index) { Engine.pending = index; }
		public static void OpenURL (string url) { Console.WriteLine ("OpenURL " + url); }
		public static void Quit () { Console.WriteLine ("Quit"); Engine.quit = true; }
	}

	public static class Time
	{
		public static float deltaTime, time, timeScale = 1;
	}

	public static class PlayerPrefs
	{
		public static SortedDictionary<string, object> values = new SortedDictionary<string, object> ();
		public static int GetInt (string key, int defaultValue = 0) { object v; return values.TryGetValue (key, out v) && v is int ? (int)v : defaultValue; }
		public static string GetString (string key, string defaultValue = "") { object v; return values.TryGetValue (key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static void SetString (string key, string value) { values[key] = value; }
		public static void Save () { }
	}

	public enum KeyCode { None, Escape }

	public struct Touch { public Vector2 deltaPosition; }

	/// <summary>Set by the host for one frame; mousePosition and acceleration stay until set again.</summary>
	public static class Input
	{
		public static KeyCode keyDown;
		public static bool mouseDown, mouseUp;
		public static Vector3 mousePosition, acceleration;
		public static int touchCount;
		public static Touch touch;
		public static bool GetKeyDown (KeyCode key) { return keyDown == key; }
		public static bool anyKeyDown { get { return keyDown != KeyCode.None || mouseDown; } }
		public static bool GetMouseButtonDown (int button) { return button == 0 && mouseDown; }
		public static Touch GetTouch (int index) { return touch; }
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	public static class Random
	{
		internal static System.Random generator = new System.Random (1);
		/// <summary>max is excluded.</summary>
		public static int Range (int min, int max) { return generator.Next (min, max); }
	}

	/// <summary>Immediate-mode GUI: rects start top-left; the controls drawn in the last frame are kept in drawn.</summary>
	public static class GUI
	{
		public static List<string> drawn = new List<string> ();
		internal static bool used;

		/// <summary>True on the mouse-up frame of a click inside it, for the first button that holds the click.</summary>
		public static bool Button (Rect r, string text, GUIStyle style)
		{
			drawn.Add ("Button " + r + " " + style.name);
			if (used || !Input.mouseUp || !r.Contains (new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y))) return false;
			return used = true;
		}

		public static void Box (Rect r, string text, GUIStyle style) { drawn.Add ("Box " + r + " " + style.name); }
		public static void DrawTexture (Rect r, Texture image) { drawn.Add ("Texture " + r + " " + image.name); }
	}

	// Blank placeholders for art and sound.
	public class GUIStyle { public string name; }
	public class GUISkin : Object { public GUIStyle[] customStyles; }
	public class Texture : Object { }
	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public bool mute;
		public void PlayOneShot (AudioClip clip, float volumeScale) { Console.WriteLine ("PlayOneShot " + clip.name); }
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { Console.WriteLine ("PlayClipAtPoint " + clip.name); }
	}

	/// <summary>Keeps the parameters that scripts set.</summary>
	public class Animator : Component
	{
		public SortedDictionary<string, object> parameters = new SortedDictionary<string, object> ();
		public void SetBool (string name, bool value) { parameters[name] = value; }
		public void SetFloat (string name, float value) { parameters[name] = value; }
		public void SetTrigger (string name) { parameters[name] = true; }
		public static int StringToHash (string name) { return name.GetHashCode (); }
	}

	/// <summary>A flat terrain at the object's height.</summary>
	public class Terrain : Component
	{
		public static Terrain activeTerrain;
		void Awake () { activeTerrain = this; }
		public float SampleHeight (Vector3 position) { return transform.position.y; }
	}

	/// <summary>Plans straight to its destination; while updateRotation is on it turns the object to face it every frame.</summary>
	public class NavMeshAgent : Component
	{
		public Vector3 destination;
		public float stoppingDistance, speed = 3.5f;
		public bool pathPending, updatePosition = true, updateRotation = true;
		public float remainingDistance { get { return Vector3.Distance (transform.position, destination); } }
		public bool SetDestination (Vector3 target) { destination = target; return true; }
		public void Resume () { }

		void Update ()
		{
			Vector3 d = destination - transform.position;
			if (updateRotation && (d.x != 0 || d.z != 0)) transform.eulerAngles = new Vector3 (0, (float)(Math.Atan2 (d.x, d.z) * 180 / Math.PI), 0);
		}
	}

	public class CharacterController : Component { }
}

namespace UnityEngine.UI
{
	/// <summary>The host fires onClick when the button is pressed while interactable.</summary>
	public class Button : Component
	{
		public bool interactable = true;
		public Action onClick;
	}
}

