/*
 * Builds each scene's objects in code and registers each builder under its scene name, so that
 * Player.Start or Application.LoadLevel with that name runs it. Every GameObject joins the scene
 * as it is created. Each builder then attaches components and sets the fields that the scripts
 * read. Prefabs come from Player.Prefab and stay out of the scene until they are instantiated.
 * Register must run before Player.Start, because loading a name with no builder fails at the
 * dictionary lookup.
 */
using UnityEngine;

// What the Unity scene files and the inspector would hold: each scene's objects, components,
// tags and field values, built in code. Images are GameObjects with a Renderer.
public static class Scenes {

	/// <summary>
	/// These names must match the ones given to Player.Start and LoadLevel, and registering a name
	/// again replaces its builder.
	/// </summary>
	public static void Register () {
		Player.Register("Menu", MenuScene);
		Player.Register("GamePlay", GamePlayScene);
		Player.Register("GoogleGPGSTest", GoogleGPGSTestScene);
	}

	/// <summary>
	/// At z -10 the camera sits in front of the z 0 plane that holds the walls and bodies, and its
	/// x and y are the centre that ScreenToWorldPoint maps pixels around.
	/// </summary>
	static Camera MainCamera () {
		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 0, -10);
		return camera.AddComponent<Camera>();
	}

	/// <summary>
	/// Shown sets the renderer's enabled flag, and Program's show command lists only objects whose
	/// renderer is enabled, so hidden buttons stay out of that list until something enables them.
	/// </summary>
	static GameObject Image (GameObject image, bool shown) {
		image.AddComponent<Renderer>().enabled = shown;
		return image;
	}

	static GameObject Image (string name, bool shown) {
		return Image(new GameObject(name), shown);
	}

	/// <summary>
	/// The clip holds no sound data; its name is all that the AudioSource prints when it plays.
	/// </summary>
	static AudioClip Clip (string name) {
		AudioClip clip = new AudioClip();
		clip.name = name;
		return clip;
	}

	// a prefab that falls and is hit: image, body and box
	static GameObject Body (string name, string tag, float size) {
		// Instantiate copies this prefab's tag and components, and ZombieDestroyer and the walls
		// test that tag; size is the side of a square box, for example 0.8 for a zombie.
		GameObject body = Image(Player.Prefab(name), true);
		body.tag = tag;
		body.AddComponent<Rigidbody2D>();
		body.AddComponent<Collider2D>().size = new Vector2(size, size);
		return body;
	}

	/// <summary>
	/// A wall has a box but no Rigidbody2D, so it gets OnTriggerEnter2D only when a body moves into
	/// it, never from another wall.
	/// </summary>
	static GameObject Wall (string name, float x, float y, float width, float height) {
		GameObject wall = new GameObject(name);
		wall.transform.position = new Vector3(x, y, 0);
		wall.AddComponent<Collider2D>().size = new Vector2(width, height);
		wall.AddComponent<BulletDestroyer>();
		return wall;
	}

	static void MenuScene () {
		MainCamera();
		GameObject o = new GameObject("Menu");
		o.AddComponent<AudioSource>();
		Menu menu = o.AddComponent<Menu>();
		menu.menuSkin = new GUISkin();
		menu.play = Image("play", false);
		menu.settings = Image("more games", false);
		menu.shop = Image("shop", false);
		menu.leaderboard = Image("leaderboard", false);
		menu.exit = Image("exit", false);
		menu.soundon = Image("sound on", false);
		menu.soundoff = Image("sound off", false);
		menu.buyGems = Image("buy gems", false);
		menu.removeads = Image("remove ads", false);
		menu.back = Image("back", false);
		menu.bats = Image(Player.Prefab("bats"), true);
		menu.buttonSound = Clip("button");
	}

	static void GamePlayScene () {
		Camera camera = MainCamera();
		new GameObject("TouchMouseController").AddComponent<TouchMouseController>();
		// The camera's half-width is 5 × 480 / 800 = 3 units, so side walls at x ±4 with width 1
		// span 3.5 to 4.5, just past the visible edge; the top and bottom walls likewise lie
		// beyond the half-height of 5.
		Wall("left wall", -4, 0, 1, 14);
		Wall("right wall", 4, 0, 1, 14);
		Wall("top wall", 0, 6.5f, 10, 1);
		// ZombieDestroyer checks for this tag to take a life.
		Wall("bottom wall", 0, -6, 10, 1).tag = "bottomWall";

		GameObject cannon = Image("Cannon", true);
		cannon.transform.position = new Vector3(0, -4.3f, 0);
		CannonController cannonController = cannon.AddComponent<CannonController>();
		cannonController.pivot = new GameObject("Pivot");
		cannonController.pivot.transform.position = new Vector3(0, -3.8f, 0);
		// The bullet field takes the prefab's Rigidbody2D, so Instantiate on it returns the
		// clone's Rigidbody2D.
		cannonController.bullet = Body("bullet", "bullet", 0.2f).rigidbody2D;

		Image("Aim", true).AddComponent<Aim>();

		GetReady getReady = new GameObject("GetReady").AddComponent<GetReady>();
		getReady.getready = Image("get ready", false);
		getReady.go = Image("go", false);

		MoveZombie moveZombie = new GameObject("MoveZombie").AddComponent<MoveZombie>();
		moveZombie.mainCam = camera;
		moveZombie.baslamasaniyesi = 1;
		moveZombie.kacsaniyedebir = 1;
		// The count comes from the array that MoveZombie already holds.
		for (int i = 0; i < moveZombie.zombies.Length; i++) {
			moveZombie.zombies[i] = Body("zombie" + i, "zombie", 0.8f);
			moveZombie.zombies[i].AddComponent<ZombieDestroyer>();
			// MoveZombie gives these no force: in Unity their body fell by gravity
			if (i >= 5) {
				moveZombie.zombies[i].rigidbody2D.velocity = new Vector2(0, -3);
			}
		}
		for (int i = 0; i < moveZombie.texteffects.Length; i++) {
			// Slot 0 is named level 2, slot 1 is named level 3, and so on.
			moveZombie.texteffects[i] = Image("level " + (i + 2), false);
		}

		GreenGemController gems = new GameObject("GreenGemController").AddComponent<GreenGemController>();
		gems.gem = Body("gem", "gem", 0.5f);
		GemDestroyer gem = gems.gem.AddComponent<GemDestroyer>();
		gem.explosion = Image(Player.Prefab("explosion"), true);
		gem.gemSound = Clip("gem");
		gems.gem_StatusBar = Image("gem status bar", true);
		gems.baslamasaniyesi = 1;
		gems.kacsaniyedebir = 1;
		// This object has a GUIText and no renderer, so show lists it under texts only.
		new GameObject("Gem Text").AddComponent<GUIText>();

		HeartController hearts = new GameObject("HeartController").AddComponent<HeartController>();
		hearts.heart1 = Image("heart1", true);
		hearts.heart2 = Image("heart2", true);
		hearts.heart3 = Image("heart3", true);
		// Heart and skull use ZombieDestroyer, so a bullet changes the lives, while the bottom
		// wall only removes them, since there only the zombie tag costs a life.
		hearts.heart_powerup = Body("heart", "heart", 0.5f);
		hearts.heart_powerup.AddComponent<ZombieDestroyer>();
		hearts.skull = Body("skull", "skull", 0.5f);
		hearts.skull.AddComponent<ZombieDestroyer>();
		hearts.baslamasaniyesi = 1;
		hearts.kacsaniyedebir = 1;
		hearts.baslamasaniyesi_skull = 2;
		hearts.kacsaniyedebir_skull = 2;

		GameObject o = new GameObject("GameOver");
		// A script's audio property returns this AudioSource on its own object.
		o.AddComponent<AudioSource>();
		GameOver gameOver = o.AddComponent<GameOver>();
		gameOver.gameoverSkin = new GUISkin();
		gameOver.usegemsImage = Image("use gems", false);
		gameOver.threeImage = Image("3", false);
		gameOver.twoImage = Image("2", false);
		gameOver.oneImage = Image("1", false);
		gameOver.gameoverImage = Image("game over", false);
		gameOver.restartImage = Image("restart", false);
		gameOver.removeadsImage = Image("remove ads", false);
		gameOver.buttonSound = Clip("button");

		// Score and Pause reset their statics in Start, on the first frame after the build, so a
		// reloaded GamePlay starts at score 0 and unpaused.
		new GameObject("Score").AddComponent<Score>();
		new GameObject("Pause").AddComponent<Pause>();
	}

	static void GoogleGPGSTestScene () {
		MainCamera();
		new GameObject("GoogleGPGSTest").AddComponent<GoogleGPGSTest>();
	}
}
