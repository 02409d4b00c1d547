// Does the engine's part, no more: builds the levels "main", "1" and "re" in code, loads "main", then reads
// one command a line (click NAME, key Escape, key W, wait SECONDS) and prints one status line after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Play {
	/// <summary>
	/// Registers a builder per level name. Application.LoadLevel clears the scene, runs the
	/// builder, then sends Awake and Main to what it built, so a builder only creates objects and
	/// sets fields.
	/// </summary>
	public static void Levels() {
		Engine.levels["main"] = () => {
			new GameObject("Fast").AddComponent<FastModeButton>();
			new GameObject("Normal").AddComponent<NormalModeButton>();
			new GameObject("Special").AddComponent<SpecialModeButton>();
			new GameObject("Title").AddComponent<ClickToDestroy>();
		};
		Engine.levels["1"] = () => {
			GameObject camera = new GameObject("Main Camera");
			camera.AddComponent<EndGame>();
			RandomNumber spawner = camera.AddComponent<RandomNumber>();
			// Each box is a prefab kept outside the scene, so the spawner's Instantiate copies
			// carry TapSettings while the box itself is never updated or found by name.
			spawner.box1 = Box("box1");
			spawner.box2 = Box("box2");
			spawner.box3 = Box("box3");
			camera.AddComponent<SpawnRateDecay>();
			camera.AddComponent<EscapeToMenu>();
			camera.AddComponent<screenshot>();
			new GameObject("Score").AddComponent<TextMesh>().text = "0";
			GameObject best = new GameObject("HScore");
			best.AddComponent<TextMesh>();
			best.AddComponent<ScoreBoard>();
			new GameObject("blok").AddComponent<DontTap>();
			new GameObject("Restart").AddComponent<RestartButton>();
			new GameObject("Main Menu");
		};
		Engine.levels["re"] = () => new GameObject("Start").AddComponent<StartGameOnLoad>();
	}

	static GameObject Box(string name) {
		GameObject box = Engine.Prefab(name);
		box.AddComponent<TapSettings>();
		return box;
	}

	// A tap: of the objects so named (a cell's layers), the one nearest the camera, lowest z.
	public static bool Click(string name) {
		// OrderBy is stable, so among equal z the first object in scene order wins. With no match,
		// hit is null and nothing is sent.
		GameObject hit = Named(name).OrderBy(o => o.transform.position.z).FirstOrDefault();
		hit?.SendMessage("OnMouseDown");
		return hit != null;
	}

	public static GameObject[] Named(string name) {
		// Only objects in the scene are searched, so prefabs and destroyed objects never match.
		return UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().Where(o => o.name == name).ToArray();
	}

	public static string Status() {
		string line = "level " + Application.loadedLevelName;
		GameObject camera = GameObject.Find("Main Camera");
		// Only level "1" builds the camera, so the other levels print just their name.
		if (!camera)
			return line;
		line += " score " + Text("Score") + " best " + Text("HScore");
		if (((EndGame)camera.GetComponent(typeof(EndGame))).endg)
			line += " round over";
		// Cells are named by row digit then column digit. Each group prints how many objects carry
		// that name, so one object named "12" makes the first group " |0100".
		for (int row = 1; row <= 4; row++) {
			line += " |";
			for (int column = 1; column <= 4; column++)
				line += Named("" + row + column).Length;
		}
		return line;
	}

	// Holds the key for one frame.
	public static void Hold(KeyCode key) {
		// Input.GetKey sees the key only during this one frame.
		Engine.keys.Add(key);
		Engine.Frame();
		Engine.keys.Remove(key);
	}

	public static string Text(string name) {
		return ((TextMesh)GameObject.Find(name).GetComponent(typeof(TextMesh))).text;
	}

	static void Main() {
		Levels();
		Application.LoadLevel("main");
		string command;
		while ((command = Console.ReadLine()) != null) {
			// The limit of two keeps spaces in the argument, so "click Main Menu" targets "Main
			// Menu".
			string[] words = command.Trim().Split(' ', 2);
			string arg = words.Length > 1 ? words[1] : "";
			if (words[0] == "click" && !Click(arg)) {
				Console.WriteLine("nothing named " + arg);
				continue;
			}
			if (words[0] == "key" && Enum.TryParse(arg, out KeyCode key))
				Hold(key);
			// Seconds become whole frames of 0.02, so "wait 0.5" runs 25 frames.
			if (words[0] == "wait")
				Engine.Run(double.Parse(arg, CultureInfo.InvariantCulture));
			Console.WriteLine(Status());
		}
	}
}
