/*
 * Spins its object about the vertical axis by five times the frame time each late update.
 */
using UnityEngine;

public class csGold : MonoBehaviour {

	
	
	void LateUpdate () {
		
		transform.RotateAround(Vector3.up, 5 * Time.deltaTime);

	}
}
