/*
 * Animates a thrown food item. After setStartPos, each FixedUpdate moves it a fifteenth of the
 * horizontal gap toward "basket", plus a vertical step that starts at 0.4 and falls by 0.04.
 */
using UnityEngine;

public class foodFlyScript : MonoBehaviour {

	bool flyBool;

	GameObject target;

	float upward;

	public void setStartPos(Vector3 v){

		flyBool = true;

		transform.localPosition = v;

		upward = 0.4f;

		Debug.Log (" v : " + v);
	}



	void FixedUpdate () {

		if (target == null) {
			target = GameObject.Find("basket");
		}

		if (flyBool) {

			transform.localPosition = transform.localPosition + new Vector3 ((target.transform.position.x - transform.position.x )/ 15f, upward, 0);

			// The step stops shrinking once it passes -0.25; from 0.4 it settles near -0.28.
			if(upward > -0.25f){
				upward -= 0.04f;
			}

			if(transform.localPosition.y < -5){
				NewBehaviourScript.destroyFlyFoodNow(gameObject);
			}
		}

	}
}
