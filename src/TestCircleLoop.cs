using UnityEngine;

/// <summary>
/// Spins its object around z.
/// </summary>
public class TestCircleLoop : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	float rotSpeed = 0.03f;
	// Update is called once per frame
	void Update () {
		
		// Turns 0.03 degrees per frame, so speed follows frame rate, e.g. 1.8 degrees per second
		// at 60 fps.
		transform.Rotate(new Vector3(0,0,rotSpeed));
		
		
	}
}
