/*
 * Pushes a rigidbody sideways on each physics step. In tilt mode the push comes from the device's
 * x acceleration; the arrow keys work in either mode, and the down arrow destroys the hinge joint.
 * OnGUI toggles between tilt and button modes, and in button mode the held Left/Right buttons call
 * MoveRope. ClampObjectIntoView finds the camera's visible x range at the body's depth and holds
 * the body 1 unit inside it.
 */
using UnityEngine;

public class playerControl : MonoBehaviour {
	
	float turning;
	float force = 60;
	bool isTiltMode = true;
	float speed = 5;
    float clampBorderOffset = 1f;
	
	
	// Use this for initialization
	void Start () 
	{
		
		 
	}
	
	void FixedUpdate() 
		{	
			                   turning = Input.acceleration.x;

		
			if(isTiltMode)
			{
	            // Example: a tilt of 0.5 gives 0.5*60*2 = 60 units of force.
	            rigidbody.AddForce(new Vector3(turning * force*2, 0, 0));	
			}
				if (Input.GetKey(KeyCode.RightArrow))
				{
	                    MoveRope("Right");	
				}
				if (Input.GetKey(KeyCode.LeftArrow))
				{
	                   MoveRope("Left");	
				}
				if (Input.GetKey(KeyCode.DownArrow))
				{
	                Destroy(gameObject.hingeJoint);	
				}
		}
	
	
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
	
	
		void OnTriggerEnter(Collider other)
		{
		}	
		

 
 void OnGUI()
 {		

if (isTiltMode == true)
{
    if (GUI.Button(new Rect(0,0,100,50),"ButtonsMode"))
    {
        isTiltMode = false;
    }
}
else
{
     if (GUI.Button(new Rect(100,0,100,50),"TiltMode"))
    {
        isTiltMode = true; 
    }
 
    // RepeatButton returns true on each OnGUI call while held, and OnGUI can run several times per
    // frame. The applied force therefore depends on frame rate, not on physics steps.
    if(GUI.RepeatButton(new Rect(Screen.width-100, Screen.height-100, 100, 50), "Right"))
       {
                    MoveRope("Right");	
       }
    
       if(GUI.RepeatButton(new Rect(0, Screen.height-100, 100, 50), "Left"))
       {
                   MoveRope("Left");	
        }
     
    
	
}
 
 }
 
 
 private void ClampObjectIntoView(Rigidbody rig)
    {
        // Clamp the object if it goes past the viewable edge of the camera.
        Vector3 rigidBodyPosition = rig.position;
        // Viewport x 0 and 1 at the body's distance from the camera give the world x of the left
        // and right screen edges.
        float xMin = Camera.main.ViewportToWorldPoint(new Vector3(0f, 0f, rig.position.z - Camera.main.transform.position.z)).x;
        float xMax = Camera.main.ViewportToWorldPoint(new Vector3(1f, 0f, rig.position.z - Camera.main.transform.position.z)).x;

        if (rigidBodyPosition.x < xMin + clampBorderOffset)
        {
            // The x component of velocity becomes 0, so the body stops moving sideways at the
            // margin.
            rig.velocity = new Vector3(0,rig.position.y,rig.position.z);
            rig.position = new Vector3(xMin + clampBorderOffset, rig.position.y,rig.position.z);
        }
        else if (rigidBodyPosition.x > xMax - clampBorderOffset)
        {
            rig.velocity = new Vector3(0,rig.position.y,rig.position.z);
            rig.position = new Vector3(xMax - clampBorderOffset, rig.position.y,rig.position.z);
        }
    }
}
