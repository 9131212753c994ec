/*
 * Pause menu. Start finds the GUITexture buttons by name and places them as fractions of the
 * screen size. Each mouse press in Update goes to MovementControl, which tests it against their
 * screen rectangles. Close hides the menu, restores time scale 1, and clears the pause and save-me
 * flags. The more-games button moves pending names into "oldgames", and home restores time and
 * loads Menu; close and home both clear mute.mute1.
 */
using UnityEngine;

public class pauseScreen : MonoBehaviour 
{
	private GUITexture menuBg;
	private GUITexture audioBtn;
	private GUITexture resetBtn;
	private GUITexture homeBtn;
	private GUITexture mGamesBtn;
	
	private GUITexture closeBtn;
	private GUITexture title;
	
	
	public string levelName;
	
	public Color selectedOverColor;
	
	
	
	// Use this for initialization
	void Start () 
	{
		levelName = Application.loadedLevelName;
		
		//main menu elements
		audioBtn = GameObject.Find("mute").guiTexture;	
		// Buttons are squares, with both sides set to Screen.width/12. Example: on a 720 px wide
		// screen they are 60 px, and this one sits at x 450.
		audioBtn.pixelInset = new Rect(Screen.width/1.6f,Screen.height/2.8f ,Screen.width/12,Screen.width/12);
		
		homeBtn = GameObject.Find("home").guiTexture;
		homeBtn.pixelInset = new Rect(Screen.width/9.9f,Screen.height/2.8f ,Screen.width/12,Screen.width/12);
		
		
		
		mGamesBtn = GameObject.Find("Tgame").guiTexture;
		mGamesBtn.pixelInset = new Rect(Screen.width/2.5f,Screen.height/2.8f ,Screen.width/12,Screen.width/12);
		
		
		closeBtn = GameObject.Find("closebutton").guiTexture;
		closeBtn.pixelInset=new Rect(Screen.width/1.5f,Screen.height/1.9f,Screen.width/15,Screen.width/15);
		
		
		title = GameObject.Find("pausetitle").guiTexture;
		// The x position is derived from Screen.height, not Screen.width.
		title.pixelInset= new Rect(Screen.height/7f,Screen.height/4f,Screen.width/3, Screen.width/10.8f);
		
	}
		
	// Update is called once per frame
	void Update () {
		
		    if(Input.GetMouseButtonDown(0))
		    {
                MovementControl(Input.mousePosition);  
		    }
	}
	
	void MovementControl(Vector2 position) {
			// GetScreenRect and mousePosition both use bottom-left pixel coordinates, so they
			// compare directly. Each test below runs on its own, so overlapping rectangles could
			// trigger more than one action.
			if(closeBtn.GetScreenRect().Contains(position))
			{
				// Deactivating this object also stops its Update, so no further presses are
				// handled until it is reactivated.
				gameObject.SetActive(false);
				Time.timeScale = 1;
				Gui_PlayArea.gamePause = false;
				Gui_PlayArea.Is_SaveMePopShow = false;
				if(mute.mute1 == true)
		        {
		         mute.mute1 = false;
		        }
			}
			
			if(mGamesBtn.GetScreenRect().Contains(position))
			{
			  Debug.Log("moregames button from pause");
			  PlayerPrefs.SetString("oldgames",PlayerPrefs.GetString("oldgames") + "_" + PlayerPrefs.GetString("newgamename"));
		      PlayerPrefs.SetString("newgamename","newgms"); 
			  
			}
			
			if(homeBtn.GetScreenRect().Contains(position))
			{
				Time.timeScale = 1;
				Gui_PlayArea.gamePause = false;
				Application.LoadLevel("Menu");				
				if(mute.mute1 == true)
		        {
		         mute.mute1 = false;
		        }				
			}		
	
	}
	
	
}
