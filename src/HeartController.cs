/*
 * Tracks the player's remaining lives in a shared static counter, shows them as three heart
 * sprites, and spawns falling heart and skull pickups. Start resets lives to 3 and schedules both
 * spawners. Update rerolls each pickup's chance, x position and sideways push every frame, then
 * syncs the sprites to lives. Because lives is public and static, any change to it shows in the
 * sprites on the next frame.
 */
using UnityEngine;

public class HeartController : MonoBehaviour {

	public GameObject heart1;
	public GameObject heart2;
	public GameObject heart3;
	/// <summary>
	/// Only the values 0 to 3 change the sprites.
	/// </summary>
	public static int lives;
	
	public GameObject heart_powerup;
	private int randomDirection_heart;
	private int randomDirection_skull;
	/// <summary>
	/// Also used as the downward force for skulls.
	/// </summary>
	private int heartSpeed;
	private GameObject heartInstance;
	public int baslamasaniyesi;
	public int kacsaniyedebir;

	public GameObject skull;
	private GameObject skullInstance;
	public int baslamasaniyesi_skull;
	public int kacsaniyedebir_skull;

	private float randomXheart;
	private float randomXskull;

	private int probability_heart;
	private int probability_skull;

	void Start ()
	{
		InvokeRepeating("PowerUpCreator",baslamasaniyesi,kacsaniyedebir);
		InvokeRepeating("SkullCreator",baslamasaniyesi_skull,kacsaniyedebir_skull);
		lives= 3;
		heart1.renderer.enabled = true;
		heart2.renderer.enabled = true;
		heart3.renderer.enabled = true;
		heartSpeed = -300;

		SetHeartLocations();
	}
	
	void Update ()
	{
		probability_heart = Random.Range(0, 101);
		probability_skull = Random.Range(0, 101);
		randomXheart = Random.Range(Camera.main.ScreenToWorldPoint(new Vector3(0,0,0)).x, Camera.main.ScreenToWorldPoint(new Vector3(Screen.width,0,0)).x);
		randomXskull = Random.Range(Camera.main.ScreenToWorldPoint(new Vector3(0,0,0)).x, Camera.main.ScreenToWorldPoint(new Vector3(Screen.width,0,0)).x);
		randomDirection_heart = Random.Range(-40,40);
		randomDirection_skull = Random.Range(-40,40);

		ShowHearts ();
	}

	void SetHeartLocations()
	{
		// The hearts sit in a row near the top right, 7/24, 5/24 and 3/24 of the width in from the
		// right edge and 1/28 of the height below the top. On a 1080 pixel wide screen that gives
		// x = 765, 855 and 945 pixels before conversion to world units.
		heart1.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(Screen.width - Screen.width*7/24, 0, 0)).x, Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height - Screen.height/28, 0)).y, -1) ;
		heart2.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(Screen.width - Screen.width*5/24, 0, 0)).x, Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height - Screen.height/28, 0)).y, -1) ;
		heart3.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(Screen.width - Screen.width*3/24, 0, 0)).x, Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height - Screen.height/28, 0)).y, -1) ;
	}
	
	void PowerUpCreator()
	{
		// A heart spawns only when at least one life is missing and the roll is 0 to 19, about 20
		// in 101 calls.
		if (lives != 3 && probability_heart < 20 && GameOver.gameover==false && GameOver.preGameOver==false) {
			heartInstance = Instantiate(heart_powerup,new Vector2(randomXheart,Camera.main.ScreenToWorldPoint(new Vector3(0,Screen.height,0)).y + 0.5f),Quaternion.identity) as GameObject;
			heartInstance.rigidbody2D.AddForce(new Vector2(randomDirection_heart,heartSpeed));
		}
	}

	void SkullCreator()
	{
		// Skulls need no missing life, and rolls of 0 to 34 pass.
		if (probability_skull < 35&& GameOver.gameover==false && GameOver.preGameOver==false) {
			skullInstance = Instantiate(skull,new Vector2(randomXskull,Camera.main.ScreenToWorldPoint(new Vector3(0,Screen.height,0)).y + 0.5f),Quaternion.identity) as GameObject;
			skullInstance.rigidbody2D.AddForce(new Vector2(randomDirection_skull,heartSpeed));
		}
	}

	/// <summary>
	/// Hearts disappear from the left: with 2 lives heart1 is hidden, and with 1 life heart1 and
	/// heart2 are hidden. Values outside 0 to 3 leave the sprites as they were.
	/// </summary>
	void ShowHearts()
	{
		switch (lives) {
		case 0:
			heart1.renderer.enabled = false;
			heart2.renderer.enabled = false;
			heart3.renderer.enabled = false;
			break;
		case 1:
			heart1.renderer.enabled = false;
			heart2.renderer.enabled = false;
			heart3.renderer.enabled = true;
			break;
		case 2:
			heart1.renderer.enabled = false;
			heart2.renderer.enabled = true;
			heart3.renderer.enabled = true;
			break;
		case 3:
			heart1.renderer.enabled = true;
			heart2.renderer.enabled = true;
			heart3.renderer.enabled = true;
			break;
		default:
			break;
		}
	}
}
