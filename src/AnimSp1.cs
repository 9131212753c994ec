using UnityEngine;

public class AnimSp1 : MonoBehaviour {

	public static AnimSp1 anim;
	public GameObject boosterCoins;

	void Awake () {
		anim = this;
	}
}
