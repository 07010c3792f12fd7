using UnityEngine;

/// <summary>
/// On entering the state, notifies the object tagged "NewB". That object must exist in the scene.
/// </summary>
public class boardOn : StateMachineBehaviour {
	
	// OnStateEnter is called before OnStateEnter is called on any state inside this state machine
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		
		GameObject.FindGameObjectWithTag("NewB").GetComponent<NewBehaviourScript>().petBoardOnNow();
		
	}
		
}
