// A plain stand-in for the Unity engine, which doesn't run here: the members that the scripts call,
// and in Engine the host's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine {
	public static List<GameObject> scene = new();

	public static void Frame(float seconds) {
		Time.deltaTime = seconds * Time.timeScale;
		Time.time += Time.deltaTime;
		Time.timeSinceLevelLoad += Time.deltaTime;
		scene.RemoveAll(g => g.dieAt <= Time.time);
		foreach (var g in scene.ToArray())
			foreach (var b in g.components.OfType<MonoBehaviour>().ToArray()) {
				if (!g.activeSelf || !scene.Contains(g))
					break;
				if (!b.started) {
					b.started = true;
					// Awake runs here, together with Start, in the object's first frame; Unity
					// calls Awake as soon as the object is created or instantiated.
					b.Call("Awake");
					b.Call("Start");
				}
				b.Call("Update");
				if (b.routine != null && b.wake <= Time.time)
					b.Step();
			}
	}

	// Named after its script, with a collider.
	public static T Make<T>(string tag = "Untagged") => new GameObject(typeof(T).Name, typeof(T), typeof(BoxCollider)) { tag = tag }.GetComponent<T>();

	public static GameObject Prefab(string name, params Type[] types) {
		var g = new GameObject(name, types);
		scene.Remove(g);
		return g;
	}

	public static void Touch(GameObject a, GameObject b) {
		a.SendMessage("OnTriggerEnter", b.GetComponent<Collider>());
		b.SendMessage("OnTriggerEnter", a.GetComponent<Collider>());
	}
}

public class GameObject {
	public string name, tag = "Untagged";
	public bool activeSelf = true, kept;
	public float dieAt = float.MaxValue;
	public List<Component> components = new();

	public GameObject(string name, params Type[] types) {
		this.name = name;
		foreach (var t in types.Prepend(typeof(Transform))) {
			var c = (Component)Activator.CreateInstance(t);
			c.gameObject = this;
			components.Add(c);
		}
		Engine.scene.Add(this);
	}

	public GameObject gameObject => this;
	public Transform transform => GetComponent<Transform>();
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public void SetActive(bool value) => activeSelf = value;

	/// <summary>
	/// A message that no script answers is dropped silently here; Unity's SendMessage logs an error
	/// by default when there is no receiver.
	/// </summary>
	public void SendMessage(string method, object arg = null) {
		foreach (var b in components.OfType<MonoBehaviour>().ToArray())
			b.Call(method, arg);
	}
}

public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
	public T GetComponent<T>() => gameObject.GetComponent<T>();

	public static void Destroy(GameObject g, float t = 0) {
		g.dieAt = Time.time + t;
		// With no delay, the object leaves the scene at once; in Unity, Destroy takes effect only
		// after the current Update loop.
		if (t <= 0)
			Engine.scene.Remove(g);
	}

	public static void DontDestroyOnLoad(GameObject g) => g.kept = true;

	public static GameObject Instantiate(GameObject prefab, Vector3 position, Quaternion rotation) {
		var g = new GameObject(prefab.name) { tag = prefab.tag };
		// Components are shallow copies, so their reference fields point to the prefab's objects;
		// Unity remaps references inside the copied object to the copy.
		g.components = prefab.components.Select(c => (Component)c.MemberwiseClone()).ToList();
		g.components.ForEach(c => c.gameObject = g);
		g.transform.position = position;
		g.transform.rotation = rotation;
		return g;
	}
}

public class MonoBehaviour : Component {
	internal bool started;
	internal IEnumerator routine;
	internal float wake;

	internal void Call(string method, object arg = null) {
		var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		m?.Invoke(this, m.GetParameters().Length > 0 ? new[] { arg } : null);
	}

	// One coroutine a behaviour.
	internal void Step() {
		if (routine.MoveNext())
			wake = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
		else
			routine = null;
	}

	public void StartCoroutine(IEnumerator routine) {
		this.routine = routine;
		Step();
	}
}

public class Transform : Component {
	public Vector3 position;
	public Quaternion rotation;
	public void Rotate(Vector3 eulerAngles) => rotation.eulerAngles += eulerAngles;
}

public class Collider : Component { }
public class BoxCollider : Collider { }
public class Renderer : Component { public Material material = new(); }
public class Material { public Vector2 mainTextureOffset; }

public class RequireComponent : Attribute { public RequireComponent(Type type) { } }

public class WaitForSeconds {
	public float seconds;
	public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 up => new(0, 1, 0);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
	public static Vector3 operator *(Vector3 a, float k) => new(a.x * k, a.y * k, a.z * k);

	public static Vector3 MoveTowards(Vector3 from, Vector3 to, float step) {
		var d = to - from;
		var length = MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		return length <= step ? to : from + d * (step / length);
	}
}

public struct Vector2 {
	public float x, y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }
	public static Vector2 Lerp(Vector2 a, Vector2 b, float t) => new(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
	public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
	public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
}

// Kept as Euler angles.
public struct Quaternion {
	public Vector3 eulerAngles;
	public static Quaternion identity => default;
}

public static class Time {
	public static float time, deltaTime, timeSinceLevelLoad, timeScale = 1;
}

public static class Random {
	public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
	public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Input {
	public static Vector3 mousePosition;
	public static string key = "";
	public static int button = -1;
	public static bool GetKey(string name) => name == key;
	public static bool GetMouseButton(int b) => b == button;
}

// 100 pixels to a world unit.
public class Camera {
	public static Camera main = new();
	public Vector3 ScreenToWorldPoint(Vector3 p) => new(p.x / 100, p.y / 100, p.z);
}

public static class Screen { public static bool showCursor = true; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class PlayerPrefs {
	/// <summary>
	/// Values live only in memory; Unity's PlayerPrefs are saved between sessions.
	/// </summary>
	static Dictionary<string, int> values = new();
	public static int GetInt(string key) => values.GetValueOrDefault(key);
	public static void SetInt(string key, int value) => values[key] = value;
	public static void DeleteAll() => values.Clear();
}

public static class Application {
	public static int loadedLevel;
	public static bool quit;
	public static void Quit() => quit = true;

	public static void LoadLevel(int level) {
		loadedLevel = level;
		Time.timeSinceLevelLoad = 0;
		Engine.scene.RemoveAll(g => !g.kept);
	}
}
