/*
 * Drives a three-lane runner character: arrow keys or mouse/touch swipes change a lane index, jump
 * or roll, and Update eases the character's x toward that lane, raycasts down for "Ground" and
 * sets the forward velocity every frame. Trigger and collision handlers react to tags or object
 * names: they add coins or saved keys, start timed boosters, kill the run, save checkpoints and
 * switch camera flags on SmoothFollowCs.mee. Fall sets StopRun, which makes Update skip all input
 * and movement until Restart2 returns the body to the last saved startPoint. Action bools on the
 * Animator are set by each move and cleared later by the comeDown and SlideDown coroutines.
 */
using UnityEngine;
using System.Collections;


public class PlyerMStright : MonoBehaviour

{
		public GameObject Coineffect;
		public GameObject KeyEffect;
		public GameObject SlideEffect;
		
		private int tapDistance;
		public AudioClip fallClip;
 		/// <summary>
 		/// Found by name "CoinSound" in Start; coin pickups play on its AudioSource rather than on
 		/// this object's own audio source.
 		/// </summary>
 		private GameObject coinClip;
		public AudioClip jumpClip;
		public AudioClip runClip;
		public AudioClip slideClip;
		public AudioClip loopcoinClip;
		public AudioClip magnetClip;
		public AudioClip KeyClip;
		public AudioClip HurtObstcleClip;
		public AudioClip SideJump;
		/// <summary>
		/// Static flag read by delayforTryAgain; the TryAgain scene is only loaded when it is true
		/// after the wait.
		/// </summary>
		public static bool gototry;
		public GameObject TourchLight;
		
		private bool collideStartPoint;
		public static int BoosterTime;
		public static int BoosterTimeValue;
		public bool Is_2XBooster;
		/// <summary>
		/// Set by a "3SecBooster" trigger and cleared 5 s later by BoosterTimeUp; while true,
		/// Update freezes height and uses speed 150, Jump is refused, and Obstacle and
		/// SlideObstacle triggers are ignored.
		/// </summary>
		public bool Is_3SecBooster;
		public GameObject CoinsBar;
		private GameObject CoinsBar1;
		public GameObject RunBar;
		private GameObject RunBar1;
		public GameObject Effect_Booster;
		/// <summary>
		/// Copy of Effect_Booster spawned on each speed-booster pickup; Update moves it onto the
		/// player every frame while the booster lasts, so it must exist whenever Is_3SecBooster is
		/// true.
		/// </summary>
		private GameObject Effect_Booster1;
		
		private AnimationManager animationManager;

		public Animator anim;

		public Transform center;

		private float force = 1000;
		public float speed = 1;

		/// <summary>
		/// Assigned this in Start, as is playerStraight; SmoothFollowCs reaches the player through
		/// playerStraight.
		/// </summary>
		public static PlyerMStright myScript = null;

		public static PlyerMStright playerStraight;
		private Vector3 axis = Vector3.up;

		private int turnRight;
		private int turnLeft;

		public float rotationSpeed = 10;

		public GameObject L;
		public GameObject R;

		//0 reperesents Left , 1 Represent Center and 2 Represents Right
		private int currentIndex = 1;

		public float PlayerVelocity = 90;

		/// <summary>
		/// Set by Fall; cleared by Start, Restart2 and SmoothFollowCs.Start. While true, Update
		/// does nothing.
		/// </summary>
		public bool StopRun;

		/// <summary>
		/// Recomputed every frame by the downward raycast; read by Jump, the turns, Roll and the
		/// camera script.
		/// </summary>
		public bool isGround;

		/// <summary>
		/// Lane targets at x -4.5, 0 and 4.5, built in Start from the player's starting y and z;
		/// Update uses only their x.
		/// </summary>
		private Vector3[] positionArray;

		private Ray ray;

		private LoopTrackCs lt;
		private bool feltDown;
		private float minimumDrag = 20;
		public ParticleEmitter waterPartcls;
		private float dragX;
		private float dragY;
		private float absDragX;
		private float absDragY;
		/// <summary>
		/// Allows one action per press: set true on press and on release, set false once a swipe
		/// fires, so a long drag does not repeat the move.
		/// </summary>
		private bool canPlayerMove;
		private Vector3 fallPos;
		private bool isRestarted;

		public static bool runningfirst;
		private bool activeInput;



