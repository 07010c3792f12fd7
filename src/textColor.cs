/*
 * Cycles a Text component's color around a pastel hue loop, advancing a phase by 0.1 each physics
 * step.
 */
using UnityEngine;
using UnityEngine.UI;

public class textColor : MonoBehaviour {
	Color myColor = new Color(1,1,1,1);
	float color;
	Text t;
	// Use this for initialization
	void Start () {
		t = GetComponent<Text>();
	}

	void FixedUpdate() {
		color+=0.1f;
		// Subtracting keeps any overshoot past 3 instead of resetting to zero.
		if (color >= 3.0f) {
			color -= 3;
		}
		setColor ();
	}

	/// <summary>
	/// Phase 0–3 forms six half-unit segments, each ramping one channel between 0.5 and 1; phase
	/// 0.7 gives r=1, g=0.8, b=0.5.
	/// </summary>
	private void setColor() {
		if (color < 0.5f) {
			myColor.r = 0.5f + color;
			myColor.g = 1.0f;
			myColor.b = 0.5f;
		} else if (color < 1.0f) {
			myColor.r = 1.0f;
			myColor.g = 1.0f - (color - 0.5f);
			myColor.b = 0.5f;
		} else if (color < 1.5f) {
			myColor.r = 1.0f;
			myColor.g = 0.5f;
			myColor.b = 0.5f + (color - 1.0f);
		} else if (color < 2.0f) {
			myColor.r = 1.0f - (color - 1.5f);
			myColor.g = 0.5f;
			myColor.b = 1.0f;
		} else if (color < 2.5f) {
			myColor.r = 0.5f;
			myColor.g = 0.5f + (color - 2.0f);
			myColor.b = 1.0f;
		} else {
			myColor.r = 0.5f;
			myColor.g = 1.0f;
			myColor.b = 1.0f - (color - 2.5f);
		}
		t.color = myColor;
	}
}
