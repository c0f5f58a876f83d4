// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI): only the members that the game's
// scripts and the example call. It draws, walks and animates nothing; Animation records its clips.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static float Distance(Vector3 a, Vector3 b) { return MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z)); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Vector2 {
		public float x, y;
		public static Vector2 one = new Vector2 { x = 1, y = 1 };
	}

	// Sprite.Create uses the whole texture, so a Rect keeps nothing.
	public struct Rect {
		public Rect(float x, float y, float width, float height) { }
	}

	public class Texture2D {
		public int width, height;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Sprite {
		public Texture2D texture;
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture }; }
	}

	public class GameObject {
		static readonly List<GameObject> all = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		public string tag;
		public bool activeSelf = true;
		public Transform transform;

		public GameObject(string name) {
			transform = AddComponent<Transform>();
			all.Add(this);
		}
		public void SetActive(bool value) { activeSelf = value; }
		public static GameObject FindGameObjectWithTag(string tag) { return all.Find(g => g.tag == tag); }
		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		// Calls the named method, private too, on every component.
		public void SendMessage(string methodName) {
			foreach (Component c in components)
				c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class MonoBehaviour : Component {
		// Each WaitForSeconds really passes, on a thread of its own, before the rest runs.
		public void StartCoroutine(IEnumerator routine) { run(routine); }
		static void run(IEnumerator routine) {
			while (routine.MoveNext())
				if (routine.Current is WaitForSeconds wait) {
					new Thread(() => { Thread.Sleep(TimeSpan.FromSeconds(wait.seconds)); run(routine); }).Start();
					return;
				}
		}
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class TextMesh : Component {
		public string text;
	}

	public class NavMeshAgent : Component {
		public Vector3 destination;
		public float remainingDistance { get { return Vector3.Distance(transform.position, destination); } }
	}

	public class Animation : Component {
		public List<string> played = new List<string>();
		public void Play(string animation) { played.Add(animation); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}

	public enum KeyCode { Escape }

	public static class Input {
		// The keys held down now; the host sets them.
		public static HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
	}

	// Saved preferences, kept for the run.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue) { return ints.TryGetValue(key, out int value) ? value : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	// Scene loading: records the name of the scene that was loaded.
	public static class Application {
		public static string loadedLevelName;
		public static void LoadLevel(string name) { loadedLevelName = name; }
	}
}

namespace UnityEngine.UI {
	public class Image : Component {
		public Sprite sprite;
	}
}
