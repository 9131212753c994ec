using UnityEngine;

public class spinner : MonoBehaviour {
	
	public GameObject myHero;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Turns 1 degree per frame, so spin speed depends on frame rate.
		transform.Rotate(new Vector3(0,1,0));
		
		if(Input.GetKeyDown(KeyCode.LeftArrow))
		{
		 // Arrow keys place the hero at fixed local x 16 or 25.
		 myHero.transform.localPosition = new Vector3(16,0,0);
		}
		if(Input.GetKeyDown(KeyCode.RightArrow))
		{
		 myHero.transform.localPosition = new Vector3(25,0,0);
		}		
	}
}
