using UnityEngine;

/// <summary>
/// On leaving the emotion state, tells the object tagged "NewB" that the animation has finished.
/// </summary>
public class emotionAnimScript : StateMachineBehaviour {

	// OnStateExit is called when a transition ends and the state machine finishes evaluating this state
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		
		GameObject.FindGameObjectWithTag("NewB").GetComponent<NewBehaviourScript>().emotionAnimEnd();

	}

}
