/*
 * Spawns falling enemy prefabs from just above the top edge of the screen on a fixed timer,
 * choosing how many, which ones and how hard each is pushed from the current score, and briefly
 * shows a text effect the first time the score passes each milestone. Update rerolls every random
 * value each frame: spawn x positions, prefab indexes, a 0 to 100 roll and a sideways push.
 * DefineSpeed then turns those indexes into downward forces, and Update starts TextFX.
 * ZombieCreator runs repeatedly through InvokeRepeating from Awake and spawns prefabs from the
 * zombies array using whatever values the latest Update left behind.
 */
using UnityEngine;
using System.Collections;

public class MoveZombie : MonoBehaviour {
	/// <summary>
	/// Sideways force shared by every spawn in one ZombieCreator call. It is drawn each frame from
	/// -40 to 39 because the integer Random.Range excludes its upper bound.
	/// </summary>
	private int randomDirection;
	/// <summary>
	/// zombieSpeed1 to zombieSpeed5 are downward forces filled in by DefineSpeed, one per random
	/// index field. Each one is the negative of (index + 1) × 100 for the index it is built from.
	/// </summary>
	private int zombieSpeed1;
	private int zombieSpeed2;
	private int zombieSpeed3;
	private int zombieSpeed4;
	private int zombieSpeed5;
	/// <summary>
	/// Used only to find the spawn height in ZombieCreator. Update takes the horizontal range from
	/// Camera.main instead.
	/// </summary>
	public Camera mainCam;
	/// <summary>
	/// Delay in seconds before the first ZombieCreator call. Awake reads it once, so changing it
	/// afterwards does not reschedule anything.
	/// </summary>
	public int baslamasaniyesi;
	/// <summary>
	/// Interval in seconds between ZombieCreator calls, also read only once in Awake.
	/// </summary>
	public int kacsaniyedebir;
	/// <summary>
	/// Prefab indexes rerolled every frame in Update. randomZombie is 0 to 4, randomZombie01 is 0
	/// or 1, randomZombie012 is 0 to 2, randomZombie23 is 2 or 3, and randomZombie234 is 2 to 4.
	/// </summary>
	public static int randomZombie;
	public static int randomZombie01;
	public static int randomZombie012;
	public static int randomZombie23;
	public static int randomZombie234;

	/// <summary>
	/// Eleven prefab slots, and indexes 0 to 10 are all used by ZombieCreator. If a chosen slot is
	/// left empty, Instantiate throws and that spawn call stops there.
	/// </summary>
	public GameObject[] zombies = new GameObject[11];
	/// <summary>
	/// One flag per milestone text, matching texteffects by index. TextFX sets a flag after its
	/// text has been shown so that text is not shown again.
	/// </summary>
	private bool[] canStart = new bool[9];

	public GameObject[] texteffects = new GameObject[9];

	/// <summary>
	/// A single roll from 0 to 100 inclusive that every gate in a ZombieCreator call compares
	/// against. Because the gates share it, a spawn gated by a lower bound always comes with every
	/// spawn gated by a higher bound in the same tier.
	/// </summary>
	int probability;

	/// <summary>
	/// One random world-space x per spawn slot, so the prefabs spawned in one call land at
	/// independent horizontal positions.
	/// </summary>
	float randomXpoint1;
	float randomXpoint2;
	float randomXpoint3;
	float randomXpoint4;
	float randomXpoint5;

	/// <summary>
	/// Last object spawned in each slot. Each spawn overwrites it, and the code uses it only to add
	/// force to the object just created.
	/// </summary>
	GameObject zombieInstance1;
	GameObject zombieInstance2;
	GameObject zombieInstance3;
	GameObject zombieInstance4;
	GameObject zombieInstance5;

