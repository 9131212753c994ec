// Stand-in for the AutoFade script (outside code): loads the level after the fade-out; nothing is drawn.
using System.Collections;
using UnityEngine;

public class AutoFade : MonoBehaviour {
	static AutoFade fading;

	// Calls made while a fade runs are ignored.
	public static void LoadLevel (string level, float fadeOutTime, float fadeInTime, Color color) {
		if (fading) return;
		fading = new GameObject("AutoFade").AddComponent<AutoFade>();
		fading.StartCoroutine(fading.Fade(level, fadeOutTime, fadeInTime));
	}

	IEnumerator Fade (string level, float fadeOutTime, float fadeInTime) {
		yield return new WaitForSeconds(fadeOutTime);
		Application.LoadLevel(level);
		yield return new WaitForSeconds(fadeInTime);
		Destroy(gameObject);
	}
}
