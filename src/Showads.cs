/*
 * Alternates level-complete handling: odd calls run the level-complete page actions, even calls
 * show an ad if ready, otherwise run those actions. Start must run first to set the instance.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Showads : MonoBehaviour {
public static int countforrotads;
public static Showads inst;
	// Use this for initialization
	void Start () {
		inst = this;
				countforrotads =0;
				Advertisement.Initialize ("YOUR_GAME_ID" ,false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showad(){
		countforrotads ++;
		if(countforrotads == 1)
		{
		    gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page, 1);
		}
		
		if(countforrotads == 2)
		{
			if (Advertisement.IsReady ()) {
				Advertisement.Show ();
			}else{
				gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page, 1);
			}
			// Reset keeps the counter cycling 1, 2, 0.
			countforrotads=0;
		}
	}
}
