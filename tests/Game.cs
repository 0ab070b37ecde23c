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
		// The console is restored in finally, so a command that throws does not leave later output
		// captured.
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

	public static T Find<T> (string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	public static GameObject Spawn (GameObject prefab, float x, float y) {
		return (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);
	}

	// a bullet of the cannon's, for the next frame only, where the target is: it hits then
	public static void Shoot (GameObject target) {
		Component bullet = (Component)UnityEngine.Object.Instantiate(Find<CannonController>("Cannon").bullet, target.transform.position, Quaternion.identity);
		UnityEngine.Object.Destroy(bullet.gameObject);
	}

	// that many zombies at the bottom wall, and a tenth of a second
	public static string Bottom (int zombies) {
		for (int i = 0; i < zombies; i++) {
			Spawn(Find<MoveZombie>("MoveZombie").zombies[0], 0, -5.5f);
		}
		return Run("wait 0.1");
	}

	// frames until the condition holds, at most that many seconds; falling zombies are taken away, so that the game goes on
	public static bool Until (Func<bool> condition, float seconds) {
		// At 60 frames a second, 20 seconds is at most 1200 frames. The condition is checked once
		// more after the loop, so one that is met on the last frame still counts.
		for (int frame = 0; frame < seconds * 60 && !condition(); frame++) {
			foreach (GameObject zombie in Player.Scene().Where(o => o.tag == "zombie")) {
				UnityEngine.Object.Destroy(zombie);
			}
			Player.Frame();
		}
		return condition();
	}

	public static GameObject[] All (string name) {
		return Player.Scene().Where(o => o.name == name).ToArray();
	}

	public static bool Shown (string name) {
		GameObject o = GameObject.Find(name);
		// Unity's bool conversion is false for a missing or destroyed object, so a name that is
		// not found counts as not shown.
		return o && o.renderer.enabled;
	}
}
