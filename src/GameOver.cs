/*
 * Runs the end-of-round flow through static flags that other scripts read and set. When
 * showUseGems is raised, Update handles it once. With gems left, it starts a 3-2-1 countdown;
 * during the countdown, an OnGUI button spends one gem to continue with three lives. With no gems,
 * or when the countdown ends, gameover is set and OnGUI offers restart or main menu. Start resets
 * the flags, and Escape after game over goes back to the menu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameOver : MonoBehaviour {

	public static bool gameover = false;
	public static bool showUseGems;
	public static bool preGameOver;
	/// <summary>
	/// Latches the showUseGems request so Update acts on it only once; the end of the countdown
	/// clears it again.
	/// </summary>
	private bool workonce;
	
	public 	GUISkin gameoverSkin;
	public GameObject usegemsImage;
	public GameObject oneImage;
	public GameObject twoImage;
	public GameObject threeImage;
	public GameObject gameoverImage;
	public GameObject restartImage;
	public GameObject removeadsImage;
	public AudioClip buttonSound;
	/// <summary>
	/// Stays 0 until the first interstitial after a score above 200, so that ad shows only once for
	/// this object.
	/// </summary>
	private int sayi;
	
	// Use this for initialization
	void Start () {
		// Resets time scale and all static flags, because static fields keep their values across
		// scene loads.
		Time.timeScale = 1.0f;
		gameover = false;
		showUseGems = false;
		workonce = false;
		preGameOver = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(showUseGems){
			if(!workonce){
				preGameOver = true;
				// With no gems there is nothing to spend, so the countdown is skipped and the game
				// ends at once.
				if(Score.totalgem != 0){
					StartCoroutine(UseGemsCountdown());
				}
				else{
					gameover = true;
				}	
			 showUseGems = false;
			 workonce = true;
			}
		}
		
		
		BackButton();
	}
	
	//coundownso player can decide what to do(continue, restart, mainmenu)
	public IEnumerator UseGemsCountdown(){
		// Every step re-checks preGameOver, which the continue button clears. Once it is cleared,
		// each later step hides all countdown images instead of advancing, and gameover is never
		// set.
		if(preGameOver){
			yield return new WaitForSeconds(0.5f);
			usegemsImage.renderer.enabled = true;
			threeImage.renderer.enabled = true;
			oneImage.renderer.enabled = false;
			twoImage.renderer.enabled = false;
		}
		if(preGameOver){
			yield return new WaitForSeconds(1.0f);
			threeImage.renderer.enabled = false;
			twoImage.renderer.enabled = true;
		}
		else{
			usegemsImage.renderer.enabled = false;
			threeImage.renderer.enabled = false;
			oneImage.renderer.enabled = false;
			twoImage.renderer.enabled = false;
		}
		if(preGameOver){
			yield return new WaitForSeconds(1.0f);
			twoImage.renderer.enabled = false;
			oneImage.renderer.enabled = true;
		}
		else{
			usegemsImage.renderer.enabled = false;
			threeImage.renderer.enabled = false;
			oneImage.renderer.enabled = false;
			twoImage.renderer.enabled = false;
		}
		if(preGameOver){
			
			yield return new WaitForSeconds(1.0f);
			oneImage.renderer.enabled = false;
			usegemsImage.renderer.enabled = false;
			
		}
		else{
			usegemsImage.renderer.enabled = false;
			threeImage.renderer.enabled = false;
			oneImage.renderer.enabled = false;
			twoImage.renderer.enabled = false;
		}
		if(preGameOver){
		
			gameover = true;
			
		}
		else{
			usegemsImage.renderer.enabled = false;
			threeImage.renderer.enabled = false;
			oneImage.renderer.enabled = false;
			twoImage.renderer.enabled = false;
		}				
		// Lets a later showUseGems request be handled again.
		workonce = false;
	} 
	
		
	//when the game pause, sound is paused aswell according to sound settings
	void OnApplicationPause(bool pause) {
		if(!pause) {
			// On resume, a saved sound setting of 1 unpauses audio and 0 keeps it paused; any
			// other value leaves it unchanged.
			if(PlayerPrefs.GetInt("Sound Settings")==1){
				AudioListener.pause = false;
			}
			else if (PlayerPrefs.GetInt("Sound Settings") ==0){
				AudioListener.pause = true;
			}
		}
	}
	
	
	//if player pressed Escape after game over, go back to the main menu
	void BackButton () {
		if(gameover){
			if(Input.GetKeyDown(KeyCode.Escape)) {
				Application.LoadLevel("Menu");
				AdmobAd.Instance().ShowInterstitialAd();
			}
		 }
	}

	
	

	
	void OnGUI(){
		
		
		if(preGameOver){
			GUI.skin = gameoverSkin;
			
			// The continue button is centred and 5/12 of the screen wide; for example, on a
			// 1200x800 screen it is 500x160 at (350, 466).
			if(GUI.Button (new Rect(Screen.width/2-(Screen.width*5/12/2),(Screen.height*28/48), Screen.width*5/12, Screen.height/5),"")){
					audio.PlayOneShot(buttonSound, 1);
					gameover = false;
				    preGameOver = false;
					// Decrements only when gems remain, so the total never goes below zero. It
					// then saves the total and refreshes the gem text.
					if(Score.totalgem != 0){
						Score.totalgem--;
					}
					PlayerPrefs.SetInt("Total Gem", Score.totalgem);
					GemDestroyer.GemInit();
					
					HeartController.lives = 3;// lives = 3
					
				}
			}
		
		//if gameover, we are showing two button to restart or go main menu
		if(gameover){
			
			if(Score.score > 200 && sayi == 0){
				AdmobAd.Instance().ShowInterstitialAd();
				sayi = 1;
			}
			// Clearing preGameOver hides the continue button, and any countdown still running then
			// falls through to hiding its images.
			preGameOver = false;
			GUI.skin = gameoverSkin;
			gameoverImage.renderer.enabled = true;
			restartImage.renderer.enabled = true;	
			removeadsImage.renderer.enabled = true;
			// Restart reloads the current scene, whose Start then resets the static flags.
			if(GUI.Button (new Rect(Screen.width/2-(Screen.width*8/12/2),Screen.height/3, Screen.width*8/12, Screen.height/8),"")){
					audio.PlayOneShot(buttonSound, 1);
					Application.LoadLevel(Application.loadedLevelName); //restart
				}
			if(GUI.Button (new Rect(Screen.width/2-(Screen.width*8/12/2),(Screen.height*13/24), Screen.width*8/12, Screen.height/5),"")){
					audio.PlayOneShot(buttonSound, 1);
					Application.LoadLevel("Menu"); //main menu
					AdmobAd.Instance().ShowInterstitialAd();
				}	
		}
	}
}
