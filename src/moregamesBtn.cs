/*
 * Tracks new-game names in PlayerPrefs. On start, LoadXML.newgamename is appended,
 * underscore-separated, to "newgamename" unless IndexOf finds it there or in "oldgames". IndexOf
 * is a substring search, so a name inside a longer stored name counts as present. Clicking this
 * object moves the pending list onto "oldgames" and resets "newgamename" to "newgms".
 */
using UnityEngine;

public class moregamesBtn : MonoBehaviour {
	
	//other game effects
	GameObject count;
	GUIText countext;
	GUITexture notification;
	
	
	// Use this for initialization
	void Start () 
	{
		string g = PlayerPrefs.GetString("newgamename");
		if((PlayerPrefs.GetString("oldgames").IndexOf(LoadXML.newgamename) < 0) && (g.IndexOf(LoadXML.newgamename) < 0))
		{
		  PlayerPrefs.SetString("newgamename",g + "_" + LoadXML.newgamename);
		}
		
		//my no. of new games
		count = GameObject.Find("countTxt");
	}
		
	
	void OnMouseDown()
	{
		 Debug.Log("---- moregames display -----");	 	
		 PlayerPrefs.SetString("oldgames",PlayerPrefs.GetString("oldgames") + "_" + PlayerPrefs.GetString("newgamename"));
		 PlayerPrefs.SetString("newgamename","newgms");
	}
}