		private float spee = 1;
		private bool moveIt = true;
		private Vector2 currentPos;
		public GameObject myplayer;
		private bool InAir;
		private float maxJumpHeight = 10.0f;
		private float jumpSpeed = 7.0f;
		private float fallSpeed = 12;

		private float groundHeight;
				
		private Vector3 groundPos;

		/// <summary>
		/// True for 0.2 s after a "loopsoundd" trigger; while set, coin pickups play no sound.
		/// </summary>
		private bool playlooptrack;

		public bool inputJump;

		public float playerY;

		/// <summary>
		/// Speed before a flight booster, put back by removeBooster; tempBoosterSpeed holds the
		/// same value.
		/// </summary>
		private float currentPlayerSpeed;

		/// <summary>
		/// Started from Update when the body drops below y -4; after 0.1 s it plays the fall clip,
		/// stops the water emitter and calls Fall.
		/// </summary>
		IEnumerator FallDown()
		{

		
				yield return new WaitForSeconds(0.1f);

				audio.clip = fallClip;

				audio.Play();	

				waterPartcls.emit = false;
				Fall ();
								
		}
		
		private float tempBoosterSpeed;

		/// <summary>
		/// Static; true for the 10 s of a flight booster. It blocks Jump, Roll and death by Box005
		/// or Obstacle, and stops Update from resetting the speed to 78.
		/// </summary>
		public static bool boosterEnabled;

		/// <summary>
		/// This transform's position at the last startPoint trigger; Restart2 respawns 3 units
		/// above it.
		/// </summary>
		Vector3 playerRestore;

		Vector3 playerRestore2;

		private int restoreIndex;

		private void Start ()
		{
				myScript = this;

				StopRun = false;

				// Lanes take myplayer's current y and z, so the player must already stand at its
				// starting spot when Start runs.
				positionArray = new Vector3[3] {new Vector3 (-4.5f, myplayer.transform.position.y, myplayer.transform.position.z), new Vector3 (0, myplayer.transform.position.y, myplayer.transform.position.z), new Vector3 (4.5f, myplayer.transform.position.y, myplayer.transform.position.z)};

				coinClip = GameObject.Find ("CoinSound").gameObject;

				coinClip.audio.volume = 0.75f;

				playerStraight = this;

				tapDistance = Screen.width / 20;

				// For example, a screen 900 px wide gives a swipe threshold of 30 px.
				minimumDrag = Screen.width / 30;

				// Needs LoopTrackCs.looptrackCs to be set before this Start runs.
				waterPartcls = LoopTrackCs.looptrackCs.waterDrops;

				feltDown = false;
				
				BoosterTime = 3000;
				
				Is_3SecBooster = false;
				
		}


		private float currentCoinsYPos;

