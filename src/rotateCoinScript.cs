/*
 * Spins the object 3 degrees about its z axis each physics step.
 */
using UnityEngine;

public class rotateCoinScript : MonoBehaviour {
	
	void FixedUpdate() {
		transform.Rotate (0, 0, 3);
	}
}
