using UnityEngine;

public class screenTransition : MonoBehaviour {
	

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// This runs every frame, so the fade request repeats for as long as this object is active.
		AutoFade.LoadLevel ("SM3DLevel-1Change", 1, 1,Color.cyan);
	}
}
