using UnityEngine;

public class Gui_PlayArea : MonoBehaviour {

	public static Gui_PlayArea gui;
	public static bool gamePause;
	public static bool Is_SaveMePopShow;
	// Coins of this run; levelFail adds them to the stored coins.
	public int Coins;

	void Awake () {
		gui = this;
	}
}
