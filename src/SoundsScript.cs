using UnityEngine;

public class SoundsScript : MonoBehaviour {

	public static SoundsScript myScript;
	public GameObject Sounds_Menu;
	public GameObject Sounds_Button;

	public bool Is_TryAgain;
	// Use this for initialization
	void Start () {
		myScript = this;
		// Retry scenes set this flag so menu music does not restart on every retry.
		if (!Is_TryAgain) {
						Sounds_Menu.audio.Play ();
				}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
