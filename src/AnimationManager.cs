using UnityEngine;

public class AnimationManager : MonoBehaviour {

	public static AnimationManager mee;
	public Animator anim;

	void Awake () {
		mee = this;
	}

	public void TurnRight () {
		anim.SetBool("RightTurn", true);
	}

	public void TurnLeft () {
		anim.SetBool("LeftTurn", true);
	}

	public void Run () {
		anim.SetBool("RightTurn", false);
		anim.SetBool("LeftTurn", false);
	}
}
