/*
 * Runs the main menu screen: world-space sprites show the buttons, and invisible GUI.Button
 * rectangles drawn over them in OnGUI catch the taps. The isShopping flag switches between the
 * main set and the shop set; OnGUI flips it, and Update reapplies sprite visibility every frame.
 * The sound choice is kept in PlayerPrefs under "Sound Settings" (1 on, 0 off) and is applied at
 * Awake, on resume and on toggle. Bats spawn every 3 seconds at a point rerolled each frame.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	
	public GUISkin menuSkin;
	public GameObject play;
	public GameObject settings;
	public GameObject shop;
	public GameObject leaderboard;
	public GameObject exit;
	public GameObject bats;
	public GameObject soundoff; 
	public GameObject soundon;
	public GameObject buyGems;
	public GameObject removeads;
	public GameObject back;
	private GameObject batInstance;
	private float randomXPoint;
	private float randomYPoint;
	public AudioClip buttonSound;
	private AudioSource[] allAudioSources ;
	/// <summary>
	/// Shared by the leaderboard and shop buttons. An action runs only while this is 0. It is set
	/// to 1 after the action and cleared on a pass where the checked button reports no click.
	/// </summary>
	private int sayi;
	private bool isShopping;

	void Awake ()
	{
		SoundSettingsInit();
	}

	void Start ()
	{
		isShopping = false;
		SetMenuTexturesLocations ();
		SetMenuTexturesRenderers ();
		InvokeRepeating("BatCreator",1.0f,3.0f);
	}

	void SoundSettingsInit()
	{
		// On first launch the key is created as on. AudioListener.pause and the soundoff sprite
		// are left as they are.
		if (!PlayerPrefs.HasKey ("Sound Settings")) {
			PlayerPrefs.SetInt("Sound Settings", 1);
			soundon.renderer.enabled = true;
		} else if(PlayerPrefs.GetInt("Sound Settings")== 1)
		{
			AudioListener.pause = false;
			soundon.renderer.enabled = true;
			soundoff.renderer.enabled = false;
		}
		else if(PlayerPrefs.GetInt("Sound Settings")== 0)
		{
			AudioListener.pause = true;
			soundon.renderer.enabled = false;
			soundoff.renderer.enabled = true;
		}
	}

	void Update()
	{
		// Called every frame so the sprites follow isShopping, which OnGUI changes.
		SetMenuTexturesRenderers ();
		// The bat spawn area runs from a quarter to seven eighths of the width, and y from half to
		// five sixths of the height measured up from the bottom. BatCreator reads the last values.
		randomXPoint = Random.Range(Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 4 ,  0 , 0)).x,Camera.main.ScreenToWorldPoint(new Vector3(Screen.width - Screen.width / 8, 0, 0)).x);
		randomYPoint = Random.Range(Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height / 2 , 0)).y,Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height - Screen.height / 6, 0)).y);
	}

	void OnApplicationPause(bool pause)
	{
		// Reapplies the stored sound choice only when the app resumes, not when it pauses.
		if (!pause) {
			if(PlayerPrefs.GetInt("Sound Settings")== 1)
			{
				AudioListener.pause = false;
				soundon.renderer.enabled = true;
				soundoff.renderer.enabled = false;
			}
			else if(PlayerPrefs.GetInt("Sound Settings")== 0)
			{
				AudioListener.pause = true;
				soundon.renderer.enabled = false;
				soundoff.renderer.enabled = true;
			}
		}
		
	}
	
	void OnGUI () 
	{
		GUI.skin = menuSkin;

		if (!isShopping) {
			// GUI rectangles measure y from the top, while sprite positions go up from the bottom.
			// This one spans 20/40 to about 24.4/40 of the height from the top. It covers the play
			// sprite placed 18/40 up from the bottom, which is 22/40 from the top.
			if (GUI.Button (new Rect (Screen.width * 9 / 32, Screen.height * 20 / 40, Screen.width / 2, Screen.height / 9), string.Empty)) 
			{
				audio.PlayOneShot(buttonSound,1f);
				Application.LoadLevel("GamePlay");
			}

			// Opens a store page through Application.OpenURL and sends an analytics event.
			if(GUI.Button (new Rect (Screen.width * 7 / 32, Screen.height * 24 / 40, Screen.width * 21/ 32, Screen.height / 9), string.Empty)) 
			{
				audio.PlayOneShot(buttonSound,1f);
				Application.OpenURL("market://details?id=com.DorreTro.CoinScore");
				Analytics.gua.sendEventHit("More", "Coin_Score", null, -1);
			}

			if(GUI.Button (new Rect (Screen.width * 7 / 32, Screen.height * 28 / 40, Screen.width * 21/ 32, Screen.height / 9), string.Empty)) 
			{
				isShopping = true;
				audio.PlayOneShot(buttonSound,1f);
			}

			// Submits the saved best score first if one exists, then opens the leaderboard.
			if(GUI.Button (new Rect (Screen.width * 4 / 32, Screen.height * 32 / 40, Screen.width * 26/ 32, Screen.height / 9), string.Empty)) 
			{
				if(sayi == 0)
				{
					if(PlayerPrefs.HasKey("Best") == true)
					{
						GoogleGPGS.Instance().SubmitScore("YOUR_LEADERBOARD_ID",PlayerPrefs.GetInt("Best"));
					}
					GoogleGPGS.Instance().ShowLeaderboard("YOUR_LEADERBOARD_ID");
					sayi=1;
				}
				audio.PlayOneShot(buttonSound,1f);
			}
			else
			{
				sayi = 0;
			}

			if(GUI.Button (new Rect (Screen.width * 7 / 32, Screen.height * 36 / 40,Screen.width * 21/ 32, Screen.height/9), string.Empty)) 
			{
				audio.PlayOneShot(buttonSound,1f);
				Application.Quit();
			}

		} else if (isShopping) 
		{

			if(GUI.Button (new Rect (Screen.width * 9 / 32, Screen.height * 21 / 40, Screen.width / 2, Screen.height / 6), string.Empty)) 
			{
				audio.PlayOneShot(buttonSound,1f);
				if(sayi == 0)
				{

					GoogleIAB.Instance().Purchase("gems50");

					sayi=1;
				}
			}
			else
			{
				sayi = 0;
			}
			
			if(GUI.Button (new Rect (Screen.width * 7 / 32,Screen.height * 29 / 40, Screen.width * 19/ 32, Screen.height / 7), string.Empty)) 
			{
				if(sayi == 0)
				{
					GoogleIAB.Instance().Purchase("removeads");
					sayi=1;
				}
			}
			else
			{
				sayi = 0;
			}
			
			if(GUI.Button (new Rect (Screen.width * 9 / 32, Screen.height * 36 / 40, Screen.width * 14/ 32, Screen.height / 9), string.Empty)) 
			{
				audio.PlayOneShot(buttonSound,1f);

				isShopping = false;

			}

		}



		// Drawn in both modes. The width is used for both sides, so the hit area is square, for
		// example 180 by 180 pixels on a 1080 wide screen, sitting over the sound sprites at the
		// bottom left.
		if (GUI.Button (new Rect (Screen.width * 1 / 40, Screen.height * 71 / 80, Screen.width / 6, Screen.width / 6), string.Empty)) 
		{
			audio.PlayOneShot(buttonSound,1f);
			// Only stored values 1 and 0 toggle; any other value leaves sound as it is.
			if(PlayerPrefs.GetInt("Sound Settings")== 1)
			{
				AudioListener.pause = true;
				soundon.renderer.enabled = false;
				soundoff.renderer.enabled = true;
				PlayerPrefs.SetInt("Sound Settings", 0);
			}
			else if(PlayerPrefs.GetInt("Sound Settings")== 0)
			{
				AudioListener.pause = false;
				soundon.renderer.enabled = true;
				soundoff.renderer.enabled = false;
				PlayerPrefs.SetInt("Sound Settings", 1);
			}
		}

	}
	
	void BatCreator()
	{
		batInstance = Instantiate(bats,new Vector2(randomXPoint, randomYPoint),Quaternion.identity) as GameObject;
	}

	void SetMenuTexturesRenderers()
	{
		if (!isShopping) {
			play.renderer.enabled = true;
			settings.renderer.enabled = true;
			shop.renderer.enabled = true;
			leaderboard.renderer.enabled = true;
			exit.renderer.enabled = true;
			buyGems.renderer.enabled = false;
			removeads.renderer.enabled = false;
			back.renderer.enabled = false;
		} else if (isShopping) {
			play.renderer.enabled = false;
			settings.renderer.enabled = false;
			shop.renderer.enabled = false;
			leaderboard.renderer.enabled = false;
			exit.renderer.enabled = false;
			buyGems.renderer.enabled = true;
			removeads.renderer.enabled = true;
			back.renderer.enabled = true;
		}
	}

	void SetMenuTexturesLocations()
	{
		// Sprites are centred at world x 0 and placed by fractions of the height from the bottom.
		// The shop sprites reuse the same column, and back shares the exit position.
		play.transform.position = new Vector3(0, Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height*18/40, 0)).y, -1);
		settings.transform.position = new Vector3(0, Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height*14/40, 0)).y, -1);
		shop.transform.position = new Vector3(0, Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height*10/40, 0)).y, -1);
		leaderboard.transform.position = new Vector3(0, Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height*6/40, 0)).y, -1);
		exit.transform.position = new Vector3(0, Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height*2/40, 0)).y, -1);

		soundon.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(	Screen.width / 11, 0 )).x, Camera.main.ScreenToWorldPoint(new Vector3(0 , Screen.height*3 / 40, 0)).y, -1);
		soundoff.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(new Vector3( Screen.width / 11 , 0 )).x, Camera.main.ScreenToWorldPoint(new Vector3(0 , Screen.height*3 / 40, 0)).y, -1);

		buyGems.transform.position = new Vector3(0, Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height*16/40, 0)).y, -1);
		removeads.transform.position= new Vector3(0, Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height*8/40, 0)).y, -1);
		back.transform.position = new Vector3(0, Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height*2/40, 0)).y, -1);

	}
}