		private void Update ()
		{

				if (!StopRun) {

						if (Input.GetKeyDown (KeyCode.RightArrow)) {
								RightTurn ();
						}

						if (Input.GetKeyDown (KeyCode.LeftArrow)) {
								LeftTurn ();
						}

						if (Input.GetKeyDown (KeyCode.UpArrow) && isGround) {
								Jump ();
						}

						if (Input.GetKeyDown (KeyCode.DownArrow)) {
								Roll ();
						}

						if (moveIt) {
								// The factor 5 * deltaTime closes a fixed share of the gap each
								// frame: at 60 fps about 8 %, so going from lane 0 to 4.5 moves
								// roughly 0.375 on the first frame. moveIt starts true and is not
								// changed in this class.
								myplayer.transform.position = Vector3.Lerp (myplayer.transform.position, new Vector3 (positionArray [currentIndex].x, myplayer.transform.position.y, myplayer.transform.position.z), 5 * Time.deltaTime);
						}

						if (Input.GetMouseButtonDown (0)) {
								canPlayerMove = true;
								currentPos = Input.mousePosition;
						}

						if (Input.GetMouseButton (0)) {

								// Drag is measured from the press point; the larger axis decides
								// between a turn and a jump or roll, and it must pass minimumDrag.
								// For example, (-40, 10) with a threshold of 30 gives LeftTurn.
								dragX = Input.mousePosition.x - currentPos.x;
								dragY = Input.mousePosition.y - currentPos.y;
								if (dragX < 0) {
										absDragX = -1 * dragX;
								} else {
										absDragX = dragX;
								}
								if (dragY < 0) {
										absDragY = -1 * dragY;
								} else {
										absDragY = dragY;
								}

								if (canPlayerMove) {

										if (absDragX > absDragY) {
												if (absDragX > minimumDrag) {
														if (dragX < 0) {
																LeftTurn ();
																canPlayerMove = false;
														} else {
																canPlayerMove = false;
																RightTurn ();
														}

												}
										} else {
												if (absDragY > minimumDrag) {
														if (dragY < 0) {
																Roll ();
																canPlayerMove = false;
														} else {
																Jump ();
																canPlayerMove = false;
														}

												}
										}
								}
						}

						if (Input.GetMouseButtonUp (0)) {
								canPlayerMove = true;
						}
	
						// Cleared first, so the player counts as grounded only when the 4-unit ray
						// from myplayer hits a collider tagged "Ground".
						isGround = false;

						RaycastHit hit;

						if (Physics.Raycast (myplayer.transform.position, -transform.up, out hit, 4.0f)) {


								Debug.DrawRay (myplayer.transform.position, -transform.up, Color.red);		
					
								if (hit.collider.tag == "Ground") {


										{
												isGround = true;
										}

								} else {


										isGround = false;


								}
						}


		if(!isGround )
		{
				

				// Below y -4 while not grounded: water drops are placed 2 units under the player,
				// gravity is turned off and the body is lifted to y 40, which keeps this branch
				// from firing on later frames.
				if(transform.position.y < -4.0f)
				{
						StartCoroutine(FallDown());
						fallPos = myplayer.transform.position - new Vector3(0,2,0);
						waterPartcls.transform.position = fallPos;
						waterPartcls.emit = true;
						feltDown = true;
						transform.rigidbody.useGravity = false;
						transform.position = new Vector3(transform.position.x,40,transform.position.z);


				}
		}
					
						// Sideways velocity is zeroed and vertical velocity kept; lane changes
						// come only from the transform lerp above.
						rigidbody.velocity = new Vector3 (0, rigidbody.velocity.y, PlayerVelocity);
						// Speed is set again every frame, 150 during the speed booster with height
						// frozen and 78 otherwise, except during the flight booster, which keeps
						// its own speed until removeBooster.
						if(Is_3SecBooster)
			{

			gameObject.rigidbody.constraints = RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionX;
			Effect_Booster1.gameObject.transform.position = gameObject.transform.position;
			PlayerVelocity = 150;
			}
			else if(!Is_3SecBooster)
			{
			// X position stays frozen in both branches; this limits only physics, since the lerp
			// sets the transform directly.
			gameObject.rigidbody.constraints = RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezePositionX;
			if(!boosterEnabled)
				PlayerVelocity = 78;
			}
				}
		}


		/// <summary>
		/// Plays the sound and gives a small hop (when grounded or at y 10 or lower) even in the
		/// right lane, where the index stays clamped at 2. The turn flag is cleared 0.2 s later by
		/// comeDown.
		/// </summary>
		private void RightTurn ()
		{

		audio.PlayOneShot (SideJump);
				if (isGround || transform.position.y <= 10) {
						rigidbody.AddForce (Vector3.up * 15000);				
				}

				currentIndex = currentIndex + 1;
		
				if (currentIndex <= 0)
						currentIndex = 0;
		
				if (currentIndex >= 2)
						currentIndex = 2;

				anim.SetBool ("RightTurn", true);

				StartCoroutine (comeDown (0.2f));
		}
		
		/// <summary>
		/// Mirror of RightTurn, with the index held at 0 or higher.
		/// </summary>
		private void LeftTurn ()
		{
				audio.PlayOneShot (SideJump);
				if (isGround || transform.position.y <= 10) {
						rigidbody.AddForce (Vector3.up * 15000);				
				}

				currentIndex = currentIndex - 1;
		
				if (currentIndex <= 0)
						currentIndex = 0;
		
				if (currentIndex >= 2)
						currentIndex = 2;

				anim.SetBool ("LeftTurn", true);

				StartCoroutine (comeDown (0.2f));
		}

		/// <summary>
		/// Swipes call this without a ground check, so the isGround test here is what prevents
		/// jumping in mid-air.
		/// </summary>
		private void Jump ()
		{
				if (isGround && !Is_3SecBooster && !boosterEnabled) {
						audio.PlayOneShot (jumpClip);
						rigidbody.AddForce (Vector3.up * 25000);
						if (!StopRun) {
								anim.SetBool ("Jump", true);

								
						}
						StartCoroutine (comeDown (0.6f));
				}
		}
		/// <summary>
		/// In the air it only pushes the body down hard, with no animation; on the ground it sets
		/// Roll for 0.8 s, the window in which SlideObstacle triggers do not kill.
		/// </summary>
		private void Roll ()
		{
				if (!boosterEnabled) {
						audio.PlayOneShot (slideClip);
						if (!isGround) {
								rigidbody.AddForce (Vector3.down * 30000);
						} else {
								anim.SetBool ("Roll", true);

								StartCoroutine (SlideDown (0.8f));
				

						}
				}
		}


