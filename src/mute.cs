using UnityEngine;

public class mute : MonoBehaviour {

	// True while the sound is off.
	public static bool mute1;

	void OnMouseDown () {
		mute1 = !mute1;
		AudioListener.volume = mute1 ? 0 : 1;
	}
}
