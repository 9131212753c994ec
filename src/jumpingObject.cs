/*
 * Launches the rigidbody from its starting position in an endless loop. fishJump pushes it up and
 * to the side (direction chosen by ToUp) and starts restore. restore waits delay seconds, zeroes
 * velocity, puts the object back and jumps again.
 */
using UnityEngine;
using System.Collections;

public class jumpingObject : MonoBehaviour {
	Vector3 startPos;
	public bool ToUp = false;
	
	public int delay = 4;
	
	void Start () {
		startPos = transform.position;
		fishJump();
		
	}
	
	IEnumerator restore(){
		yield return new WaitForSeconds(delay);
		rigidbody.velocity = Vector3.zero;
		transform.position = startPos;
		fishJump();
	}
	
	void fishJump(){
		if(!ToUp){
			rigidbody.AddForce(new Vector3(100f,1000f,0f));
		}
		else{
			rigidbody.AddForce(new Vector3(-100f,1000f,0f));
		}
		StartCoroutine(restore());

	}
}
