/*
 * Moves a player between three lanes. The right and left arrows kick the rigidbody upward, step
 * currentIndex within 0 to 2, and snap myplayer to that lane's x. They then play the turn
 * animation and, through comeDown, start the run animation 0.6 s later. The up arrow adds a much
 * smaller upward force. LateUpdate orbits the object around center about its own up axis.
 */
using UnityEngine;
using System.Collections;

public class playerSetMovement : MonoBehaviour {
	
	AnimationManager animationManager;
	public Transform center;
	int turnRight;
	int turnLeft;
	
	public GameObject L;
	public GameObject R;
	public GameObject myplayer;
	
	private float force = 1000;
	private float speed = 1;
	private Vector3 axis = Vector3.up;
	
	public float rotationSpeed=10;
	
	
	/// <summary>
	/// Lane offsets: index 0 is left, 1 is the middle lane, 2 is right.
	/// </summary>
	Vector3[] positionArray = new Vector3[]
	{
	  new Vector3(-7f,0f,0f),
	  new Vector3(0f,0f,0f),
	  new Vector3(7f,0f,0f)
	};
	
	int currentIndex=1;
	
	
	float maxJumpHeight = 10;
	float jumpSpeed = 7;
	float fallSpeed = 12;
	float groundHeight;
	Vector3 groundPos;
	bool InAir;
	public bool inputJump;
	
	// Use this for initialization
	void Start () {
		
	}
	
	void Update () {

		if (Input.GetKeyDown(KeyCode.RightArrow))
		{
			//jump
			rigidbody.AddForce(Vector3.up * 20000);
			
			
			
			// Example: at index 2, pressing right gives 3, which is clamped back to 2, so the
			// player stays in the right lane.
			currentIndex++;
			if(currentIndex <=0)
			{
				currentIndex=0;
			}
			if(currentIndex >=2)
			{
				currentIndex=2;
			}
			myplayer.transform.localPosition = positionArray[currentIndex];
			
			//turn right
			AnimationManager.mee.TurnRight();
			
			//run
			StartCoroutine("comeDown");
		}
		
		if (Input.GetKeyDown(KeyCode.LeftArrow))
		{
			//jump
			rigidbody.AddForce(Vector3.up * 20000);
			
			//turn left
			AnimationManager.mee.TurnLeft();
			
			
			
			//move to correct position
			currentIndex--;
			if(currentIndex <=0)
			{
				currentIndex=0;
			}
			if(currentIndex >=2)
			{
				currentIndex=2;
			}
			myplayer.transform.localPosition = positionArray[currentIndex];
			
			//run
			StartCoroutine("comeDown");
		}
		
		if (Input.GetKeyDown(KeyCode.UpArrow))
		{
			// 1050 units, far less than the 20000 used for lane changes.
			rigidbody.AddForce(0,force + 50,0);
		}
		
		//whenever it hits the ground, player drops down
		if (InAir)
		{
			// Lerp clamps t to 1. At 60 fps t is about 0.83, so the object drops about 8.3 units;
			// at 50 fps or slower it drops the full 10.
			transform.position = Vector3.Lerp(transform.position, transform.position + new Vector3(0,-10,0),50 * Time.deltaTime);
			InAir = false;
		}
		
		
	}//end of Update
	
	IEnumerator comeDown()
	{
		
		yield return new WaitForSeconds(0.6f);
		AnimationManager.mee.Run();
	}
	
	
	IEnumerator Jump () {
		
		
		
		// One iteration per frame: the object rises at jumpSpeed until y reaches maxJumpHeight,
		// then falls at the faster fallSpeed.
		while (true)
		{
			//check for the max height
			if (transform.position.y >= maxJumpHeight)
			{
				inputJump = false;
			}
			
			//when player jumps	
			if (inputJump)
				transform.Translate(Vector3.up * jumpSpeed * Time.smoothDeltaTime);
			//when player stops jumping
			else if (!inputJump)
			{
				transform.Translate(Vector3.down * fallSpeed * Time.smoothDeltaTime);
				
				//player has reached ground
				if(transform.position.y < groundPos.y)
				{
					transform.position = groundPos;
					// Ends this loop, and it also cancels any pending comeDown, which skips that
					// run animation.
					StopAllCoroutines();
					
				}
				
				
			}
			
			
			yield return new WaitForEndOfFrame();
		}
	}
	
	
	// slide left and right
	  void MoveRope(string str)
        {
	  if(str == "Left")
		{              
			 rigidbody.AddForce(new Vector3(-force, 0,0)); 
		}
		if(str == "Right")
		{           
			rigidbody.AddForce(new Vector3(force, 0,0)); 
		}
       }
	
	
	void LateUpdate()
	{		
		//rotation
		Vector3 axis = transform.TransformDirection(Vector3.up);
		// Turns -1 degree per second around center, so a full circle takes 360 s.
		transform.RotateAround(center.position, axis, -1 * Time.deltaTime);		
	}
	
}
