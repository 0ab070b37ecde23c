/*
 * On load, clears the shared ready flag. It shows the get-ready image after 0.5 s, switches to the
 * go image 1.8 s later, and sets ready 1.2 s after that, 3.5 s in total.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GetReady : MonoBehaviour {
	public static bool ready = false;
	public GameObject getready;
	public GameObject go;
	void Awake(){
		ready = false;
		StartCoroutine(StartToGame());
	}
	
	IEnumerator StartToGame(){
		yield return new WaitForSeconds(0.5f);
		getready.renderer.enabled = true;
		go.renderer.enabled = false;
		yield return new WaitForSeconds(1.8f);
		getready.renderer.enabled = false;
		go.renderer.enabled = true;
		yield return new WaitForSeconds(1.2f);
		go.renderer.enabled = false;
		ready = true;
	}
}
