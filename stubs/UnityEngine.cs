// Stand-in for the game engine (UnityEngine), which is not on this machine. It holds only the
// types and members that src/ uses, enough for the scripts to run; Host.cs is the engine's side
// that creates objects and steps frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		static bool IsNull (Object o)
		{
			return (object)o == null || o.destroyed;
		}

		// A destroyed object equals null, as in the engine.
		public static bool operator == (Object a, Object b)
		{
			if (IsNull (a) || IsNull (b))
				return IsNull (a) && IsNull (b);
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return other is Object o ? this == o : base.Equals (other);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		public static void Destroy (Object obj)
		{
			// Destruction takes effect at once here, unlike Unity, which finishes it after the
			// current frame.
			if (IsNull (obj))
				return;
			if (obj is GameObject go) {
				foreach (Transform child in go.transform.children.ToArray ())
					Destroy (child.gameObject);
				foreach (Component c in go.components.ToArray ())
					c.destroyed = true;
				go.transform.parent = null;
				Host.objects.Remove (go);
			} else if (obj is Component c) {
				c.gameObject.components.Remove (c);
			}
			obj.destroyed = true;
		}

		public static void Destroy (Object obj, float t)
		{
			Host.delayedDestroys.Add (new KeyValuePair<double, Object> (Host.time + t, obj));
		}

		/// <summary>
		/// This does nothing in this stub; in Unity it keeps the object when another scene loads.
		/// </summary>
		public static void DontDestroyOnLoad (Object target)
		{
		}

		/// <summary>
		/// instantiateInWorldSpace is ignored here; Unity uses it to keep the world position under
		/// the new parent.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Transform parent, bool instantiateInWorldSpace)
		{
			string n = original.name + "(Clone)";
			GameObject copy = original.transform is RectTransform ? new GameObject (n, typeof (RectTransform)) : new GameObject (n);
			copy.activeSelf = original.activeSelf;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localScale = original.transform.localScale;
			copy.transform.parent = parent;
			foreach (Transform child in original.transform.children.ToArray ())
				Instantiate (child.gameObject, copy.transform, false);
			foreach (Component c in original.components) {
				Component clone = (Component)c.MemberwiseClone ();
				clone.gameObject = copy;
				copy.Attach (clone);
			}
			return copy;
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			T[] found = FindObjectsOfType<T> ();
			return found.Length > 0 ? found [0] : null;
		}

		public static T[] FindObjectsOfType<T> () where T : Object
		{
			List<T> found = new List<T> ();
			foreach (GameObject go in Host.objects.ToArray ()) {
				if (!go.activeInHierarchy)
					continue;
				foreach (Component c in go.components)
					if (c is T t)
						found.Add (t);
			}
			return found.ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine)
		{
			Host.StartRoutine (this, routine);
		}

		// Calls a message such as Awake, Start or OnEnable, declared at any level, public or not.
		internal object Send (string message)
		{
			for (Type t = GetType (); t != typeof (MonoBehaviour); t = t.BaseType) {
				MethodInfo m = t.GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (m != null)
					return m.Invoke (this, null);
			}
			return null;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();

		public Transform transform { get; private set; }

		public bool activeSelf { get; internal set; }

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// A GameObject made with typeof(RectTransform) gets a RectTransform, as a UI object does.
		/// </summary>
		public GameObject (string name = "GameObject", params Type[] components)
		{
			this.name = name;
			activeSelf = true;
			transform = Array.IndexOf (components, typeof (RectTransform)) >= 0 ? new RectTransform () : new Transform ();
			transform.gameObject = this;
			Host.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			Attach (c);
			return c;
		}

		internal void Attach (Component c)
		{
			components.Add (c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null)
				return;
			mb.started = false;
			mb.Send ("Awake");
			if (activeInHierarchy && !mb.destroyed)
				mb.Send ("OnEnable");
		}

		public T GetComponent<T> () where T : class
		{
			if (transform is T t)
				return t;
			foreach (Component c in components)
				if (c is T found)
					return found;
			return null;
		}

		/// <summary>
		/// Only this object's own scripts get OnEnable, and deactivating sends nothing; Unity also
		/// reaches active children and sends OnDisable.
		/// </summary>
		public void SetActive (bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy)
				foreach (Component c in components.ToArray ())
					if (c is MonoBehaviour mb)
						mb.Send ("OnEnable");
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		private Transform parentTransform;

		public Vector3 localPosition { get; set; }

		public Vector3 localScale { get; set; } = Vector3.one;

		/// <summary>
		/// Only parent offsets add up here; Unity also applies the parents' rotation and scale.
		/// </summary>
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public Transform Find (string n)
		{
			return children.Find (c => c.gameObject.name == n);
		}
	}

	public class RectTransform : Transform
	{
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 one {
			get { return new Vector3 (1, 1, 1); }
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color magenta {
			get { return new Color (1, 0, 1); }
		}
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite { get; set; }
	}

	public class TextMesh : Component
	{
		public string text { get; set; }
	}

	public class Canvas : Behaviour
	{
	}

	/// <summary>
	/// Plays nothing aloud: it records each clip it was asked to play, and keeps its volume.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public readonly List<AudioClip> played = new List<AudioClip> ();

		public float volume { get; set; } = 1f;

		public void PlayOneShot (AudioClip clip)
		{
			played.Add (clip);
		}
	}

	public enum TextureFormat
	{
		DXT1
	}

	public class Texture2D : Object
	{
		public int width { get; private set; }

		public int height { get; private set; }

		public Texture2D (int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
		}

		// Takes a PNG's bytes; its size is read from the IHDR chunk.
		internal void LoadPng (byte[] png)
		{
			width = png.Length >= 24 ? (png [16] << 24) | (png [17] << 16) | (png [18] << 8) | png [19] : 0;
			height = png.Length >= 24 ? (png [20] << 24) | (png [21] << 16) | (png [22] << 8) | png [23] : 0;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random ();

		/// <summary>The upper bound is excluded.</summary>
		public static int Range (int min, int max)
		{
			return max <= min ? min : random.Next (min, max);
		}

		public static float Range (float min, float max)
		{
			return min + (float)random.NextDouble () * (max - min);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed here, unlike Unity, which reports the real screen.
		/// </summary>
		public static int width {
			get { return 1080; }
		}

		public static int height {
			get { return 1920; }
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key)
		{
			return Host.keysDown.Contains (key);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public enum SystemLanguage
	{
		English,
		Russian,
		Portuguese,
		Spanish,
		Turkish,
		French,
		German,
		Italian,
		Korean,
		Japanese,
		ChineseSimplified,
		ChineseTraditional,
		Indonesian,
		Thai,
		Vietnamese,
		Unknown
	}

	public static class Application
	{
		/// <summary>The device's language; the host sets it.</summary>
		public static SystemLanguage systemLanguage { get; set; }

		/// <summary>There is no browser: the address is recorded in Host.openedUrls.</summary>
		public static void OpenURL (string url)
		{
			Host.openedUrls.Add (url);
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static bool HasKey (string key)
		{
			return values.ContainsKey (key);
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			return values.TryGetValue (key, out object v) && v is int i ? i : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		public static string GetString (string key, string defaultValue = "")
		{
			return values.TryGetValue (key, out object v) && v is string s ? s : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			values [key] = value;
		}
	}
}