		/// <summary>
		/// StopRun is set first, so the block below always runs; Dead is then kept, because
		/// comeDown skips clearing while StopRun is true.
		/// </summary>
		public void Fall ()
		{
				StopRun = true;
				rigidbody.AddForce (0, 0, -40000);

		
				if (StopRun) {
						anim.SetBool ("Dead", true);
						anim.SetBool ("Jump", false);
						anim.SetBool ("LeftTurn", false);
						anim.SetBool ("RightTurn", false);
						anim.SetBool ("Roll", false);
						rigidbody.velocity = new Vector3 (0, 0, 0);
				}
		}
		
		IEnumerator delayforTryAgain ()
		{
				yield return new WaitForSeconds (7f);
				if (gototry) {
						Application.LoadLevel ("TryAgain");
				}
		}

		IEnumerator revertAll()
		{		
				yield return new WaitForSeconds(5);

				isRestarted = false;
		}
	
		/// <summary>
		/// Toggles myplayer's visibility nTimes times and always ends visible; for example, (3,
		/// 0.1, 0.1) lasts 0.6 s.
		/// </summary>
		IEnumerator Blink(int nTimes, float timeOn, float timeOff)
    	{
        while(nTimes > 0)
		        {
		            myplayer.SetActive(true);
		            yield return new WaitForSeconds(timeOn);
		            myplayer.SetActive(false);
		            yield return new WaitForSeconds(timeOff);
		            nTimes--;
		        }
		
				myplayer.SetActive(true);
    	}

		IEnumerator SlideDown (float time)
		{
				yield return new WaitForSeconds (time);
				anim.SetBool ("Roll", false);	
		}

		

		/// <summary>
		/// Clears the jump, turn and Dead flags after the delay unless the run has stopped, so Dead
		/// set by Fall is kept; Roll is left to SlideDown.
		/// </summary>
		IEnumerator comeDown (float delay)
		{

				yield return new WaitForSeconds (delay);			
	
				if (!StopRun) {
						anim.SetBool ("Jump", false);
						anim.SetBool ("LeftTurn", false);	
						anim.SetBool ("RightTurn", false);
						anim.SetBool ("Dead", false);
				}
				


		}
	
		IEnumerator stoploopsound()
		{
			
				
			
				yield return new WaitForSeconds(0.2f);
				

	
				playlooptrack = false;
		}

