using UnityEngine;

public class startSleepSoundNow : StateMachineBehaviour {
	// OnStateExit is called when a transition ends and the state machine finishes evaluating this state
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		// Runs whenever this state exits, and needs an object tagged "NewB" with
		// NewBehaviourScript.
		GameObject.FindGameObjectWithTag ("NewB").GetComponent<NewBehaviourScript> ().sleepSoundStartNow ();
	}
}
