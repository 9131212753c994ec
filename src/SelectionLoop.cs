using UnityEngine;

public class SelectionLoop : MonoBehaviour {

	public static SelectionLoop myScript;
	// The character chosen on the selection screen.
	public int ObjCountTemp;

	void Awake () {
		myScript = this;
		ObjCountTemp = characterSelTween.index;
	}
}
