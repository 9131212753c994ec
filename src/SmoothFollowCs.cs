/*
 * Runner camera: while the player's StopRun is false, it eases toward a point behind the target
 * whose height depends on SelectionLoop.myScript.ObjCountTemp, then eases again toward a height
 * set by whether the player is grounded, and shows the distance travelled. Once StopRun is true,
 * it saves the best distance to PlayerPrefs every frame, moves once to a fixed height if
 * runOnGround is set, and plays the drops effect. The static mee lets the player script switch
 * runOnGround and runOnballs.
 */
using UnityEngine;








public class SmoothFollowCs : MonoBehaviour {
	
	
	

	/// <summary>
	/// If unassigned, Update looks up the object named "AJ" each frame until it finds one.
	/// </summary>
	public Transform target; //target of camera that is player
    public float distance = 14.43f; //distnce from target
    public float height = -4.3f; //height of camera form target
  
    public float damping = 7.0f; // distance with gap from player 
  
    public bool smoothRotation = true;
    public float rotationDamping = 7.0f;//slow down speed of camera from origin view
	public GUIText _distance;
	
	public GameObject dropsEffect;
	public GameObject magnetIcon;
	private float startPoint;
	/// <summary>
	/// Makes the repositioning after a stop happen only once per camera instance.
	/// </summary>
	private bool failed;
	public int distanceTraveled;
	private GameObject gm;
	/// <summary>
	/// Static, so it keeps counting Start calls across scene loads; only the first camera uses the
	/// distance formula relative to startPoint.
	/// </summary>
	private static int firstPoint;
	public bool runOnGround;
	public bool runOnballs;
	public float smooth1 = 6.0f;
	public bool onTop;

	public static SmoothFollowCs mee = null;

	/// <summary>
	/// Clears the player's StopRun if the player already exists. The distance text scales with the
	/// screen, so 720 px gives font size 40.
	/// </summary>
	void Start()
	{
		print("this is smoothFoll");

		if(PlyerMStright.playerStraight)
			PlyerMStright.playerStraight.StopRun = false;

		mee = this;

		runOnGround = true;

		_distance.fontSize = Screen.width / 18;
		
		startPoint = transform.position.z;
		
		firstPoint++;
	}
	
	private Vector3 requiredPos;//for camera rotation height form groun
	
	/// <summary>
	/// True while the player is airborne and airHeight holds the height latched on the first
	/// airborne frame.
	/// </summary>
	private bool airHeightLatched;
	private float airHeight;
	
	Vector3 wantedPosition;
	
	private int BestDistance;
	
	void Update () 
	{


		if(!target)
		{
				target = GameObject.Find ("AJ").transform;
		}


		if( target && PlyerMStright.playerStraight )
			{
				if( !PlyerMStright.playerStraight.StopRun )
				{

				if(SelectionLoop.myScript.ObjCountTemp == 0)
				{
						 // Height by ObjCountTemp: 0 gives 7, 1 and 2 give 5.5, 3 gives 3.5 and 4
						 // gives 5. Any other value keeps last frame's wantedPosition, since it is
						 // a field.
						 wantedPosition = target.TransformPoint(0, 7f, -distance);
						
						transform.position = Vector3.Lerp (transform.position, wantedPosition, Time.deltaTime * damping);
						
					
				}
			    if(SelectionLoop.myScript.ObjCountTemp == 1)
			    {
						
						 wantedPosition = target.TransformPoint(0, 5.5f, -distance);
						
						transform.position = Vector3.Lerp (transform.position, wantedPosition, Time.deltaTime * damping);
						
						
				}
				
				if(SelectionLoop.myScript.ObjCountTemp == 2)
				{
						
						 wantedPosition = target.TransformPoint(0, 5.5f, -distance);
						
						transform.position = Vector3.Lerp (transform.position, wantedPosition, Time.deltaTime * damping);
						
				}
				
				if(SelectionLoop.myScript.ObjCountTemp == 3)
				{
						
						
						 wantedPosition = target.TransformPoint(0, 3.5f, -distance);
						
						transform.position = Vector3.Lerp (transform.position, wantedPosition, Time.deltaTime * damping);
						
						
				}
				
				if(SelectionLoop.myScript.ObjCountTemp == 4)
				{
						
						
						 wantedPosition = target.TransformPoint(0, 5f, -distance);
						
						transform.position = Vector3.Lerp (transform.position, wantedPosition, Time.deltaTime * damping);
						
						
				}
				
				
								if(PlyerMStright.playerStraight.isGround)
								{
										airHeightLatched = false;
								
								
										// On the ground the camera eases to 0.5 below its height
										// at four times the damping; in the air the height seen on
										// the first airborne frame is latched in airHeight, so
										// jumps don't pull the camera up.
										requiredPos = Vector3.Lerp(transform.position, new Vector3(transform.position.x, transform.position.y - 0.5f, wantedPosition.z - 4.5f), Time.deltaTime * damping * 4);
								}
								else
								{
										if(!airHeightLatched)
										{
									
												airHeight = transform.position.y - 0.5f;
									
												airHeightLatched = true;
										}
									requiredPos = Vector3.Lerp(transform.position, new Vector3(transform.position.x, airHeight, wantedPosition.z - 4.5f), Time.deltaTime * damping * 4);
									}
								
								// Overwrites the position from the first lerp, so each frame the
								// camera eases first toward wantedPosition and then toward 4.5
								// units in front of its z.
								transform.position = requiredPos;
		
		if(firstPoint == 1)
		{
			
			// First run: (z - startPoint)/10, e.g. startPoint 0 and z 1000 give 100; later runs:
			// z/10 - 120, e.g. z 2000 gives 80.
			distanceTraveled = Mathf.RoundToInt( (transform.position.z - startPoint)/10 );
		}
		else
		{
			distanceTraveled =  Mathf.RoundToInt( transform.position.z/10 - 120);
		}
		
		_distance.text = distanceTraveled.ToString();
	
					// Stopped every frame while running, so the effect plays only while the run is
					// stopped.
					dropsEffect.particleSystem.Stop ();
			
				}
				else
				{
					 	saveBestDistance();
						
						if(!failed)
						{

                
                            // Only calculate once
                            if (runOnGround == true)
                            {
                                // For example, z 500 becomes z 490 at height 8; x is kept.
                                transform.position = new Vector3(transform.position.x, 8, transform.position.z - 10);
                            }
							failed = true;
						}
                     if(!dropsEffect.particleSystem.isPlaying)
					{
						dropsEffect.particleSystem.Play ();
					}
				}
			}
		}
		
		/// <summary>
		/// PlayerPrefs.GetInt returns 0 for a missing key, so the first positive distance is always
		/// stored; later ones are written only when they beat it.
		/// </summary>
		void saveBestDistance()
		{

				if( distanceTraveled > PlayerPrefs.GetInt (GameEnums.Distance) )
				{
						PlayerPrefs.SetInt (GameEnums.Distance , distanceTraveled );
				}

		}
		
		  /// <summary>
		  /// Turns the camera toward the target, closing smooth1 * deltaTime of the angle each
		  /// frame, about 10 % at 60 fps with the default of 6.
		  /// </summary>
		  void SmoothLookAt ()
		  {
		        Vector3 relativePos = target.position - transform.position;
		        Quaternion rotation = Quaternion.LookRotation(relativePos, Vector3.up);
		        transform.rotation = Quaternion.Lerp(transform.rotation, rotation, smooth1 * Time.deltaTime);
		    }
}
