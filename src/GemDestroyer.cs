using UnityEngine;

public class GemDestroyer : MonoBehaviour {
	
	public GameObject explosion;
	public static GUIText gemText;
	/// <summary>
	/// Font size scales with screen width: 70 at 600 px wide, so 1200 px gives 140.
	/// </summary>
	private static float rltVal_gemText = 70f; //% (height = 600px, ratio=0.1 -> 70f is the font size when the perfect screen is shown)
	private static float rltScreenWidth_gemText = 600f; // for different resolution, we are making a ratio  (0.1*Screen.width/ (600px*1f))
	public AudioClip gemSound;
	private GameObject expolosion_Instance;
	
	
	void Start () {
	
		
	}
	
	
	void Update () {
		
		gemText.text = PlayerPrefs.GetInt("Total Gem").ToString() + "x";
	
	}
	
	public static void GemInit(){
		// gemText is static and shared, so it is found by name here and must be set before any
		// Update reads it.
		gemText = GameObject.Find("Gem Text").guiText;
		gemText.text = PlayerPrefs.GetInt("Total Gem").ToString() + "x";
		// Offset from the camera centre in world units, converted to viewport coordinates for the
		// GUIText position.
		gemText.transform.position= (Vector2)Camera.main.WorldToViewportPoint((Vector2)Camera.main.transform.position +new Vector2(0.21f,0.88f));
		gemText.fontSize = Mathf.RoundToInt((rltVal_gemText*Screen.width / (rltScreenWidth_gemText *1f)));
	}

	//Calculate gem
	void CalculateGem(){

		Score.totalgem += 1;
		PlayerPrefs.SetInt("Total Gem", Score.totalgem);
		gemText.text = PlayerPrefs.GetInt("Total Gem").ToString() + "x";

		
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		
		
		
		// If the walls are downside wall, gems have to disapper
		if(col.gameObject.tag=="bottomWall"){
			// Gems that reach the bottom wall are removed without being counted.
			Destroy(this.gameObject);
		}
		// When the bullet hits the gem, gem also has to disapper
		else if(col.gameObject.tag == "bullet"){
			// Only objects tagged gem are counted; other objects carrying this script ignore
			// bullets.
			if(this.gameObject.tag == "gem")
			{
				if(gemSound)
				{
					AudioSource.PlayClipAtPoint(gemSound, this.transform.position);
				}
				CalculateGem();
				expolosion_Instance = Instantiate(explosion, new Vector2(col.transform.position.x, col.transform.position.y), Quaternion.identity) as GameObject;
				Destroy(this.gameObject);
			}
			
		}
		
		
	}

}
