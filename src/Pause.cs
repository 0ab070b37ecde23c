using UnityEngine;

public class Pause : MonoBehaviour {
	
	public static bool isPaused;
	
	void Start () {
		isPaused = false;
	}
	
	//Escape stops and resumes the play while the game is not over
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape) && !GameOver.gameover){
			isPaused = !isPaused;
			if(isPaused){
				Time.timeScale = 0;
			}
			else{
				Time.timeScale = 1.0f;
			}
		}
	}
}