		/// <summary>
		/// Every tag is tested in turn, with no else between the tests, so each check below runs on
		/// every trigger entry.
		/// </summary>
		void OnTriggerEnter (Collider other)
		{
				
				if(other.tag == "loopsoundd")
				{
						
						
						playlooptrack = true;
						
						audio.clip = loopcoinClip;

						audio.Play();
						
							StartCoroutine("stoploopsound");

				}

				// Checking activeInHierarchy and then deactivating the key stops it being counted
				// twice. The new count is written to PlayerPrefs and read back into
				// MenuGUI.numOfKeysAvail.
				if (other.tag == "playerKeys" && other.gameObject.activeInHierarchy) {
						audio.PlayOneShot (KeyClip);
						other.gameObject.SetActive (false);
						PlayerPrefs.SetInt (GameEnums.NumberOfKeys, MenuGUI.numOfKeysAvail + 1);
						MenuGUI.numOfKeysAvail = PlayerPrefs.GetInt (GameEnums.NumberOfKeys);
				}
				
				if (other.tag == "Coin") {

						print ("Coin Collected");

						if (!playlooptrack) {
								// The coin source is not restarted while it is playing, so quick
								// pickups do not cut the sound off.
								if (!coinClip.audio.isPlaying) {
				
										coinClip.audio.Play ();
								}

								
								
				
								
						}
						
						other.gameObject.SetActive(false);
						
						if (!Is_2XBooster) {
								Gui_PlayArea.gui.Coins++;
						}
				
						if (Is_2XBooster) {
								Gui_PlayArea.gui.Coins = Gui_PlayArea.gui.Coins + 2;
						}
				}
				
				if(other.gameObject.tag == "2XCoinTrigger")
				{
					print("2X BOOSTER ACTIVATED");
					audio.PlayOneShot(magnetClip);
					Is_2XBooster = true;
					CoinsBar1 = Instantiate(CoinsBar, Vector3.zero, Quaternion.identity) as GameObject;
					Destroy(other.gameObject);
				}
				
				if(other.gameObject.tag == "3SecBooster")
				{
					Is_3SecBooster = true;
					RunBar1 = Instantiate(RunBar, Vector3.zero, Quaternion.identity) as GameObject;
					audio.PlayOneShot(magnetClip);
					Effect_Booster.gameObject.SetActive(true);
					// The template is enabled before it is copied, so the spawned copy starts
					// active.
					Effect_Booster1 = Instantiate(Effect_Booster, gameObject.transform.position, Quaternion.identity) as GameObject;
					StartCoroutine("BoosterTimeUp");
					Destroy(other.gameObject);
					print("3SecBooster ACTIVATED");
				}


		// The hurt sound still plays during a flight booster, but Fall is skipped; during the
		// speed booster the whole branch is skipped.
		if (other.tag == "Obstacle" && !Is_3SecBooster) {

			audio.PlayOneShot (HurtObstcleClip);
			
			if(!boosterEnabled)
			{
			Fall();
			}
			
										
				}
		
		// The flight booster lifts the body to y 20 with gravity off and adds 50 to the speed, for
		// example 78 to 128, which Update keeps because boosterEnabled is set. removeBooster
		// undoes this after 10 s.
		if(other.tag == "Booster")
		{
			
			
			tempBoosterSpeed = PlayerVelocity;
			
			boosterEnabled = true;
			
			LoopTrackCs.looptrackCs.booster.SetActive(true);
			
			
			rigidbody.useGravity = false;
			
			transform.position = new Vector3(transform.position.x,20,transform.position.z);
			
			rigidbody.velocity = Vector3.zero;
			
			SmoothFollowCs.mee.runOnGround = false;
			
			currentPlayerSpeed = PlayerVelocity;
			
			PlayerVelocity = PlayerVelocity + 50;
			     
			StartCoroutine(removeBooster());
			     
			anim.SetBool("Fly",true);
			
		
			AnimSp1.anim.boosterCoins.gameObject.transform.position =  new Vector3(0,20,LoopTrackCs.looptrackCs.booster.transform.position.z);
		}
		
		if(other.tag == "TourchLight")
		{
			print("Player Colleded With Tourch!!!");
			TourchLight.gameObject.SetActive(true);
		}	
		
		if(other.tag == "TourchLightOff")
		{
			print("Player Colleded With TourchOff!!!");
			TourchLight.gameObject.SetActive(false);
		}

		if(other.tag == "Magnet")
		{
			audio.PlayOneShot(magnetClip);
			other.gameObject.SetActive(false);
			cointRotation.magnetEnabled = true;
			print ("This is Magnet!!!!");	
		}

		// Matched by object name, not tag; after 1.5 s the camera returns to ground mode.
		if(other.gameObject.name == ("camNormalTrigger") )
		{
				
			StartCoroutine(getCameraDown());
		}
		
		if(other.tag == "Ramp")
		{
			
			
			SmoothFollowCs.mee.runOnGround = false;
			
			playerY = myplayer.transform.position.y;
		}
		
		// Kills unless the Roll flag is still set from a ground roll; the flight booster gives no
		// protection here.
		if(other.tag == "SlideObstacle" && !Is_3SecBooster )
		{
			if(!anim.GetBool("Roll"))
			{
				Fall();
				print("dsfgasdfasdfasdfasdfasdf");
			}
		}
		
		// Checkpoint: saves the body position and the lane for Restart2; playerRestore2 ends up
		// holding the trigger's position and is only printed.
		if(other.tag == "startPoint")
		{
			collideStartPoint = true;
			
			playerRestore = transform.position;
			
			playerRestore2 = myplayer.transform.position;
			
			playerRestore2 = other.gameObject.transform.position;
			
			restoreIndex = currentIndex;
			
			
			print(playerRestore2+"player Start SavePoint");
		}
		
	}
	
	
	/// <summary>
	/// Respawns 3 units above the checkpoint with gravity back on and every action bool cleared;
	/// restoring currentIndex lets Update's lerp carry the player back to the saved lane.
	/// </summary>
	public void Restart2()
	{
		
		isRestarted = true;
		
		StopRun = false;
		
		transform.rigidbody.useGravity = true;
		
		StartCoroutine(comeDown(0.1f));
		
		transform.position =  new Vector3(playerRestore.x, playerRestore.y +3 , playerRestore.z);

	
		collideStartPoint = false;

		currentIndex = restoreIndex;
		
		anim.SetBool ("Jump", false);
		anim.SetBool ("LeftTurn", false);
		anim.SetBool ("RightTurn", false);
		anim.SetBool ("Roll", false);
		anim.SetBool ("Idle", false);
		anim.SetBool ("Dead", false);
	}
	
