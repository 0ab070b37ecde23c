using UnityEngine;

public class TouchMouseController : MonoBehaviour {
	
	public static bool aTouch;
	
	//true in the frame that the screen is tapped
	void Update () {
		aTouch = Input.GetMouseButtonDown(0);
	}
}
