/*
 * Drops a falling gem pickup from just above the top screen edge at a timed interval, but only on
 * a small random chance and while neither GameOver flag is set. Update rerolls the chance, the
 * spawn x and the sideways push every frame. The repeating GemCreator call uses whatever values
 * the last frame left.
 */
using UnityEngine;

public class GreenGemController : MonoBehaviour
{
	public GameObject gem;
	public GameObject gem_StatusBar;
	private GameObject gemInstance;
	private int gemSpeed;
	private int randomDirection_gem;
	public int baslamasaniyesi;
	public int kacsaniyedebir;
	
	private float randomXgem;
	private int probability;
	
	void Start ()
	{
		InvokeRepeating("GemCreator",baslamasaniyesi,kacsaniyedebir);
		gemSpeed = -300;
		
		SetGemStatusBarLocation();
	}
	
	void Update ()
	{
		// Random.Range with int arguments excludes the upper bound, so the roll is 0 to 100 and
		// the push below is -40 to 39.
		probability = Random.Range(0, 101);
		randomXgem = Random.Range(Camera.main.ScreenToWorldPoint(new Vector3(0,0,0)).x, Camera.main.ScreenToWorldPoint(new Vector3(Screen.width,0,0)).x);
		randomDirection_gem = Random.Range(-40,40);

	}
	
	void SetGemStatusBarLocation()
	{
		gem_StatusBar.transform.position = new Vector3( Camera.main.ScreenToWorldPoint(new Vector3(Screen.width - Screen.width*3/24, 0, 0)).x , Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height - Screen.height/11, 0)).y ,-1);
	}

	void GemCreator()
	{
		// Rolls 0 to 4 pass, so about 5 in 101 scheduled calls spawn a gem.
		if (probability < 5 && GameOver.gameover==false && GameOver.preGameOver==false) 
		{
		gemInstance = Instantiate(gem, new Vector2(randomXgem, Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f),Quaternion.identity) as GameObject;
		gemInstance.rigidbody2D.AddForce(new Vector2(randomDirection_gem,gemSpeed));
		}
	}
}
