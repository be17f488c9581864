// The example host: it does Unity's part for the scripts in src/ on the stand-in engine in stubs/.
// It builds the scenes, runs the frames, hands typed input on to the scripts and prints what they draw and ask for.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Host {
	const float frameTime = 0.1f;

	public static void Main() {
		Host host = new Host();
		Console.Write(host.Output());
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null) Console.Write(host.Command(line));
	}

	public Host() {
		// The engine's state is static, so a new host resets what the last one left.
		Application.quit = false;
		Engine.asked.Clear();
		Load("MainMenu");
		Step();
	}

	public string Command(string line) {
		string[] word = line.Split(' ');
		try {
			switch (word[0]) {
			case "tap": GUI.tap = new Vector2(float.Parse(word[1]), float.Parse(word[2])); break;
			case "key": Input.pressed = Enum.Parse<KeyCode>(word[1]); break;
			// Typed touches count y from the top, like taps; Unity's touch y counts from the
			// bottom, so 144 becomes 480 - 144 = 336.
			case "touch": Input.touches = new[] { new Touch { phase = Enum.Parse<TouchPhase>(word[1], true), position = new Vector2(float.Parse(word[2]), Screen.height - float.Parse(word[3])) } }; break;
			case "hit": case "enter": case "mouse":
				GameObject target = GameObject.Find(word[1]);
				if (!target) return "no object named " + word[1] + "\n";
				if (word[0] == "hit") target.SendMessage("OnCollisionEnter", new Collision { contacts = new[] { new ContactPoint { otherCollider = Other(word[2]) } } });
				else if (word[0] == "enter") target.SendMessage("OnTriggerEnter", Other(word[2]));
				else target.SendMessage(word[2] switch { "over" => "OnMouseEnter", "off" => "OnMouseExit", "click" => "OnMouseDown", _ => throw new FormatException() });
				break;
			case "look":
				foreach (GameObject g in GameObject.scene)
					Engine.asked.Add(g.name + " tag " + g.tag + " at " + g.transform.position + (g.GetComponent<Renderer>() ? " colour " + g.GetComponent<Renderer>().material.color : ""));
				Engine.asked.Add("dumperscript.isCrashed " + dumperscript.isCrashed + ", PlayerCar_Script.isCrashed " + PlayerCar_Script.isCrashed);
				break;
			case "wait":
				// The small margin absorbs float drift in the summed frame times, so wait 0.3 runs
				// three frames of 0.1, not four.
				for (float end = Engine.time + float.Parse(word[1]); Engine.time < end - 0.001f;) Step();
				return Output();
			default: return "unknown command: " + line + "\n";
			}
		} catch (Exception) {
			return "cannot read: " + line + "\n";
		}
		// the frame that takes the input, then the next one, which shows what it did
		Step();
		Step();
		return Output();
	}

	string Output() {
		string text = string.Concat(Engine.asked.Concat(Engine.drawn).Select(l => l + "\n"));
		Engine.asked.Clear();
		Engine.drawn.Clear();
		return text;
	}

	// a frame; a scene asked for loads after it (an asynchronous load after the next one), and its first frame runs
	void Step() {
		Engine.Frame(frameTime);
		if (Application.level == null) return;
		if (Application.async) { Application.async = false; return; }
		// Frame clears drawn at its start, so this keeps the drawing of the frame that asked for
		// the scene in the output.
		Engine.asked.AddRange(Engine.drawn);
		Load(Application.level);
		Step();
	}

	void Load(string level) {
		GameObject.scene.Clear();
		Application.level = null;
		Engine.asked.Add("scene " + level + " loaded");
		// Index 0 or 1 builds a menu; any other name or index builds the level.
		if (level == "MainMenu" || level == "0") {
			Art(new GameObject("MainMenu").AddComponent<MainMenuNew>()).aboutPos = new Rect(661.5f, 151.5f, 126.5f, 55);
			Item("Play", 0, 1).AddComponent<Renderer>().gameObject.AddComponent<MenuControl>();
			Item("Quit", 0, -1).AddComponent<Renderer>().gameObject.AddComponent<MenuControl>().isQuit = true;
		} else if (level == "LevelsMenu" || level == "1") {
			GameObject menu = new GameObject("LevelsMenu");
			menu.AddComponent<AudioSource>();
			Art(menu.AddComponent<LevelsMenuScript>()).gui_Texture = menu.AddComponent<GUITexture>();
		} else {
			// Camera.main finds the camera by this tag.
			GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
			// Items sit at z 0, ahead of the camera along +z, where its raycasts reach them.
			camera.transform.position = new Vector3(0, 0, -10);
			camera.AddComponent<Camera>();
			camera.AddComponent<ontuch>();
			Item("Barrel", -5, 2).AddComponent<DrumCollision>();
			Item("WoodCrate", 0, 2).AddComponent<woodcollision>();
			Item("Crate", 5, 2).AddComponent<NewBehaviourScript>();
			Item("Tyre", -5, -2).AddComponent<tryecollision>();
			Art(Item("Finish", 0, -2).AddComponent<script>());
			GameObject marker = new GameObject("Marker");
			marker.transform.position = new Vector3(5, -2, 0);
			new GameObject("Hand").AddComponent<TouchMove>().@object = marker;
		}
	}

	// an object with a box collider at x,y in front of the level's camera
	static GameObject Item(string name, float x, float y) {
		GameObject item = new GameObject(name);
		item.transform.position = new Vector3(x, y, 0);
		item.AddComponent<Collider>();
		return item;
	}

	// the other collider of a contact or a trigger: an object tagged tag, outside the scene
	static Collider Other(string tag) {
		GameObject other = new GameObject(tag) { tag = tag };
		// The constructor puts every object into the scene; once taken out, it gets no frames and
		// Find cannot reach it.
		GameObject.scene.Remove(other);
		return other.AddComponent<Collider>();
	}

	// missing art: each picture that no code loads is a blank placeholder named after its field
	static T Art<T>(T script) {
		foreach (FieldInfo f in typeof(T).GetFields()) {
			GUIStyle style = f.GetValue(script) as GUIStyle;
			if (style != null && !style.normal.background) style.normal.background = new Texture2D { name = f.Name };
			if (typeof(Texture).IsAssignableFrom(f.FieldType) && f.GetValue(script) == null) f.SetValue(script, new Texture2D { name = f.Name });
		}
		return script;
	}
}
