/*
 * Spins each coin, and while the shared magnetEnabled flag is on, pulls coins within 30 units
 * toward the player and keeps the magnet icon 7 units above the player. The player transform is
 * only fetched from SmoothFollowCs two seconds after Start, so coins are not pulled before then. A
 * coin touched by the player jumps back to its start position.
 */
using UnityEngine;
using System.Collections;

public class cointRotation : MonoBehaviour {
	public static cointRotation myScript;
	float rotVal;
	/// <summary>
	/// Static and shared by all coins; every coin's Start sets it false, including coins that start
	/// later.
	/// </summary>
	public static bool magnetEnabled;
	Transform player;
	float range;
	Vector3 oldPos;
	int magDelay;
	int magnetTimerOn=0;
	public int MagDelay;
	public AudioClip ac;
	// Use this for initialization
	void Start () {
		myScript =this;
		StartCoroutine(wait("start"));
		rotVal = Random.Range(1.2f,1.6f);
		oldPos =transform.position;
		magnetEnabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(Vector3.right*Time.deltaTime*200);
		
		if (magnetEnabled==true)
		{
			if(player) {
				SmoothFollowCs.mee.magnetIcon.transform.position =player.position+  new Vector3(0,7,0);
				range =Vector3.Distance(player.position,transform.position );
				if(range< 30)
				{
					// The pull keeps the coin at y = -2 and moves it at 200 units per second.
					transform.position = Vector3.MoveTowards(transform.position,new Vector3(player.position.x,-2,player.position.z),Time.deltaTime*200);
				}
			}
			// magnetTimerOn keeps each coin from starting more than one timer; every coin runs its
			// own 15-second timer, and the first to finish turns the magnet off for all.
			if(magnetTimerOn==0)
			{
				magnetTimerOn =1;
				MagDelay=15;
				StartCoroutine(magnetDelay());
			}
			
		}
		
	}
	IEnumerator magnetDelay()
	{
		yield return new WaitForSeconds(0);
		
		yield return new WaitForSeconds(MagDelay);
		magnetEnabled = false;
		magnetTimerOn =0;
		SmoothFollowCs.mee.magnetIcon.transform.position =new Vector3(0,0,0);
		magDelay =0;
		
	}
	/// <summary>
	/// Turns the magnet off at once, with the same steps the timer performs when it finishes.
	/// </summary>
	public void MangetDel()
	{
		magnetEnabled = false;
		magnetTimerOn =0;
		SmoothFollowCs.mee.magnetIcon.transform.position =new Vector3(0,0,0);
		magDelay =0;
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player")
		{
			transform.position =oldPos;
		}
		else
		{
		}
	}
	
	/// <summary>
	/// The argument picks the action taken after the two-second wait; this class only passes
	/// "start".
	/// </summary>
	IEnumerator wait(string str)
	{
		yield return new WaitForSeconds(2);
		if(str == "start")
		{
			player =SmoothFollowCs.mee.target.transform;
		}
		if(str == "resetPos")
		{
			print ("restor coin Pos");
			transform.position=oldPos;
		}
		if(str == "magnetDelay")
		{
			print ("magnetDisable");
		}
		
	}
}