	/// <summary>
	/// Schedules ZombieCreator by its name as a string. Renaming that method stops spawning without
	/// any compile error.
	/// </summary>
	void Awake () 
	{
		InvokeRepeating("ZombieCreator", baslamasaniyesi, kacsaniyedebir);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The float Random.Range includes both ends. Screen pixel x 0 and Screen.width convert to
		// the left and right edges of the camera view, so a spawn can appear anywhere across the
		// visible width.
		this.randomXpoint1 = Random.Range(Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).x , Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0)).x);
		this.randomXpoint2 = Random.Range(Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).x , Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0)).x);
		this.randomXpoint3 = Random.Range(Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).x , Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0)).x);
		this.randomXpoint4 = Random.Range(Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).x , Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0)).x);
		this.randomXpoint5 = Random.Range(Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).x , Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0)).x);
		// Rerolled every frame so that each timed spawn uses fresh choices.
		randomZombie = Random.Range(0,5);
		randomZombie01 = Random.Range(0,2);
		randomZombie012 = Random.Range(0,3);
		randomZombie23 = Random.Range(2,4);
		randomZombie234 = Random.Range(2,5);
		// Range(0,101) gives 101 possible values, so a gate such as probability < 61 passes for 61
		// of them, about 60%.
		probability = Random.Range(0,101);
		randomDirection = Random.Range(-40,40);

		// Must run after the rerolls above so that the speeds match the indexes just drawn.
		DefineSpeed();	
		// A new TextFX coroutine starts every frame. Each one checks the score only once at its
		// start, and a run that finds no reached milestone with a false flag ends at once.
		StartCoroutine (TextFX());
	}
	
	/// <summary>
	/// Shows the lowest reached milestone text whose flag is still false for 1.5 seconds, then sets
	/// that flag. The else-if chain handles at most one milestone per run, lowest first. For
	/// example, with a score of 2100 and no flags set, a run shows texteffects[0], and
	/// texteffects[1] only shows in a run that starts after canStart[0] has become true.
	/// </summary>
	private IEnumerator TextFX()
	{
		if(Score.score >= 550 && !canStart[0])
		{
			texteffects[0].renderer.enabled = true;
			yield return new WaitForSeconds(1.5f);
			texteffects[0].renderer.enabled = false;
			// The flag is set only after the text is hidden again, so until then later runs still
			// see this milestone as unshown.
			canStart[0] = true;
		}
		
		else if(Score.score >= 2000 && !canStart[1])
		{
			texteffects[1].renderer.enabled = true;
			yield return new WaitForSeconds(1.5f);
			texteffects[1].renderer.enabled = false;
			canStart[1] = true;
		}
		
		else if(Score.score >= 3500 && !canStart[2])
		{
			texteffects[2].renderer.enabled = true;
			yield return new WaitForSeconds(1.5f);
			texteffects[2].renderer.enabled = false;
			canStart[2] = true;
		}
		
		else if(Score.score >= 5000 && !canStart[3])
		{
			texteffects[3].renderer.enabled = true;
			yield return new WaitForSeconds(1.5f);
			texteffects[3].renderer.enabled = false;
			canStart[3] = true;
		}
		
		else if(Score.score >= 7000 && !canStart[4])
		{
			texteffects[4].renderer.enabled = true;
			yield return new WaitForSeconds(1.5f);
			texteffects[4].renderer.enabled = false;
			canStart[4] = true;
		}
		
		else if(Score.score >= 12000 && !canStart[5])
		{
			texteffects[5].renderer.enabled = true;
			yield return new WaitForSeconds(1.5f);
			texteffects[5].renderer.enabled = false;
			canStart[5] = true;
		}
		
		else if(Score.score >= 15000 && !canStart[6])
		{
			texteffects[6].renderer.enabled = true;
			yield return new WaitForSeconds(1.5f);
			texteffects[6].renderer.enabled = false;
			canStart[6] = true;
		}
		
		else if(Score.score >= 17000 && !canStart[7])
		{
			texteffects[7].renderer.enabled = true;
			yield return new WaitForSeconds(1.5f);
			texteffects[7].renderer.enabled = false;
			canStart[7] = true;
		}
		
		else if(Score.score >= 20000 && !canStart[8])
		{
			texteffects[8].renderer.enabled = true;
			yield return new WaitForSeconds(1.5f);
			texteffects[8].renderer.enabled = false;
			canStart[8] = true;
		}
	}

	/// <summary>
	/// Turns each random index into a downward force of -(index + 1) × 100; for example,
	/// randomZombie234 = 4 gives zombieSpeed5 = -500. ZombieCreator pairs zombies[index] with the
	/// speed built from that same index, so prefab 3 spawned through a random index always gets
	/// -400. The Random.Range bounds in Update produce only values that have a case below, so each
	/// switch always assigns its speed.
	/// </summary>
	void DefineSpeed()
	{
		switch (MoveZombie.randomZombie01)
		{
		case 0:
			zombieSpeed1 = -100;
			break;
		case 1:
			zombieSpeed1 = -200;
			break;
		}
		
		
		switch (MoveZombie.randomZombie012)
		{
		case 0:
			zombieSpeed2 = -100;
			break;
		case 1:
			zombieSpeed2 = -200;
			break;
		case 2:
			zombieSpeed2 = -300;
			break;
		}

		switch (MoveZombie.randomZombie23)
		{
		case 2:
			zombieSpeed3 = -300;
			break;
		case 3:
			zombieSpeed3 = -400;
			break;
		}

		switch (MoveZombie.randomZombie)
		{
		case 0:
			zombieSpeed4 = -100;
			break;
		case 1:
			zombieSpeed4 = -200;
			break;
		case 2:
			zombieSpeed4 = -300;
			break;
		case 3:
			zombieSpeed4 = -400;
			break;
		case 4:
			zombieSpeed4 = -500;
			break;
		}

		switch (MoveZombie.randomZombie234)
		{
		case 2:
			zombieSpeed5 = -300;
			break;
		case 3:
			zombieSpeed5 = -400;
			break;
		case 4:
			zombieSpeed5 = -500;
			break;
		}
	}

	/// <summary>
	/// Runs on the InvokeRepeating schedule and spawns nothing unless GetReady.ready is true and
	/// neither GameOver flag is set. Otherwise the score selects exactly one tier. Each tier places
	/// its prefabs at their own random x, 0.5 world units above the top of mainCam's view, so they
	/// enter from off screen, and pushes them with the shared sideways force plus a downward force.
	/// </summary>
	void ZombieCreator()
	{
		if (GetReady.ready && !GameOver.gameover && !GameOver.preGameOver) {
		
		// Scores below 200, including any negative value, land here: a single spawn of prefab 0, 1
		// or 2 with its matching push of -100 to -300.
		if(Score.score < 200)
		{
			this.zombieInstance1 = Instantiate(zombies[randomZombie012], new Vector2(randomXpoint1, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity) as GameObject;
			this.zombieInstance1.rigidbody2D.AddForce(new Vector2(randomDirection, zombieSpeed2));
		}
		
		else if(200 <= Score.score && Score.score < 550)
		{
			this.zombieInstance1 = Instantiate(zombies[randomZombie012], new Vector2(randomXpoint1, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity) as GameObject;
			this.zombieInstance1.rigidbody2D.AddForce(new Vector2(randomDirection, zombieSpeed2));
			
			// Rolls from 0 to 60 add prefab 3 with a fixed -400, the same push the index formula
			// gives that prefab.
			if(probability < 61)
			{
				this.zombieInstance2 = Instantiate(zombies[3], new Vector2(randomXpoint2, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
				this.zombieInstance2.rigidbody2D.AddForce(new Vector2(randomDirection, -400));
			} 
		}
		
		else if(550 <= Score.score && Score.score < 1000)
		{
			// From 550 the base spawn is prefab 2 or 3, with a push of -300 or -400 from
			// zombieSpeed3.
			this.zombieInstance1 = Instantiate(zombies[randomZombie23], new Vector2(this.randomXpoint1, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			this.zombieInstance1.rigidbody2D.AddForce(new Vector2(randomDirection, zombieSpeed3));
			
			// Because both gates share the roll, any call that spawns the second prefab (roll
			// below 21) also spawns the third (roll below 51). A roll of 30 spawns only the first
			// and third.
			if(probability < 21)
			{
				this.zombieInstance2 = Instantiate(zombies[randomZombie01], new Vector2(this.randomXpoint2, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
				this.zombieInstance2.rigidbody2D.AddForce(new Vector2(randomDirection, zombieSpeed1));
			}
			
			if(probability < 51)
			{
				// Prefab 4 gets a fixed -500, matching the index formula.
				this.zombieInstance3 = Instantiate(zombies[4], new Vector2(this.randomXpoint3, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
				this.zombieInstance3.rigidbody2D.AddForce(new Vector2(randomDirection, -500));
			}
		}
		
		else if(1000 <= Score.score && Score.score < 2000)
		{
			this.zombieInstance1 = Instantiate(zombies[randomZombie23], new Vector2(randomXpoint1, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			this.zombieInstance1.rigidbody2D.AddForce(new Vector2(randomDirection, zombieSpeed3));
			if(probability < 21)
			{
				this.zombieInstance2 = Instantiate(zombies[randomZombie01], new Vector2(randomXpoint2, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
				this.zombieInstance2.rigidbody2D.AddForce(new Vector2(randomDirection, zombieSpeed1));
			}

			if(probability < 51)
			{
				this.zombieInstance3 = Instantiate(zombies[4], new Vector2(randomXpoint3, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
				this.zombieInstance3.rigidbody2D.AddForce(new Vector2(randomDirection, -500));
			}

			// A roll below 40 adds any of prefabs 0 to 4 with the speed from randomZombie. A roll
			// of 15 therefore spawns all four prefabs in this tier.
			if(probability < 40)
			{
				this.zombieInstance4 = Instantiate(zombies[randomZombie], new Vector2(randomXpoint4, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
				this.zombieInstance4.rigidbody2D.AddForce(new Vector2(randomDirection, zombieSpeed4));
			}
		}

		else if(2000 <= Score.score && Score.score < 3500)
		{
			this.zombieInstance1 = Instantiate(zombies[randomZombie23], new Vector2(this.randomXpoint1, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			this.zombieInstance1.rigidbody2D.AddForce(new Vector2(randomDirection, zombieSpeed3));

			// From 2000 the extra slow spawn becomes rarer (roll below 10), while prefab 4 becomes
			// more common (below 65).
			if(probability < 10)
			{
				this.zombieInstance2 = Instantiate(zombies[randomZombie01], new Vector2(this.randomXpoint2, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
				this.zombieInstance2.rigidbody2D.AddForce(new Vector2(randomDirection, zombieSpeed1));
			}

			if(probability < 65)
			{
				this.zombieInstance3 = Instantiate(zombies[4], new Vector2(this.randomXpoint3, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
				this.zombieInstance3.rigidbody2D.AddForce(new Vector2(randomDirection, -500));
			}

			if(probability < 40){
				// The fourth slot draws from prefabs 2 to 4 here, paired with zombieSpeed5.
				this.zombieInstance4 = Instantiate(zombies[randomZombie234], new Vector2(this.randomXpoint4, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
				this.zombieInstance4.rigidbody2D.AddForce(new Vector2(randomDirection, zombieSpeed5));
			}
		}

		else if(3500 <= Score.score && Score.score < 5000)
		{
			this.zombieInstance1 = Instantiate(zombies[randomZombie234], new Vector2(randomXpoint1, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			this.zombieInstance1.rigidbody2D.AddForce(new Vector2(randomDirection, zombieSpeed5));
			if(probability < 25)
			{
				// Fixed prefab 1 with -200, again matching the index formula.
				this.zombieInstance2 = Instantiate(zombies[1], new Vector2(randomXpoint2, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
				this.zombieInstance2.rigidbody2D.AddForce(new Vector2(randomDirection, -200));
			}
			if(probability < 65)
			{
				this.zombieInstance3 = Instantiate(zombies[4], new Vector2(randomXpoint3, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
				this.zombieInstance3.rigidbody2D.AddForce(new Vector2(randomDirection, -500));
			}
			if(probability < 55)
			{
				this.zombieInstance4 = Instantiate(zombies[randomZombie23], new Vector2(randomXpoint4, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
				this.zombieInstance4.rigidbody2D.AddForce(new Vector2(randomDirection, zombieSpeed3));
			}
		}

		else if(5000 <= Score.score && Score.score < 7000)
		{
			this.zombieInstance1 = Instantiate(zombies[randomZombie234], new Vector2(randomXpoint1, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			this.zombieInstance1.rigidbody2D.AddForce(new Vector2(randomDirection, zombieSpeed5));
			
			if(probability < 25)
			{
				// In this method, prefabs 5 to 10 are spawned without any AddForce call. Every
				// force-dependent spawn in the tiers above uses one of prefabs 0 to 4.
				this.zombieInstance2 = Instantiate(zombies[5], new Vector2(randomXpoint2, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
			
			if(probability < 65)
			{
				this.zombieInstance3 = Instantiate(zombies[4], new Vector2(randomXpoint3, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
				// This tier pushes prefab 4 at -550 instead of the -500 used elsewhere.
				this.zombieInstance3.rigidbody2D.AddForce(new Vector2(randomDirection, -550));
			}
			
			if(probability < 55)
			{
				this.zombieInstance4 = Instantiate(zombies[randomZombie23], new Vector2(randomXpoint4, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
				this.zombieInstance4.rigidbody2D.AddForce(new Vector2(randomDirection, zombieSpeed3));
			}
		}

		else if(7000 <= Score.score && Score.score < 9000)
		{
			this.zombieInstance1 = Instantiate(zombies[randomZombie234], new Vector2(randomXpoint1, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			this.zombieInstance1.rigidbody2D.AddForce(new Vector2(randomDirection, zombieSpeed5));
			
			// From 7000, only the base spawn and the prefab 2 or 3 slot get a force; prefabs 6 and
			// 5 are only instantiated.
			if(probability < 25)
			{
				this.zombieInstance2 = Instantiate(zombies[6], new Vector2(randomXpoint2, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
			
			if(probability < 30)
			{
				this.zombieInstance3 = Instantiate(zombies[5], new Vector2(randomXpoint3, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
			
			if(probability < 20)
			{
				this.zombieInstance4 = Instantiate(zombies[randomZombie23], new Vector2(randomXpoint4, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
				this.zombieInstance4.rigidbody2D.AddForce(new Vector2(randomDirection, zombieSpeed3));
			}
		}

		else if(9000 <= Score.score && Score.score < 12000)	
		{
			this.zombieInstance1 = Instantiate(zombies[randomZombie234], new Vector2(randomXpoint1, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			this.zombieInstance1.rigidbody2D.AddForce(new Vector2(randomDirection, zombieSpeed5));
			
			if(probability < 35)
			{
				this.zombieInstance2 = Instantiate(zombies[6], new Vector2(randomXpoint2, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
			
			if(probability < 40)
			{
				this.zombieInstance3 = Instantiate(zombies[5], new Vector2(randomXpoint3, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
			
			if(probability < 25)
			{
				// Prefab 7 first appears from 9000, when the roll is below 25.
				this.zombieInstance4 = Instantiate(zombies[7], new Vector2(randomXpoint4, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
		}

		else if(12000 <= Score.score && Score.score < 15000)
		{
			this.zombieInstance1 = Instantiate(zombies[randomZombie234], new Vector2(randomXpoint1, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			this.zombieInstance1.rigidbody2D.AddForce(new Vector2(randomDirection, zombieSpeed5));
			
			if(probability < 35)
			{
				this.zombieInstance2 = Instantiate(zombies[6], new Vector2(randomXpoint2, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
			
			if(probability < 50)
			{
				this.zombieInstance3 = Instantiate(zombies[5], new Vector2(randomXpoint3, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
			
			if(probability < 30)
			{
				this.zombieInstance4 = Instantiate(zombies[7], new Vector2(randomXpoint4, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
		}

		else if(15000 <= Score.score && Score.score < 17000)
		{
			// From 15000 the base spawn is gated as well, so a call can spawn nothing. In this
			// tier, any roll of 50 or more creates no objects.
			if(probability < 50)
			{
				this.zombieInstance1 = Instantiate(zombies[randomZombie234], new Vector2(randomXpoint1, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
				this.zombieInstance1.rigidbody2D.AddForce(new Vector2(randomDirection, zombieSpeed5));
			}
			
			if(probability < 30)
			{
				this.zombieInstance2 = Instantiate(zombies[6], new Vector2(randomXpoint2, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
			
			if(probability < 30)
			{
				this.zombieInstance3 = Instantiate(zombies[5], new Vector2(randomXpoint3, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
			
			if(probability < 10)
			{
				this.zombieInstance4 = Instantiate(zombies[7], new Vector2(randomXpoint4, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
			
			if(probability < 15)
			{
				// Prefab 8 first appears here, when the roll is below 15. In that case the roll is
				// also below every other gate in this tier, so all five slots spawn.
				this.zombieInstance5 = Instantiate(zombies[8], new Vector2(randomXpoint5, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
		}

		else if(17000 <= Score.score && Score.score < 20000)
		{
			// Every gate in this tier is below 55, so rolls of 55 and above create no objects.
			// Prefabs 9 and 10 first appear in this tier.
			if(probability < 55)
			{
				this.zombieInstance1 = Instantiate(zombies[randomZombie234], new Vector2(randomXpoint1, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
				this.zombieInstance1.rigidbody2D.AddForce(new Vector2(randomDirection, zombieSpeed5));
			}
			
			if(probability < 15)
			{
				this.zombieInstance2 = Instantiate(zombies[6], new Vector2(randomXpoint2, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
			
			if(probability < 15)
			{
				this.zombieInstance3 = Instantiate(zombies[8], new Vector2(randomXpoint3, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
			
			if(probability < 35)
			{
				this.zombieInstance4 = Instantiate(zombies[9], new Vector2(randomXpoint4, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
			
			if(probability < 30)
			{
				this.zombieInstance5 = Instantiate(zombies[10], new Vector2(randomXpoint5, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
		}

		else if (20000 <= Score.score && Score.score < 30000)
		{
			// The highest gate here is 70, so any roll of 70 or more creates nothing in this score
			// band.
			if(probability < 70)
			{
				this.zombieInstance1 = Instantiate(zombies[randomZombie234], new Vector2(randomXpoint1, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
				this.zombieInstance1.rigidbody2D.AddForce(new Vector2(randomDirection, zombieSpeed5));
			}
			
			if(probability < 20)
			{
				this.zombieInstance2 = Instantiate(zombies[8], new Vector2(randomXpoint2, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
			
			if(probability < 15)
			{
				this.zombieInstance3 = Instantiate(zombies[9], new Vector2(randomXpoint3, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
			
			if(probability < 55)
			{
				this.zombieInstance4 = Instantiate(zombies[10], new Vector2(randomXpoint4, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
		}

		else
		{
			// Scores of 30000 and above land here. Prefab 6 uses randomXpoint1, the same x as the
			// base spawn at the end of this branch, so when the roll is below 60 both start at one
			// point.
			if(probability < 60)
			{
				this.zombieInstance2 = Instantiate(zombies[6], new Vector2(randomXpoint1, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
			
			if(probability < 20)
			{
				this.zombieInstance2 = Instantiate(zombies[8], new Vector2(randomXpoint2, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
			
			if(probability < 15)
			{
				this.zombieInstance3 = Instantiate(zombies[9], new Vector2(randomXpoint3, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
			
			if(probability < 55)
			{
				this.zombieInstance4 = Instantiate(zombies[10], new Vector2(randomXpoint4, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			}
			
			// Unlike the four tiers above it, this branch spawns its base prefab with no roll
			// gate, so every call at 30000 and above creates at least one object.
			this.zombieInstance1 = Instantiate(zombies[randomZombie234], new Vector2(randomXpoint1, mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f), Quaternion.identity)as GameObject;
			this.zombieInstance1.rigidbody2D.AddForce(new Vector2(randomDirection, zombieSpeed5));
		}
	  }
	}
}
