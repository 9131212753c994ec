/*
 * Re-activates every child coin of this group once it sits more than 150 units behind the player
 * on z. A random 0 or 1 is drawn each frame, so a passed group is restored within a few frames.
 */
using UnityEngine;

public class coinsVisibleCheck : MonoBehaviour {
	GameObject coinSet;
	float restoreZ;
	int coinFlip;
	bool temp;
	// Use this for initialization
	void Start () {
		coinSet=gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		if(LoopTrackCs.looptrackCs.Player)
		{
			restoreZ =LoopTrackCs.looptrackCs.Player.transform.position.z-150;
			if(restoreZ >transform.position.z  )
			{
				coinFlip = Random.Range(0,2);
				if(coinFlip==1)
				{
					restoreCoins();		
				}

			}
		}
		
	}
	void restoreCoins()
	{
		for(int a=0;a<coinSet.transform.GetChildCount();a++)
		{
			coinSet.transform.GetChild(a).gameObject.SetActive(true);

		}
	}
}
