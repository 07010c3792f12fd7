using UnityEngine;
using UnityEngine.UI;

public class rainbowRotator : MonoBehaviour {
	RectTransform rt;
	
	//Rotation speed for each element
	public float speed = 10f;

	// Use this for initialization
	void Start () {
		rt = GetComponent<RectTransform>();
	}

	/// <summary>
	/// Rotates by speed degrees per fixed physics step, so the rate does not follow frame rate.
	/// </summary>
	void FixedUpdate() {
		rt.Rotate(0f, 0f, speed);
	}
}
