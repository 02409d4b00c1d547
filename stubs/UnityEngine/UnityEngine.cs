// A plain stand-in for the Unity engine, which can't be had here: only the members that src/ calls,
// and what a host (examples/Play, tests/) needs to build levels, run frames and hold keys.
// There is no renderer: a screenshot is a blank PNG.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public class Object {
	public string name;
	internal bool dead;
	// False for null or destroyed, so that `!GameObject.Find(name)` works as in the engine.
	public static implicit operator bool(Object o) { return (object)o != null && !o.dead; }
	public static void Destroy(Object o) {
		o.dead = true;
		Engine.scene.Remove(o as GameObject);
	}
	// Copies the original's components and their fields onto a new object, then sends it Awake and Main.
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		GameObject from = (GameObject)original;
		GameObject copy = new GameObject(from.name + "(Clone)");
		copy.transform.position = position;
		copy.transform.rotation = rotation;
		foreach (Component c in from.components) {
			Component n = copy.Add((Component)Activator.CreateInstance(c.GetType()));
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				f.SetValue(n, f.GetValue(c));
		}
		copy.SendMessage("Awake");
		copy.SendMessage("Main");
		return copy;
	}
	public static Object[] FindObjectsOfType(Type type) {
		return Engine.scene.SelectMany(o => new Object[] { o }.Concat(o.components)).Where(type.IsInstanceOfType).ToArray();
	}
}

public class GameObject : Object {
	internal List<Component> components = new List<Component>();
	public Transform transform = new Transform();
	public GameObject(string name) {
		this.name = name;
		Engine.scene.Add(this);
	}
	public static GameObject Find(string name) {
		return Engine.scene.FirstOrDefault(o => o.name == name);
	}
	internal Component Add(Component c) {
		c.gameObject = this;
		components.Add(c);
		return c;
	}
	public T AddComponent<T>() where T : Component, new() {
		return (T)Add(new T());
	}
	public Component GetComponent(Type type) {
		return components.FirstOrDefault(type.IsInstanceOfType);
	}
	// Calls the method of that name on each component, while the object lives.
	public void SendMessage(string method) {
		foreach (Component c in components.ToArray())
			if (this)
				Engine.Call(c, method);
	}
}

public class Component : Object {
	public GameObject gameObject { get; internal set; }
	public Transform transform { get { return gameObject.transform; } }
	public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
}

public class MonoBehaviour : Component {
	internal bool started;
	public void StartCoroutine(string method) {
		Engine.Step(new Engine.Routine { owner = this, steps = (IEnumerator)GetType().GetMethod(method).Invoke(this, null) });
	}
}

public class Transform {
	public Vector3 position;
	public Quaternion rotation;
}

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
}

public struct Quaternion {}

public class TextMesh : Component {
	public string text = "";
}

public class WaitForSeconds {
	internal float seconds;
	public WaitForSeconds(float seconds) { this.seconds = seconds; }
}

public enum KeyCode { Escape, W }

public static class Input {
	public static bool GetKey(KeyCode key) { return Engine.keys.Contains(key); }
}

public static class Random {
	static System.Random draw = new System.Random();
	public static int Range(int min, int max) { return draw.Next(min, max); }
}

// Values live in memory for the run.
public static class PlayerPrefs {
	static Dictionary<string, object> values = new Dictionary<string, object>();
	public static bool HasKey(string key) { return values.ContainsKey(key); }
	public static float GetFloat(string key) { return values.TryGetValue(key, out object v) && v is float f ? f : 0; }
	public static void SetFloat(string key, float value) { values[key] = value; }
	public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
	public static void SetInt(string key, int value) { values[key] = value; }
}

public static class Application {
	public static string loadedLevelName;
	// Destroys every object, builds the named level, then sends Awake and Main to what it built.
	public static void LoadLevel(string name) {
		foreach (GameObject o in Engine.scene.ToArray())
			Object.Destroy(o);
		loadedLevelName = name;
		Engine.levels[name]();
		GameObject[] built = Engine.scene.ToArray();
		foreach (GameObject o in built)
			o.SendMessage("Awake");
		foreach (GameObject o in built)
			o.SendMessage("Main");
	}
	public static void CaptureScreenshot(string filename, int superSize) {
		int width = Engine.width * superSize, height = Engine.height * superSize;
		using (FileStream file = File.Create(filename))
			new StbImageWriteSharp.ImageWriter().WritePng(new byte[width * height * 3], width, height, StbImageWriteSharp.ColorComponents.RedGreenBlue, file);
	}
}

// The host's side: levels by name, held keys, and the frame runner with its clock.
public static class Engine {
	public const int width = 320, height = 480;
	public const double frame = 0.02;
	public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
	public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
	internal static List<GameObject> scene = new List<GameObject>();
	static List<Routine> routines = new List<Routine>();
	static double time;

	internal class Routine {
		public MonoBehaviour owner;
		public IEnumerator steps;
		public double at;
	}

	internal static void Call(Component c, string method) {
		c.GetType().GetMethod(method, Type.EmptyTypes)?.Invoke(c, null);
	}

	// Runs a coroutine to its next yield; it resumes once its wait has passed.
	internal static void Step(Routine r) {
		routines.Remove(r);
		if (!r.steps.MoveNext())
			return;
		r.at = time + ((r.steps.Current as WaitForSeconds)?.seconds ?? 0);
		routines.Add(r);
	}

	// A prefab: an object kept out of the level, for Instantiate to copy.
	public static GameObject Prefab(string name) {
		GameObject p = new GameObject(name);
		scene.Remove(p);
		return p;
	}

	// One frame: Start for what has not started, Update, then the coroutines whose wait has passed.
	public static void Frame() {
		time += frame;
		MonoBehaviour[] all = scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
		foreach (MonoBehaviour b in all)
			if (b.gameObject && !b.started) {
				b.started = true;
				Call(b, "Start");
			}
		foreach (MonoBehaviour b in all)
			if (b.gameObject && b.started)
				Call(b, "Update");
		foreach (Routine r in routines.ToArray())
			if (!r.owner.gameObject)
				routines.Remove(r);
			else if (time >= r.at)
				Step(r);
	}

	public static void Run(double seconds) {
		for (int i = (int)Math.Round(seconds / frame); i > 0; i--)
			Frame();
	}
}
}
