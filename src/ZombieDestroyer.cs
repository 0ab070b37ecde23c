using UnityEngine;

public class ZombieDestroyer : MonoBehaviour {
	
	//a life is lost only while the game is on; the last one shows the use gems countdown
	void LoseLife(){
		if(!GameOver.preGameOver && !GameOver.gameover){
			HeartController.lives--;
			if(HeartController.lives == 0){
				GameOver.showUseGems = true;
			}
		}
	}
	
	void OnTriggerEnter2D(Collider2D col)
	{
		// a zombie at the downside wall costs a life, and all of them disappear there
		if(col.gameObject.tag=="bottomWall"){
			if(this.gameObject.tag == "zombie"){
				LoseLife();
			}
			Destroy(this.gameObject);
		}
		// When the bullet hits: zombie adds to the score, heart gives a life back, skull costs one
		else if(col.gameObject.tag == "bullet"){
			if(this.gameObject.tag == "zombie"){
				Score.score += 10;
			}
			else if(this.gameObject.tag == "heart" && HeartController.lives < 3){
				HeartController.lives++;
			}
			else if(this.gameObject.tag == "skull"){
				LoseLife();
			}
			Destroy(this.gameObject);
		}
	}
}
