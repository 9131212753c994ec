using UnityEngine;

public class MenuGUI : MonoBehaviour {

	public static int numOfKeysAvail;

	void Start () {
		numOfKeysAvail = PlayerPrefs.GetInt(GameEnums.NumberOfKeys);
	}
}
