/*
 * Game-over screen logic. Once StopRun is set, OnGUI adds this run's coins to the PlayerPrefs
 * total and takes the larger of this run's distance and the stored distance as the best. Update
 * writes these numbers into three GUIText labels sized to the screen width. It also handles taps
 * on objects named replay, home and Upgrade by loading scenes. Start must find the labels first.
 */
using UnityEngine;

public class levelFail : MonoBehaviour {

	private GUITexture menuBg;
	private GUITexture audioBtn;
	private GUITexture resetBtn;
	private GUITexture homeBtn;
	private GUITexture mGamesBtn;
	private GUITexture achivements;
	private GUITexture google;
	private GUITexture noAds;
	
	private GUIText highTxt; 		
	private GUIText currentCoins;    
	private GUIText Distance;
	
	public string levelName;
	
	//my new vars
	int TotalCoins;	
	GUIText Coins;
	int TotalDistancePrev;
	int TotalDistance;
	int BestDistance;
	bool totalsSaved;
	
	
	public GUIStyle replayStyle;
	public GUIStyle menuStyle;
	public GUIStyle MgamesStyle;
	public GUIStyle LBoardsStyle;
	public GUIStyle AchivementsStyle;
	public GUIStyle patch;
	public GUIStyle TryAgainStyle;
	
	public Font _font;
	RaycastHit hit = new RaycastHit();
		Ray ray= new Ray();
	
	

	
	// Use this for initialization
	void Start () {
		PlyerMStright.gototry = false;
		
		// The named objects must exist with GUIText components; a null lookup would throw here.
		highTxt = GameObject.Find("bestTxt").guiText;
		Coins = GameObject.Find("Coins").guiText;
		Distance = GameObject.Find("distanceTxt").guiText;
					
		
		
	}
	
	void OnGUI() {

	 // OnGUI runs several times per frame, so totalsSaved makes the totals get computed and saved
	 // only once per game over.
	 if(PlyerMStright.playerStraight.StopRun && !totalsSaved)
           {
		 
		     //no. of coins
            TotalCoins = PlayerPrefs.GetInt(GameEnums.Coins)+ Gui_PlayArea.gui.Coins;
            PlayerPrefs.SetInt(GameEnums.Coins,TotalCoins);
			
			//distance
		    TotalDistancePrev = PlayerPrefs.GetInt(GameEnums.Distance);
		    TotalDistance = SmoothFollowCs.mee.distanceTraveled;
		    // Example: stored 300 and run 450 gives a best of 450; run 200 gives 300.
		    if(TotalDistance > TotalDistancePrev)
		    {
		      BestDistance = TotalDistance;		  
		    }else{
		      BestDistance = TotalDistancePrev;
		    }

            totalsSaved = true;		   
          }//end of gameover if
			
		
        }//end of action method
	
	
	// Update is called once per frame
	void Update () {	
	
	if(Input.GetMouseButtonDown(0))
	   {
	     ray =Camera.main.ScreenPointToRay(Input.mousePosition);
		   // Hits only colliders, and the action depends on the hit object's exact name.
		   if (Physics.Raycast(ray, out hit))
		        {							       
		           if(hit.transform.name == "replay")
			       {
				       // Sets a static field on Loading before switching to LoadingScene; the
				       // Upgrade branch does the same with another name.
				       Loading.levelName="Game";
				       Application.LoadLevel("LoadingScene");
			       }
			       if(hit.transform.name == "home")
			       {
					   Application.LoadLevel("Menu");				   
			       }
			
				   if(hit.transform.name == "Upgrade")
			       {  
				     Loading.levelName = "characterSelection";  
				     Application.LoadLevel("LoadingScene");
			       }
		        }	
	   }
	
	 		
		
	
	
		// Example: a 720 px wide screen gives a font size of 40.
		highTxt.fontSize=Screen.width/18;				
		Coins.fontSize = Screen.width/18;
		Distance.fontSize = Screen.width/18;
		 	
					
		// Before game over these show 0, because the fields start at their default value.
		highTxt.text = BestDistance.ToString();	
		Coins.text = TotalCoins.ToString();
		Distance.text = TotalDistance.ToString();		
	}
}
