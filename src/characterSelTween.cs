/*
 * Runs a character-selection screen. Each frame, Swipe handles one mouse press or release, and
 * this object then eases toward the slot picked by the shared static index. A press is raycast
 * against named scene objects, which can switch scenes, page the character strip, pick a slot
 * directly, or unlock and launch the current slot. A horizontal swipe steps the index instead.
 * checkCharacterLocks then sets the play/buy button texture from the stored unlock count.
 */
using UnityEngine;

public class characterSelTween : MonoBehaviour {
	
	/// <summary>
	/// Static, so it keeps its value across scene loads; Start resets it to 0 each time the screen
	/// opens.
	/// </summary>
	public static int index = 0;
	/// <summary>
	/// Update reads place[index] every frame, so this needs an entry for every index reachable by
	/// taps (0 to 6).
	/// </summary>
	public Transform[] place;
	public Material[] levels;
	public float speed;
	Texture2D playTexture;
	Texture2D buyTexture;
	Vector2 firstPressPos;
	Vector2 secondPressPos;
	Vector2 currentSwipe;
	private GUITexture[] allChildren;
	int clickCount;
	public float FadeTime = 0.5f;
	RaycastHit hit = new RaycastHit();
	Ray ray = new Ray();
	float scalingObj = 1.5f;
	public GUITexture home;
	public GUITexture bggg;
	public GameObject playOrBuy;
	float screenWidth;
	float screenHight;
	GUIText TotalCoins;
	public static characterSelTween mee;
	public GameObject nxtButton;
	public GameObject CharGroup;
	public static string charSelected = "";
	float increase = 1f;
	/// <summary>
	/// With this at 5, the Next button can advance clickCount to at most 4, so the strip stops at x
	/// = -4 * increase.
	/// </summary>
	int totallevels =5;
	// Use this for initialization
	void Start () {
		mee =this;
		index = 0;
		// This overrides any speed set in the Inspector.
		speed = 5;
		playTexture = Resources.Load("PlayButton")as Texture2D;
		buyTexture = Resources.Load("BuyButton")as Texture2D;
		playOrBuy = GameObject.Find ("playOrBuys").gameObject;
		// This is only the starting texture; the first Update replaces it through
		// checkCharacterLocks.
		playOrBuy.transform.renderer.material.mainTexture=buyTexture;
		TotalCoins=GameObject.Find("TotalCoins").guiText;
		// Integer division scales the font with screen width, e.g. 1080 / 18 = 60.
		TotalCoins.fontSize = Screen.width/18;
		TotalCoins.text= "" + PlayerPrefs.GetInt(GameEnums.Coins).ToString();
		home.pixelInset= new Rect(0,0,Screen.width/10,Screen.width/10);

	
	}

	
	// Update is called once per frame
	void Update () {

		// Swipe runs first so the move below already uses any index changed this frame.
		Swipe ();
		// Each frame covers speed*deltaTime of the remaining distance, e.g. 5/60 ≈ 8% at 60 fps,
		// giving an eased stop 0.6 below and 1 behind the slot.
		transform.position = Vector3.Lerp(transform.position,place[index].position-new Vector3(0,0.6f,1),speed*Time.deltaTime);


	}
	/// <summary>
	/// PlayerPrefs returns 0 for an unset count, so slot 0 shows play on a fresh install and every
	/// other slot shows buy.
	/// </summary>
	public void checkCharacterLocks(int checkLock)
	{
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars)>= checkLock)
		{
			playOrBuy.transform.renderer.material.mainTexture=playTexture;
		}
		else
		{
			playOrBuy.transform.renderer.material.mainTexture=buyTexture;
		}
	}
	
	public void Swipe(){
		
		if(Input.GetMouseButtonDown(0)){
			firstPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit)){
				print ("hit.transform.name"+ hit.transform.name);
				print("chars" + PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars));

				// For slot n from 1 up, the character launches if the unlock count is already at
				// least n. Otherwise it launches only if the coins cover the price: the price is
				// deducted and the count raised to n, which also unlocks every lower slot. For
				// example, slot 2 with count 1 and 30000 coins leaves 5000 coins and count 2.
				// Short of coins, nothing happens.
				if(hit.transform.name =="playOrBuys")
				{
					if(index==0)
					{
						characterSelTween.charSelected ="Player1";
						Loading.levelName ="Game";
						
						Application.LoadLevel("LoadingScene");
						
					}
					if(index==1)
					{
						if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars)>=1 || PlayerPrefs.GetInt(GameEnums.Coins)>=10000)
						{
							if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars)<1)
							{
								PlayerPrefs.SetInt(GameEnums.Coins,PlayerPrefs.GetInt(GameEnums.Coins)-10000);
								PlayerPrefs.SetInt(GameEnums.TotalUnlockedChars,1);
							}
							characterSelTween.charSelected ="Player2";
							Loading.levelName ="Game";
							
							Application.LoadLevel("LoadingScene");
						}
						else{
						}
						
					}
					if(index==2)
					{
						if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars)>=2 || PlayerPrefs.GetInt(GameEnums.Coins)>=25000)
						{
							if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars)<2)
							{
								PlayerPrefs.SetInt(GameEnums.Coins,PlayerPrefs.GetInt(GameEnums.Coins)-25000);
								
								PlayerPrefs.SetInt(GameEnums.TotalUnlockedChars,2);
							}
							characterSelTween.charSelected ="Player3";
							Loading.levelName ="Game";
							
							Application.LoadLevel("LoadingScene");
						}
						else{
						}
						
					}
					if(index==3)
					{
						if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars)>=3 || PlayerPrefs.GetInt(GameEnums.Coins)>=50000)
						{
							if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars)<3)
							{
								PlayerPrefs.SetInt(GameEnums.Coins,PlayerPrefs.GetInt(GameEnums.Coins)-50000);
								
								PlayerPrefs.SetInt(GameEnums.TotalUnlockedChars,3);
							}
							characterSelTween.charSelected ="Player4";
							Loading.levelName ="Game";
							
							Application.LoadLevel("LoadingScene");
						}
						else{
						}
					}
					if(index==4)
					{
						if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars)>=4 || PlayerPrefs.GetInt(GameEnums.Coins)>=100000)
						{
							if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars)<4)
							{
								PlayerPrefs.SetInt(GameEnums.Coins,PlayerPrefs.GetInt(GameEnums.Coins)-100000);
								
								PlayerPrefs.SetInt(GameEnums.TotalUnlockedChars,4);
							}
							characterSelTween.charSelected ="Player5";
							Loading.levelName ="Game";
							
							Application.LoadLevel("LoadingScene");
						}
						else{
						}
					}
					if(index==5)
					{
						if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars)>=5 || PlayerPrefs.GetInt(GameEnums.Coins)>=200000)
						{
							if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars)<5)
							{
								PlayerPrefs.SetInt(GameEnums.Coins,PlayerPrefs.GetInt(GameEnums.Coins)-200000);
								
								PlayerPrefs.SetInt(GameEnums.TotalUnlockedChars,5);
							}
							characterSelTween.charSelected ="Player6";
							Loading.levelName ="Game";
							
							Application.LoadLevel("LoadingScene");
						}
						else{
						}
						
					}
					
					if(index==6)
					{
						if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars)>=6 || PlayerPrefs.GetInt(GameEnums.Coins)>=300000)
						{
							if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars)<6)
							{
								PlayerPrefs.SetInt(GameEnums.Coins,PlayerPrefs.GetInt(GameEnums.Coins)-300000);
								
								PlayerPrefs.SetInt(GameEnums.TotalUnlockedChars,6);
							}
							characterSelTween.charSelected ="Player7";
							Loading.levelName ="Game";
							
							Application.LoadLevel("LoadingScene");
						}
						else{
						}
						
					}
					if(index==7)
					{
						if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars)>=7 || PlayerPrefs.GetInt(GameEnums.Coins)>=500000)
						{
							if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars)<7)
							{
								PlayerPrefs.SetInt(GameEnums.Coins,PlayerPrefs.GetInt(GameEnums.Coins)-500000);
								
								PlayerPrefs.SetInt(GameEnums.TotalUnlockedChars,7);
							}
							characterSelTween.charSelected ="Player7";
							Loading.levelName ="Game";
							
							Application.LoadLevel("LoadingScene");
						}
						else{
						}
						
					}
					
					
				}
				
				if(hit.transform.name =="home")
				{
					Application.LoadLevel("Menu");
					print ("home");
				}
				
				// On the first press with the strip at x = 0, clickCount is forced to 1. Each
				// press then moves to the absolute x = clickCount * -increase, e.g. -1, -2, -3,
				// -4.
				if(clickCount< totallevels-1&& hit.transform.name =="Nxt")
				{
					
					clickCount++;
					if( CharGroup.transform.position.x ==0)
					{
						clickCount =1;
					}
					if( CharGroup.transform.position.x !=-300)
					{
						iTween.MoveTo(CharGroup,iTween.Hash("x",clickCount*-increase,"time",0.1));
					}
					else
					{
						
					}
					
				}
				// Back at clickCount 0 the strip tweens to exactly 0. Otherwise it steps +increase
				// from its current x, which may still be mid-tween, since each tween lasts 0.1 s.
				if(clickCount> 0&& hit.transform.name =="Prev")
				{
					if( CharGroup.transform.position.x !=0)
					{
						clickCount--;
						if(clickCount<1)
						{
							iTween.MoveTo(CharGroup,iTween.Hash("x",clickCount*increase,"time",0.1));
						}
						else
						{
							iTween.MoveTo(CharGroup,iTween.Hash("x",CharGroup.transform.position.x+increase,"time",0.1));
						}
					}
					else
					{
						
					}
				}			
				
				// A tap on Ch1 to Ch7 sets index 0 to 6 directly, reaching beyond the 0 to 2 range
				// that swipes allow.
				if(hit.transform.name =="Ch1")
				{
					index = 0;
				}
				if(hit.transform.name =="Ch2")
				{
					index = 1;
				}
				if(hit.transform.name =="Ch3")
				{
					index = 2;
				}
				if(hit.transform.name =="Ch4")
				{
					index = 3;
				}
				
				if(hit.transform.name =="Ch5")
				{
					index = 4;
				}
				if(hit.transform.name =="Ch6")
				{
					index = 5;
				}
				if(hit.transform.name =="Ch7")
				{
					index = 6;
				}
				
				if(hit.transform.name =="StoreButton")
				{
					
					Application.LoadLevel("StorePage");
					
					
					
				}
				
			}
		}
		
		// A tap also produces a release. Its zero drag stays zero after Normalize, so neither
		// branch fires. Normalizing makes |y| < 0.5 mean within 30° of horizontal. For example, a
		// drag of (-300, 50) becomes about (-0.99, 0.16), a left swipe that raises index.
		if(Input.GetMouseButtonUp(0)){
			secondPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
			currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x,secondPressPos.y - firstPressPos.y);
			currentSwipe.Normalize();
			
			if(currentSwipe.x < 0 && currentSwipe.y > -0.5 && currentSwipe.y < 0.5 && index<2)
			{
				index++;
			}
			if(currentSwipe.x > 0 && currentSwipe.y > -0.5 && currentSwipe.y < 0.5 && index>0)
			{
				index--;
			}		
			
		}		
		// This runs every frame, so the button texture follows index however it changed.
		checkCharacterLocks(index);
		
	}
}
