using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts a scene of the example and runs its commands, as a player types them; what is printed comes back.
static class Game {

	public static void Start (string scene) {
		Scenes.Register();
		Player.Start(scene);
	}

	public static string Run (params string[] commands) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			foreach (string command in commands) {
				Program.Command(command);
			}
		}
		finally {
			Console.SetOut(console);
		}
		return output.ToString();
	}

	public static GameObject[] All (string name) {
		return Player.Scene().Where(o => o.name == name).ToArray();
	}

	public static bool Shown (string name) {
		GameObject o = GameObject.Find(name);
		return o && o.renderer.enabled;
	}
}
