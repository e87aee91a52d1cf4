// Stand-in for the Unity engine API (UnityEngine, UnityEngine.UI): only the members src/ calls, not Unity.
// The scene is a flat list of GameObjects; player/ drives it, and sets what the engine sets (Time, Input).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Unity names the copy with a (Clone) suffix. This stub keeps the original's name and tag
		/// and copies its components with a shallow MemberwiseClone.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var o = (GameObject)original;
			var g = new GameObject(o.name) { tag = o.tag };
			g.components.Clear();
			foreach (var c in o.components) {
				var k = (Component)c.MemberwiseClone();
				k.gameObject = g;
				g.components.Add(k);
			}
			g.transform.position = position;
			g.transform.rotation = rotation;
			return g;
		}

		/// <summary>
		/// Removes the object from the scene at once, where Unity destroys it only after the
		/// current Update loop.
		/// </summary>
		public static void Destroy (Object o) => GameObject.Scene.Remove((GameObject)o);
	}

	public class GameObject : Object {
		public static List<GameObject> Scene = new List<GameObject>();
		public List<Component> components = new List<Component>();
		public string tag;
		public bool activeSelf = true;

		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform>();
			Scene.Add(this);
		}

		public GameObject gameObject => this;
		public Transform transform => GetComponent<Transform>();
		public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();
		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject Find (string name) => Scene.FirstOrDefault(g => g.activeSelf && g.name == name);

		// Calls the named method, private or public, on every component that has it.
		public void BroadcastMessage (string method, object value = null) {
			// Unlike Unity, this reaches no child objects. It also says nothing when no component
			// has the method, where Unity's default logs an error.
			foreach (var c in components.ToList()) Message(c, method, value);
		}

		public static void Message (Component c, string method, object value = null) {
			var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public AudioSource audio => GetComponent<AudioSource>();
		public T GetComponent<T> () => gameObject.GetComponent<T>();
		public void BroadcastMessage (string method) { gameObject.BroadcastMessage(method); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {}
	public class Collider : Component {}
	public class AudioClip : Object {}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool playOnAwake = true;
		public bool isPlaying;
		/// <summary>
		/// Once Play is called, isPlaying stays true, where Unity clears it when the clip ends.
		/// clip and playOnAwake are ignored.
		/// </summary>
		public void Play () { isPlaying = true; }
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		public void Translate (float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public void Translate (Vector3 v) { position = position + rotation * v; }
		public void Rotate (float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3 (Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static Quaternion identity = new Quaternion(0, 0, 0, 1);
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		// Unity's order: z, then x, then y.
		public static Quaternion Euler (float x, float y, float z) => Turn(y, 0, 1, 0) * Turn(x, 1, 0, 0) * Turn(z, 0, 0, 1);

		static Quaternion Turn (float degrees, float x, float y, float z) {
			float h = degrees * MathF.PI / 360, s = MathF.Sin(h);
			return new Quaternion(x * s, y * s, z * s, MathF.Cos(h));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			var p = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(p.x, p.y, p.z);
		}
	}

	public struct Color {
		public float r, g, b, a;
		public static Color red = new Color { r = 1, a = 1 };
		public static Color black = new Color { a = 1 };
	}

	public enum KeyCode { None, Return }

	public static class Input {
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static KeyCode keyDown;
		public static float GetAxis (string name) => axes.GetValueOrDefault(name);
		public static bool GetKeyDown (KeyCode key) => key == keyDown;
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) => value < min ? min : value > max ? max : value;
		public static int RoundToInt (float f) => (int)Math.Round(f);
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static int Range (int min, int max) => random.Next(min, max);
		public static float Range (float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
		public Color color;
	}
}
