// A plain stand-in for the Unity engine (UnityEngine): objects, components, messages and the frame loop,
// only what the scripts in src/ call and what the example host needs to drive them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public class Object {
	public string name;
	/// <summary>
	/// Only a null reference counts as false here, whereas Unity's check is also false for a
	/// destroyed object.
	/// </summary>
	public static implicit operator bool(Object o) { return (object)o != null; }
}

public class GameObject : Object {
	public static List<GameObject> scene = new List<GameObject>();
	public string tag = "Untagged";
	public Transform transform;
	public List<Component> components = new List<Component>();

	public GameObject(string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		scene.Add(this);
	}

	// as Unity's serializer does, every public GUIStyle field gets a style
	public T AddComponent<T>() where T : Component, new() {
		T c = new T();
		c.gameObject = this;
		components.Add(c);
		foreach (FieldInfo f in typeof(T).GetFields())
			if (f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null) f.SetValue(c, new GUIStyle());
		return c;
	}

	public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

	public static GameObject Find(string name) { return scene.Find(g => g.name == name); }

	/// <summary>
	/// With no receiver this stub stays silent, whereas Unity's SendMessage by default logs an
	/// error.
	/// </summary>
	public void SendMessage(string methodName, object value = null) {
		foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) b.Call(methodName, value);
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform { get { return gameObject.transform; } }
	public string tag { get { return gameObject.tag; } }
	public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
	public Camera camera { get { return gameObject.GetComponent<Camera>(); } }
}

public class Behaviour : Component {}

public class MonoBehaviour : Behaviour {
	internal bool started;

	// a message reaches the method of that name, private or not; one that returns IEnumerator runs as a coroutine
	internal void Call(string methodName, object value = null) {
		MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (m == null) return;
		IEnumerator routine = m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }) as IEnumerator;
		if (routine != null) Engine.Resume(this, routine);
	}
}

public class Transform : Component {
	public Vector3 position;
	/// <summary>
	/// Subtracts the position only, whereas Unity's also undoes rotation and scale.
	/// </summary>
	public Vector3 InverseTransformPoint(Vector3 point) { return point - position; }
}

public class Collider : Component {
	public Vector3 size = new Vector3(1, 1, 1);
}

public class Collision {
	public ContactPoint[] contacts;
}

public struct ContactPoint {
	public Collider otherCollider;
}

public class Material {
	public Color color = Color.white;
}

public class Renderer : Component {
	public Material material = new Material();
}

public class AudioSource : Behaviour {
	public void Play() { Engine.asked.Add("music plays (" + gameObject.name + ")"); }
}

public class GUITexture : Behaviour {
	public Rect pixelInset;
}

public class WaitForSeconds {
	internal float seconds;
	public WaitForSeconds(float seconds) { this.seconds = seconds; }
}

public class AsyncOperation {}

// Stand-in only: Unity's player loop, which the example host drives a frame at a time.
public static class Engine {
	public static float time;
	public static List<string> asked = new List<string>(), drawn = new List<string>();
	static List<(float at, MonoBehaviour owner, IEnumerator routine)> waiting = new List<(float, MonoBehaviour, IEnumerator)>();

	internal static void Resume(MonoBehaviour owner, IEnumerator routine) {
		if (!routine.MoveNext()) return;
		// Any yield but WaitForSeconds, an AsyncOperation included, resumes next frame here,
		// whereas Unity holds a coroutine on an AsyncOperation until its load is done.
		WaitForSeconds wait = routine.Current as WaitForSeconds;
		waiting.Add((time + (wait == null ? 0 : wait.seconds), owner, routine));
	}

	public static void Frame(float deltaTime) {
		drawn.Clear();
		time += deltaTime;
		List<MonoBehaviour> all = GameObject.scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		foreach (MonoBehaviour b in all.Where(b => !b.started)) { b.started = true; b.Call("Start"); }
		foreach (MonoBehaviour b in all) b.Call("Update");
		var due = waiting.Where(w => w.at <= time + 0.0001f).ToList();
		waiting.RemoveAll(due.Contains);
		foreach (var w in due) if (GameObject.scene.Contains(w.owner.gameObject)) Resume(w.owner, w.routine);
		foreach (MonoBehaviour b in all) b.Call("OnGUI");
		GUI.tap = null;
		Input.pressed = null;
		Input.touches = new Touch[0];
	}
}
}
