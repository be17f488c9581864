// The example host: it does Unity's part for the scripts in src/ on the stand-in engine in stubs/.
// It builds the scenes, runs the frames, hands typed input on to the scripts and prints what they draw and ask for.
using System;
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
			case "wait":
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
		string text = string.Join("\n", Engine.asked) + (Engine.asked.Count > 0 ? "\n" : "") + string.Join("\n", Engine.drawn) + (Engine.drawn.Count > 0 ? "\n" : "");
		Engine.asked.Clear();
		Engine.drawn.Clear();
		return text;
	}

	// a frame; a scene asked for loads after it (an asynchronous load after the next one), and its first frame runs
	void Step() {
		Engine.Frame(frameTime);
		if (Application.level == null) return;
		if (Application.async) { Application.async = false; return; }
		Engine.asked.AddRange(Engine.drawn);
		Load(Application.level);
		Step();
	}

	void Load(string level) {
		GameObject.scene.Clear();
		Application.level = null;
		Engine.asked.Add("scene " + level + " loaded");
		if (level == "MainMenu" || level == "0") {
			Art(new GameObject("MainMenu").AddComponent<MainMenuNew>()).aboutPos = new Rect(661.5f, 151.5f, 126.5f, 55);
		} else if (level == "LevelsMenu" || level == "1") {
			GameObject menu = new GameObject("LevelsMenu");
			menu.AddComponent<AudioSource>();
			Art(menu.AddComponent<LevelsMenuScript>()).gui_Texture = menu.AddComponent<GUITexture>();
		}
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
