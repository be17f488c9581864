// A plain stand-in for the Unity engine (UnityEngine): GUI, input, screen, resources, player prefs,
// application and the value types, only what the scripts in src/ call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

public class Texture : Object {}
public class Texture2D : Texture {}
public class Font : Object {}
public class GUISkin : Object {}

public enum TextAnchor { MiddleCenter }
public enum KeyCode { Escape }
public enum TouchPhase { Began, Moved, Ended }
public enum ScreenOrientation { LandscapeLeft }
public enum AndroidActivityIndicatorStyle { Large }

public class GUIStyleState {
	public Texture2D background;
	public Color textColor;
}

public class GUIStyle {
	public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
	public int fontSize;
	public TextAnchor alignment;
	public Font font;
}

// GUI coordinates start at the top left; what a frame draws is kept in Engine.drawn
public static class GUI {
	public static GUISkin skin;
	public static Vector2? tap;

	public static void DrawTexture(Rect position, Texture image) {
		Engine.drawn.Add("draw " + (image ? image.name : "-") + " " + position);
	}

	// true in the frame of a tap inside it; the tap is then used up
	public static bool Button(Rect position, string text, GUIStyle style) {
		Engine.drawn.Add("button " + (style.normal.background ? style.normal.background.name : "-") + " " + position);
		if (tap == null || !position.Contains(tap.Value)) return false;
		tap = null;
		return true;
	}
}

public struct Touch {
	public Vector2 position;
	public TouchPhase phase;
}

public static class Input {
	public static KeyCode? pressed;
	public static Touch[] touches = new Touch[0];
	public static int touchCount { get { return touches.Length; } }
	public static bool GetKeyDown(KeyCode key) { return pressed == key; }
	public static Touch GetTouch(int index) { return touches[index]; }
}

public static class Screen {
	/// <summary>
	/// A fixed 800 by 480 screen here; Unity reports the real display size.
	/// </summary>
	public static int width = 800, height = 480;
	public static ScreenOrientation orientation;
}

public static class Handheld {
	public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) {}
	public static void StartActivityIndicator() {}
}

public static class Debug {
	public static void Log(object message) { Console.Error.WriteLine(message); }
}

public static class Resources {
	// the file under Resources beside the build whose path without its extension is path
	public static Object Load(string path) {
		string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
		string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
		if (file == null) return null;
		return file.EndsWith(".ttf") ? new Font { name = path } : (Object)new Texture2D { name = path };
	}
}

// kept in a plain text file in the working folder, a key and its value a line
public static class PlayerPrefs {
	const string file = "PlayerPrefs.txt";
	static Dictionary<string, int> keys;

	static Dictionary<string, int> Keys() {
		if (keys == null)
			keys = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
		return keys;
	}

	public static int GetInt(string key) {
		int value;
		Keys().TryGetValue(key, out value);
		return value;
	}

	public static void SetInt(string key, int value) {
		Keys()[key] = value;
		Engine.asked.Add("PlayerPrefs \"" + key + "\" = " + value);
	}

	/// <summary>
	/// Only Save writes the file; Unity also saves player prefs when the application quits.
	/// </summary>
	public static void Save() { File.WriteAllLines(file, Keys().Select(k => k.Key + "\t" + k.Value)); }
}

// a scene asked for is loaded by the host after the frame
public static class Application {
	public static string level;
	public static bool async, quit;

	public static void LoadLevel(string name) {
		level = name;
		Engine.asked.Add("load level " + name);
	}

	public static void LoadLevel(int index) { LoadLevel(index.ToString()); }

	public static AsyncOperation LoadLevelAsync(int index) {
		level = index.ToString();
		async = true;
		Engine.asked.Add("load level " + level + " asynchronously");
		return new AsyncOperation();
	}

	public static void Quit() {
		quit = true;
		Engine.asked.Add("quit");
	}

	public static void OpenURL(string url) { Engine.asked.Add("open " + url); }
}

public static class Mathf {
	public const float Infinity = float.PositiveInfinity;
	public static float Min(float a, float b) { return Math.Min(a, b); }
}

public struct Color {
	public float r, g, b, a;
	public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }
	public static Color red { get { return new Color(1, 0, 0); } }
	public static Color white { get { return new Color(1, 1, 1); } }
	public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }
	public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
}

public struct Rect {
	public float x, y, width, height;
	public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	public override string ToString() { return "(" + x + ", " + y + ", " + width + ", " + height + ")"; }
}

public struct Vector2 {
	public float x, y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }
}

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
}

// the camera's rays all run along +z, so a ray is its origin
public struct Ray {
	public Vector3 origin;
}

public struct RaycastHit {
	public Transform transform;
	public Vector3 point;
}

// a plain orthographic camera looking along +z: a screen pixel is a fixed part of the world around the camera
public class Camera : Behaviour {
	/// <summary>
	/// Ten world units per 480 pixels, whatever the projection or rotation, unlike Unity: pixel x
	/// 160 gives (160 - 400) * 10 / 480 = -5.
	/// </summary>
	const float worldPerPixel = 10f / 480;
	public static Camera main { get { GameObject g = GameObject.scene.Find(o => o.tag == "MainCamera"); return g ? g.GetComponent<Camera>() : null; } }

	public Vector3 ScreenToWorldPoint(Vector3 position) {
		Vector3 c = transform.position;
		return new Vector3(c.x + (position.x - Screen.width / 2f) * worldPerPixel, c.y + (position.y - Screen.height / 2f) * worldPerPixel, c.z + position.z);
	}

	public Ray ScreenPointToRay(Vector2 position) {
		return new Ray { origin = ScreenToWorldPoint(new Vector3(position.x, position.y, 0)) };
	}
}

public static class Physics {
	// the nearest collider box that the ray (along +z, as the camera casts them) crosses within distance
	public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) {
		hitInfo = new RaycastHit();
		float nearest = distance;
		foreach (GameObject g in GameObject.scene) {
			Collider c = g.GetComponent<Collider>();
			if (!c) continue;
			Vector3 d = c.transform.position - ray.origin;
			float near = Math.Max(0, d.z - c.size.z / 2);
			// A box holding the ray's origin counts as hit at distance zero; Unity's Raycast does
			// not detect colliders a ray starts inside.
			if (Math.Abs(d.x) <= c.size.x / 2 && Math.Abs(d.y) <= c.size.y / 2 && d.z + c.size.z / 2 >= 0 && near <= nearest) {
				nearest = near;
				hitInfo.transform = c.transform;
				hitInfo.point = new Vector3(ray.origin.x, ray.origin.y, ray.origin.z + near);
			}
		}
		return hitInfo.transform;
	}
}
}
