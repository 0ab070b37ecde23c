/*
 * Each frame, moves this object to the mouse's world position on the z = 0 plane, then uses iTween
 * to ease its facing toward that point.
 */
using UnityEngine;

public class Aim : MonoBehaviour {
	
	
	//locate the aim
	void Update () {
	
		LocateTheAim();
	}
	
	void LocateTheAim(){
		Vector3 newPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		newPos.z = 0;
		this.gameObject.transform.position = newPos;
		Vector2 target = newPos;
		iTween.LookUpdate(this.gameObject, iTween.Hash("looktarget", target,"time", 2, "axis","y"));
	}
			
}
