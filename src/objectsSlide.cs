/*
 * Drags targetObj horizontally with mouse or touch swipes while this object is active, keeping its
 * x between about -4.2 and 0.6.
 */
using UnityEngine;

public class objectsSlide : MonoBehaviour {
	
	Vector2 pos1, pos2;
	float diff;
	public GameObject targetObj;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(this.transform.gameObject.activeInHierarchy)
		{
		
	      if(Input.GetMouseButtonDown(0))
		  {
		    pos1 =Input.mousePosition;			
		  }
		  
		  if(Input.GetMouseButton(0))
		  {
		     pos2 = Input.mousePosition; 
			 // diff is the press x minus the current x, so a leftward drag gives a positive diff
			 // and moves the target left through -diff/200.
			 diff = pos1.x - pos2.x;
		  }
		  
		  
		     if(targetObj.transform.position.x > -4.2f)
			 {
			   if(targetObj.transform.position.x < 0.6f)	 
			   {
		         // Each frame the target moves a fraction of the offset. Example: diff 200 gives
		         // an offset of -1, and at 60 fps the target moves about 0.033. diff is not zeroed
		         // on release, so the movement continues.
		         targetObj.transform.position = Vector3.Lerp(targetObj.transform.position,targetObj.transform.position + new Vector3(-diff/200,0,0), 2*Time.deltaTime); 
			   } 
			 } 
		  
		  	// The target is set just inside the limits (-4.199 and 0.599) so the strict range
		  	// checks above still pass on the next frame.
		  	if(targetObj.transform.position.x < -4.2f)	 
			   {
		         targetObj.transform.position = new Vector3(-4.199f,targetObj.transform.position.y,targetObj.transform.position.z); 
			   }else if(targetObj.transform.position.x > 0.6f)
                {
                  targetObj.transform.position = new Vector3(0.599f,targetObj.transform.position.y,targetObj.transform.position.z);
                } 
		  
		  
		  
		  if(Input.GetMouseButtonUp(0))
		  {
		    pos2 =Input.mousePosition; 
			diff = pos1.x - pos2.x;
		  }
		}
	}
}
