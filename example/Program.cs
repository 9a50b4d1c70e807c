// The start: plays the engine's part. It builds each scene's objects as the editor would, then runs one frame
// for each command on standard input (see README.md).
using System;
using System.Linq;
using UnityEngine;

static class Program {
	/// <summary>
	/// The name of the loaded scene, set by Load; each frame reads it to decide whether to print
	/// the runner's and coin's state.
	/// </summary>
	static string level;

	static void Main () {
		Screen.width = 1280;
		Screen.height = 720;
		Load("MainMenu");
		string line;
		// Ends at the end of input or once a script has called Application.Quit, which sets
		// quitting, so later commands are never read.
		while (!Application.quitting && (line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			string command = words.FirstOrDefault();
			// Each command is one frame: "wait s" lasts s seconds and any other command lasts 0.02
			// s, and Time.time sums them, so "click", "click", "wait 5" leaves it at 5.04.
			Time.deltaTime = command == "wait" ? float.Parse(words[1]) : 0.02f;
			Time.time += Time.deltaTime;
			// The key and the click hold for this frame only, because the next command sets both
			// again.
			Input.keyDown = command == "escape" ? KeyCode.Escape : KeyCode.None;
			GUI.click = command == "click" ? (float.Parse(words[1]), float.Parse(words[2])) : null;
			if (command == "enter" || command == "exit") {
				// Reuses an object of that name if the scene has one; otherwise the new object
				// joins the scene through its constructor, but it has no scripts, so messages sent
				// to it do nothing.
				GameObject other = GameObject.Find(words[1]) ?? new GameObject(words[1]);
				other.tag = words[2];
				Send(command == "enter" ? "OnTriggerEnter" : "OnTriggerExit", new Collider { gameObject = other });
			}
			Send("Update");
			Send("LateUpdate");
			// Two OnGUI passes: the layout pass records every window's rect, and the drawing pass
			// uses those rects so that a click inside a window does not also reach the buttons
			// under it.
			GUI.windows.Clear();
			GUI.layout = true;
			Send("OnGUI");
			GUI.layout = false;
			Send("OnGUI");
			// Only gameplay scenes build TheRunner and Coin, so outside them Find would return
			// null.
			if (level.StartsWith("gamePlay"))
				Console.WriteLine("auto-run {0}, coin turned {1}", GameObject.Find("TheRunner").GetComponent<csTempleRun>().playerAutoRun, GameObject.Find("Coin").transform.turned.y);
			// The scene a script asked for is loaded only after every message of this frame, so
			// the next command runs against the new scene.
			if (Application.levelToLoad != null)
				Load(Application.levelToLoad);
		}
	}

	static void Send (string message, object value = null) {
		foreach (GameObject o in GameObject.scene)
			o.SendMessage(message, value);
	}

	// Drops the last scene's objects, builds the new scene's, then calls Awake and Start on them.
	static void Load (string name) {
		level = name;
		// Cleared before the new scene is built, so a LoadLevel call from its Awake or Start is
		// kept and loads at the end of the next frame.
		Application.levelToLoad = null;
		GameObject.scene.Clear();
		Texture loading = new Texture { name = "loading", width = 256, height = 256 };
		Texture transparent = new Texture { name = "transparent" };
		if (name == "MainMenu" || name == "locations_selector") {
			GameObject audio = new GameObject("AudioPlayer");
			audio.AddComponent<AudioSource>();
			AudioPlayer player = audio.AddComponent<AudioPlayer>();
			player.clips = new[] { new AudioClip { name = "button" } };
			if (name == "MainMenu") {
				mainMenu menu = new GameObject("Menu").AddComponent<mainMenu>();
				menu.loadingTexture = loading;
				menu.transparentTexture = transparent;
			} else {
				locations_selector selector = new GameObject("Selector").AddComponent<locations_selector>();
				selector.player = player;
				selector.loadingTexture = loading;
				selector.transparentTexture = transparent;
			}
		} else if (name.StartsWith("gamePlay")) {
			new GameObject("Main Camera").AddComponent<Camera>();
			GameObject runner = new GameObject("TheRunner");
			runner.AddComponent<csTempleRun>();
			// Builds Tiles1 to Tiles7, all inactive; they join the scene but have no scripts.
			runner.AddComponent<changeTiles>().tileSets = Enumerable.Range(1, 7).Select(i => new GameObject("Tiles" + i) { activeSelf = false }).ToArray();
			new GameObject("Zone").AddComponent<checkTrigger>().FogColor = new Color { r = 0.5f, g = 0.7f, b = 0.9f, a = 1 };
			new GameObject("Coin").AddComponent<csGold>();
		}
		// Every object gets Awake before any object gets Start.
		Send("Awake");
		Send("Start");
	}
}