	private void MoveCoins()
	{
		// Lifts every "CoinsSet" object by 10; currentCoinsYPos keeps the y of the last set
		// visited before its move.
		foreach(GameObject coinSet in GameObject.FindGameObjectsWithTag("CoinsSet"))
		{
			currentCoinsYPos = coinSet.transform.position.y;
			coinSet.transform.position = coinSet.transform.position + new Vector3(0,10.0f,0);
		}
	}

	void OnCollisionEnter (Collision collision)
		{
				
				
				// Objects here are matched by name. Box005 kills the run unless the flight booster
				// is on; the road and ramp names only set the camera's ground and ball flags.
				if(collision.gameObject.name == "Box005")
				{
							if(!boosterEnabled)
							{
								audio.clip = fallClip;
								audio.Play();	
								Fall();
							}
				}
				
				if(collision.gameObject.name == "waterroad" || collision.gameObject.name == "waterroad_small" || collision.gameObject.name == "waterroad_wood" || collision.gameObject.name == "waterroad4" )
				{
						SmoothFollowCs.mee.runOnGround = true;
						SmoothFollowCs.mee.runOnballs = false;
						
				}
				
				if(collision.gameObject.name == "ramp")
				{
						SmoothFollowCs.mee.runOnGround = false;
						SmoothFollowCs.mee.runOnballs = false;
						
						playerY = myplayer.transform.position.y;
						
				}
				if(collision.gameObject.name == "ramp2")
				{
						SmoothFollowCs.mee.runOnGround = false;
						SmoothFollowCs.mee.runOnballs = true;
						
						playerY = myplayer.transform.position.y;
				}
		}
		
		IEnumerator getCameraDown()
		{
				yield return new WaitForSeconds(1.5f);
				SmoothFollowCs.mee.runOnGround = true;
		}
		
		/// <summary>
		/// Both speed fields hold the speed saved at pickup, so PlayerVelocity ends at that value;
		/// the next Update sets 78 again unless the speed booster is on. The camera returns to
		/// ground mode 1 s later.
		/// </summary>
		IEnumerator removeBooster()
		{
				yield return new WaitForSeconds(10);
			
				PlayerVelocity = tempBoosterSpeed;
			
				boosterEnabled = false;
			
				rigidbody.useGravity = true;
				
				anim.SetBool("Fly",false);
				
				PlayerVelocity = currentPlayerSpeed;
				StartCoroutine(changeCamAngle("cam1"));	
		}
		
		/// <summary>
		/// "cam1" turns ground mode on and "cam2" turns it off; any other string does nothing.
		/// </summary>
		IEnumerator changeCamAngle(string str)
		{
				yield return new WaitForSeconds(1);
				if(str == "cam1")
				{
						SmoothFollowCs.mee.runOnGround = true;
				}
				else if(str == "cam2")
				{
						SmoothFollowCs.mee.runOnGround = false;
				}
		}
		
		
		
		
		
		
		
		
			private void RestoreCoins()
	{
		foreach(GameObject coinSet in GameObject.FindGameObjectsWithTag("CoinsSet"))
		{
			 // Subtracting a negative offset raises each set: y 10 becomes 12.5.
			 coinSet.transform.position = coinSet.transform.position - new Vector3(0,-2.5f,0);
		}
	}
	
	/// <summary>
	/// Ends the speed booster after 5 s: it clears the flag, hides the template and destroys the
	/// spawned copy.
	/// </summary>
	IEnumerator BoosterTimeUp()
	{
		yield return new WaitForSeconds(5.0f);
		Is_3SecBooster = false;
		Effect_Booster.gameObject.SetActive(false);
		Destroy(Effect_Booster1);
		print("3SecBooster DEACTIVATED");
		
	}
}
