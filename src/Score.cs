using UnityEngine;

public class Score : MonoBehaviour {
	
	public static int score;
	public static int totalgem;
	
	void Start () {
		score = 0;
		totalgem = PlayerPrefs.GetInt("Total Gem");
		GemDestroyer.GemInit();
	}
	
	//store the best score when the game is over
	void Update () {
		if(GameOver.gameover && score > PlayerPrefs.GetInt("Best")){
			PlayerPrefs.SetInt("Best", score);
		}
	}
}
