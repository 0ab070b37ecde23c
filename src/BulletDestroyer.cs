using UnityEngine;

public class BulletDestroyer : MonoBehaviour {
	
	//bullet is disappearing when hit the walls
	void OnTriggerEnter2D(Collider2D col)
	{
		// Only bullets are removed; anything else entering the wall trigger is left alone.
		if(col.gameObject.tag=="bullet"){
			Destroy(col.transform.gameObject);
		}
	}
}
