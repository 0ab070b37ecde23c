using System;
using System.Collections.Generic;
using UnityEngine;

// The Unity player's part: starts a scene (Menu by default) and runs frames from the commands on standard input.
public static class Program {

	public static void Main (string[] args) {
		Scenes.Register();
		Player.Start(args.Length > 0 ? args[0] : "Menu");
		string line;
		while (!Player.quit && (line = Console.ReadLine()) != null) {
			Command(line);
		}
	}

	// click X Y, move X Y (pixels from the top left), key Escape, wait S, pause, resume, show
	public static void Command (string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		switch (words[0]) {
		case "click":
			Player.Click(float.Parse(words[1]), float.Parse(words[2]));
			Player.Frame();
			break;
		case "move":
			Player.Move(float.Parse(words[1]), float.Parse(words[2]));
			Player.Frame();
			break;
		case "key":
			Player.Press((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
			Player.Frame();
			break;
		case "wait":
			for (int frames = (int)Math.Round(float.Parse(words[1]) * 60); frames > 0 && !Player.quit; frames--) {
				Player.Frame();
			}
			break;
		case "pause":
			Player.ApplicationPause(true);
			break;
		case "resume":
			Player.ApplicationPause(false);
			break;
		case "show":
			Show();
			break;
		default:
			Console.WriteLine("commands: click X Y, move X Y, key Escape, wait S, pause, resume, show");
			break;
		}
	}

	// the scene, its shown objects (a count where several share a name), the GUIText texts, the score and the lives
	static void Show () {
		List<string> names = new List<string>();
		Dictionary<string, int> counts = new Dictionary<string, int>();
		List<string> texts = new List<string>();
		foreach (GameObject o in Player.Scene()) {
			if (o.renderer && o.renderer.enabled) {
				if (!counts.ContainsKey(o.name)) {
					names.Add(o.name);
					counts[o.name] = 0;
				}
				counts[o.name]++;
			}
			if (o.guiText) {
				texts.Add(o.name + ": " + o.guiText.text);
			}
		}
		for (int i = 0; i < names.Count; i++) {
			names[i] += counts[names[i]] > 1 ? " x" + counts[names[i]] : "";
		}
		Console.WriteLine("scene: " + Application.loadedLevelName);
		Console.WriteLine("shown: " + string.Join(", ", names));
		Console.WriteLine("texts: " + string.Join(", ", texts));
		Console.WriteLine("score: " + Score.score + ", lives: " + HeartController.lives);
	}
}
