/*
 * Each frame, turns the cannon from its own screen position toward the mouse. On a tap, it fires a
 * bullet from the pivot's position, but only while the static flags set by other scripts allow
 * play.
 */
using UnityEngine;

public class CannonController : MonoBehaviour {

	public  Rigidbody2D bullet;
	public GameObject pivot;
	private float pivotX;
	private float pivotY;
	private Vector2 velocity;
	private float smoothTime = 0.3f;
	private float xOffset = 1f;
	private float yOffset = 1f;
	private Transform thisTransform;
	
	
	
	
	//set cannon angle
	void Start(){
		thisTransform = transform;
		transform.rotation = Quaternion.Euler(0,0,90);
	}
	
	
	
	
	
	//if touch and tap to screen, bullet would be instantiate
	void Update () {
		
		pivotX = pivot.transform.position.x;
		pivotY = pivot.transform.position.y;
		Vector3 objectPos = Camera.main.WorldToScreenPoint (transform.position);
		
  		Vector3 difference = Input.mousePosition - objectPos;
		// Atan2 gives the angle in degrees from the +x axis; for example, a mouse straight above
		// the cannon gives 90, the same as the starting rotation.
		float angle = Mathf.Atan2 (difference.y, difference.x) * Mathf.Rad2Deg;
		transform.rotation = Quaternion.AngleAxis (angle, Vector3.forward);
		
		
		// Fires only when no game over, use-gems prompt or pause is active and the intro countdown
		// has finished.
		if(TouchMouseController.aTouch && !GameOver.gameover && !GameOver.showUseGems && GetReady.ready && !Pause.isPaused){
	
		
			Rigidbody2D instantiatedBullet = (Rigidbody2D)Instantiate(bullet, new Vector2(pivotX, pivotY), transform.rotation);
			// The bullet moves along the cannon's local right axis at speed 8, so it follows the
			// rotation set above.
			instantiatedBullet.velocity = transform.TransformDirection(Vector2.right * 8f);
			
		}
		
		
	}
	
	

}
