using UnityEngine;
using UnityEngine.UI;

public class CanControlScript : MonoBehaviour
{

public GameObject record_scene_camera;


    public GameObject main_camera;					//The main camera of the Scene

	public GameObject waterFall;				    	//A variable which holds the waterFall gameObject
    public static bool isdrowned = false;			//A variable which ensures whethet the player has fallen from the scene

	private bool levelClear = false;				//A bool variable to trigger the player levelclear call work
	private bool Object_fallen = false;				//A bool variable to ensure whether the firetruck has any object to carry or not

	public Texture MoneyTex;						//The reward texture
	public GUISkin skin;							//The GUI skin used by this script

	public int count_inc = 0;						//A number used to increment the currency of the player when the level is completed

	public AudioClip CarCrash;                      //The audio clip played when the vehicle collides with some other object in the scene
	public AudioClip blastSFX;						//The Firebomb being set alight

    public int Crashes = 0;                         //The number of crashes that the player has made

	public GameObject firePlace;					//The place where the the level designer has placed the hydrant which is a firsite
	public GameObject blastEff;						//The particle effects which when given aduio leads to actual blast effects

    public GameObject alarm;						//Alarm gameObject which is placed in the scene
	public static int PlayerScore = 0;				//A variable which keeps track of the Particular players score in the coins

    private int load_objects;						//A variable which updates the number of objects to carry which initally is 0

	public GameObject MainCam;          			//A game object variable which holds the main camera
	public GameObject PessengerCam;     			//A camera variable for the passenger loading and unloading camera
	public GameObject PessengerOutCam;  			//A camera variable for the passenger loading and unloading camera which is targeted much 
													//far and wide

	public Texture GamePauseTex;					//A variable which holds the game pause title texture
	public Texture LevelClearTex;					//A variable which holds the level clear title texture
	public Texture GameOverTex;						//A variable which holds the game over title texture


	public WheelCollider FL;						//A wheel collider variable for the front left wheel collider
	public WheelCollider FR;						//A wheel collider variable for the front right wheel collider
	public WheelCollider RL;						//A wheel collider variable for the rear left wheel collider
	public WheelCollider RR;						//A wheel collider variable for the rear right wheel collider

	public GameObject BusStop1;						//A gameObject for the bus stop which airlifts the passengers from the level
	public GameObject Nav1;							//A GameObject for the navigation image which ultimately shows the path to the firbomb location
	
	public UnityEngine.UI.Text SpeedText;			//A text variable which holds the _text which needes to be displayed as speed

	public UnityEngine.UI.Text Crashtxt;			//A text variable which holds the _text which needs to be displayed as crash text
	public UnityEngine.UI.Text Timertxt;			//A text variable which holds the _text which needs to be displayed as the remaining time
	
	private int mins;								//A variable holding the minutes of the goal timer
	private int secs;								//A variable holding the seconds of the goal timer
	private int frac;								//A variable holding the fractional part of the goal timer
	
	public float GoalTimer = 0;						//A variable which holds the remaining seconds of the level
	
	public Transform FL_Transform;					//A transform variable which stores the reference to the transform component of the Wheel collider FL
	public Transform FR_Transform;					//A transform variable which stores the reference to the transform component of the wheel collider FR
	public Transform RL_Transform;					//A transform variable which stores the reference to the transform component of the wheel collider RL
	public Transform RR_Transform;					//A transform variable which stores the reference to the transform component of the wheel collider RR
	public Transform RL1_Transform;					//A transform variable which stores the reference to the transform component of the wheel collider RL1
	public Transform RR1_Transform;					//A transform variable which stores the reference to the transform component of the wheel collider RR1
	
	public float steerAngle = 0;					//A variable which holds the angle in which the vehicle needs to be turned
	public float SteerMaxAngle = 500f;              //Max angle higher than this will result in no further rotation of the steering wheel
	
	public GameObject FireEffect;					//A variable which ensures the holding of the fireb effect's game object
	public GameObject bombb;						//A variable which ensures the holding of the bomb's gameobject
	private GameObject FireEffect2;					//A variable which ensures the holding of the fireeffect2 gameobject
	
	public float TopSpeed = 0;						//To get the highest speed for the vehicle to reach
	public float ReverseTopSpeed = 0;				//To get highest reverse speed for the vehicle to reach
	public float CurrentSpeed = 0;					//To reach the current topspeed
	
	private GUITexture AccTexture;					//A GUITexture variable which holds the accelerating texture which needs to be displayed in Acc.png
	private GUITexture BrakeTexture;				//A GUITexture variable which holds the brake texture which needs to be displayed in Brake.png
	private GUITexture ReverseT;					//A GUITexture variable which holds the reverse button texture
	
	private GUITexture DoorT;						//A GUITexture variable which holds the Door open Button texture which needs to be displayed in DoorOpen.png
	private GUITexture DoorCloseT;					//A GUITexture variable which holds the door close Button texture which needs to be displayed in DoorClose.png
	private GUITexture PauseT;						//A GUITexture variable which holds the pause button texture
	
	private GUITexture waterFallT;					//A GUITexture variable which holds the WaterFall button texture which needs to be displayed in Water.png
	private GUITexture alarmT;						//A GUITexture variable which holds the alarm button texture which needs to be displayed in ALarm.png

	private GUITexture waterFallActiveT;			//A GUITexture variable which holds the falling water texture due to press of Water.png texture
	private GUITexture alarmActiveT;				//A GUITexture variable which holds the active texture emited from the alarm button press

    public GameObject destination2;					//A gameObject variable which holds the level completed required beacon object

	public Texture BusonTop;						//A texture variable which holds the bus texture
	public Texture BusStopT;						//A texture variable which holds the bus texture
	private Texture2D truckHealthTex;				//A texture variable which holds the truck health component's texture
	private float truckHealthTexWidth;				//A variable which holds the truck health component's texture width
	
	public bool Reverse = false;					//A bool variable which holds the configuration of reversing or not
	private bool DoorOpen = false;					//A bool variable which holds the door opening condition
	private bool DoorClose = false;					//A bool variable which holds the door closing condition

	private AudioClip click;						//A audio clip varible holding the button click audio trigger
	private AudioClip back;							//A audio clip varible holding the button back audio trigger

	private bool zeroHealth = false;				//A bool variable to confirm wether the health of the truck has been depleted or it has reached 0
	
	public Transform CoM;							//A transform variable holding the center of mass location so that we can rotate by following it
	public float SteerWheelSize;					//A variable which defines the size of the steering wheel on the screen
	
	public Texture2D steeringWheelTexture;          //Texture used in the steering wheel
	public Texture2D gamePlayHelpTex;      			//A texture variable which holds the gameplay help texture mainly used in the game play help menu
	public Vector2 steeringWheelPivotPos = Vector2.zero;	//Offset of the steering wheel pivot from the center of its rectangle
	
	private float SteerWheelAngle = 0;        		//A variable which defines the particular angle to turn the steering wheel
	public bool WheelTouched = false;        		//A bool variable which holds the touch condition of the steering wheel being handled
	public float WheelBackSpeed = 200f;      		//A variable which is used to enable the steering wheel to come to its normal state viz straight
	private Rect SteerWheelRect;             		//A variable to hold the rectangle which holds the steering wheel and its dimensions relative to the original screen size
	private Vector2 SteerWheelCenter;        		//A variable which holds the center of the steering wheel which in turn is the center of the rectangle holding the steering wheel
	private float SteerWheelTempAngle;       		//A variable which holds the last angle of the touch relative to the steering wheel center
	private Vector2 touchPos; 
	private int touchId = -1;						//The finger id of the touch which is handling the steering wheel
	private float steerAngleft;						//A variable holding the angle of rotation for the front left wheel
	private float steerAngright;					//A variable holding the angle of rotation for the front right wheel

	private bool LevelCompleted = false;			//A bool to ensure the levelcompleted condition while its loading
	public  static bool GameOver = false;			//A static bool variable for Gameover to be shared across the script and other scripts
	private GameObject Buttons;						//GameObject which holds all the buttons instantiated

	public bool pessengerDone = false;				//A bool variable to ensure the providing of passengers so that the game can be completed

	private float truckHealth;						//A variable which keeps track of the truck health
	private bool GamePaused = false;				//A bool variable with a default value of false so that we can show game paused title texture
	private Texture GPBG;							//The pause menu background texture
	private Texture LCBG;							//The level complete background texture
	private Texture GOBG;							//The game over menu background texture
	public bool DisableButtons = false;				//A bool variable with a default value of false so that certain controls can be enabled but not 
													//the buttons which needs to be pressed

	public static bool	started = false;			//A static bool variable with a default value of false so that we can show the game play help texture

	private bool alarmON = false;					//A bool variable holding the alarm state
	private bool gameOverAd = false;				//A bool variable which ensures the game over PlayerPref is set only once

	private bool timerStart = false;				//A bool variable which is true only when the game has started and a key or button has been pressed
													//so the the game has begun here
	public int Stops = 1;							//A variable which holds the value of the number of bus stops, usually set to one but is dynamic and can 
													//traverse any length when required

	private bool rewardVideo = false;				//A bool variable which ensures whether in this level reward video has been shown before or not
	private bool done = false;						//A bool variable which ensures the reward offer is made only once in a level
	private bool nextpoint = false;					//A bool variable which ensures the starting of the window which shows the new destination given in the level
	private bool incrementMoney = false;			//A bool variable which ensures the increment of the money after either level complete or game over
    void Start()
    {
		count_inc = 0;    //The count_inc is set to 0 which ensures that the PlayerPref which holds the highscore of the player is not updated all the time whenever the game is paused
		nextpoint = false; //Next point / go to the next destination set, false which does not show the window 
        ArrowDirection.nextdirection = false;  //Next direction set to false as in the play game has just loaded
		destination2.gameObject.SetActive(false); //This part of the script ensures that the destination which occurs as a rotating object is not
													//available to be seen in the game starting phase

		steerAngright = FR_Transform.localEulerAngles.y;       // for front axle
        steerAngleft = FL_Transform.localEulerAngles.y;        // for front axle

		//The Sink PlayerPref is reset to 0 when the level is loaded

		PlayerPrefs.SetInt("Sink", 0);
		// Read once at load. Later changes to objectFallenScript.isObjFallen do not reach this
		// script.
		Object_fallen = objectFallenScript.isObjFallen;

		load_objects = 6;                //This variable is to be set to 6 when the game is loaded again

		CanControlScript.PlayerScore = 0;    //On restart the player coints is set to 0

		gameOverAd = false;				// No Game Over configured

		zeroHealth = false;				//Initially no health is configured to 0 configuration
		alarmON = false;                //The Alarm as standard would be configured to false
		DisableButtons = false;         //The Acceleration, Brake and Reverse buttons configured to enabled state
		truckHealthTexWidth = 1;		//This ensures to show full green health background texture on load
		
		started = false;				//As its above process in the OnGui method this ensures the not showing of the gameplay help texture

		waterFall.particleEmitter.emit = false;  //The water particle effect is to be turned off initially
    	Crashes = 0;                             //Crashes is to be set to 0 again
    	levelClear = false;                      //As expected after the restart the level clear is false after restarting
    	timerStart = false;                      //Timer too starts only after pressing any of the buttons or launching the water to collecting the objects

		rewardVideo = false; 					//Show Reward false so that no video is shown on the pause menu screen
		done = false;							//Such a boolean to simply ensure certain logic on the pause menu screen

		Time.timeScale = 1;						//The time scale ensures the matter of time as such to begin with initially
		truckHealth = 100;						//One hundred percent health is basically set for the truck which in turn is shown as in
													//the truck health bar

		waterFallActiveT.gameObject.SetActive(false);	//The waterfall button goes false thereby deactivating it
		alarmActiveT.gameObject.SetActive(false);		//Similarly the alarm button goes false thereby deactivating it

		alarm.audio.Stop();                     //The alarm sound if keeping the same condition previously to this current state is also
        alarm.SetActive(false);					//Deactivation of the alarm in the canControlScript
        
		Time.timeScale = 1;						//The time scale, we are dealing with actual time over hear hence setting it to one
		
		Buttons.SetActive(true);				//As per the logic the buttons as loaded and stored in the resource file this is nesecarry to
													//load
		DisableButtons = false;  				//This part of the logic ensures that initially there is no disable of the buttons in the 
													// usage condition

		GetComponent<Rigidbody>().centerOfMass = new Vector3 (0.0f, 0.5f, 0.0f);		//The center of mass is usually set inorder to give the equal weight to 
													//either rear axles
		
		waterFall.audio.mute = false;
		alarm.audio.mute = false;
    
		// This counts every load, restarts included.
		PlayerPrefs.SetInt("LevelsPlayed", PlayerPrefs.GetInt("LevelsPlayed") + 1);		//This statment ensures that we are incrementing the playerpref levelplayed

		WheelTouched = false;                   //Wheel touched in the steering wheel texture part of the code, default is false


        SteerWheelRect = new Rect(
            (Screen.width * 0.02f),
            (Screen.height * 0.55f),
            Screen.width * 0.25f,
            Screen.width * 0.25f
        );
        // SteerWheelRect is in GUI space with y down, while touches use y up, so the center's y is
        // flipped. At 1280x720 the rect is x 25.6, y 396, size 320, giving a center of (185.6, 720
        // - 396 - 160 = 164).
        SteerWheelCenter = new Vector2(SteerWheelRect.x + SteerWheelRect.width * 0.5f, Screen.height - SteerWheelRect.y - SteerWheelRect.height * 0.5f);
        SteerWheelAngle = 0;
		// Any stored value other than "FALSE", including none, turns sound on.
		if ( PlayerPrefs.GetString("Sound")=="FALSE")
		{
			AudioListener.volume = 0f;
		}
		else
		{
			AudioListener.volume = 1f;
		}

		// The font is 1% of screen width, so 12 at a width of 1280. Integer division drops the
		// fraction.
		skin.label.fontSize = (Screen.width * 10/1000);

		started = true;							//The level is set up, so the gameplay help texture shows until a key or press
    }
    
	void Awake()
    {
        // Awake runs before Start, and Start uses Buttons and the textures found here, so these
        // loads must stay in Awake.
        Buttons = Instantiate(Resources.Load("Buttons", typeof(GameObject))) as GameObject;		//A resource type where in we load the gameobject buttons
		
		AccTexture = Buttons.transform.FindChild("Acc").GetComponent<GUITexture>();				//The acceleration component GUITexture is loaded 
																								//from the resource file set for a particular game object

		ReverseT = Buttons.transform.FindChild ("Reverse").GetComponent<GUITexture>();			//The reverse component GUITexture is loaded 
																								//from the resource file set for a particular game object
		
		BrakeTexture = Buttons.transform.FindChild("Brake").GetComponent<GUITexture>();			//The brake component GUITexture is loaded 
																								//from the resource file set for a particular game object
		
		PauseT = Buttons.transform.FindChild ("Pause").GetComponent<GUITexture>();				//The pause component GUITexture is loaded 
																								//from the resource file set for a particular game object

		waterFallT = Buttons.transform.FindChild("Water").GetComponent<GUITexture>();			//The water button component is loaded GUITexture is loaded 
																								//from the resource file set for a particular game object
		
		alarmT = Buttons.transform.FindChild("Alarm").GetComponent<GUITexture>();				//The alarm button component is loaded GUITexture is loaded 
																								//from the resource file set for a particular game object
		
		alarmActiveT = Buttons.transform.FindChild("AlarmActive").GetComponent<GUITexture>();	//The alarm button active component is loaded GUITexture is loaded 
																								//from the resource file set for a particular game object

		waterFallActiveT = Buttons.transform.FindChild("WaterActive").GetComponent<GUITexture>();//The water button component is loaded GUITexture is loaded 
																								//from the resource file set for a particular game object
		
		GPBG = Resources.Load("bgGP", typeof(Texture)) as Texture;								//The back ground component texture loaded from resource
		GOBG = Resources.Load("bgLF", typeof(Texture)) as Texture;								//The back ground component texture loaded from resource
		LCBG = Resources.Load("bgLC", typeof(Texture)) as Texture;								//The back ground component texture loaded from resource

		truckHealthTex = Resources.Load("TruckHealth", typeof(Texture2D)) as Texture2D;			//The truck health component texture loaded from resource

		
		click = Resources.Load ("Sounds/Click", typeof(AudioClip)) as AudioClip;				//The click sound loaded from resource
		back = Resources.Load ("Sounds/Back", typeof(AudioClip)) as AudioClip;					//The back sound loaded from the resource
    }
    
	void  Update()
	{	
		//This part of the script copies the rotation of the rear wheels onto the second rear axle wheels
		RL1_Transform.rotation = RL_Transform.rotation;
		RR1_Transform.rotation = RR_Transform.rotation;
		
		load_objects = ObjectCount.Objectslength; //As an randam increment the number of collecting objects is mapped by calling the class ObjectCount as 
													//we normally have max of only six objects

		if ( GameOver || GamePaused || LevelCompleted)   //A condition checking of whether these game play modes are satisfied or not
		{
				// Hidden once when a menu state begins. The resume buttons show them again and
				// unmute the audio.
				if ( Buttons.activeInHierarchy )
				{
					Buttons.SetActive(false);       //Based on the above condition we are setting the pause, levelcomplete or game over scenarios thereby setting
														//the buttons not to be considered
					FireScript.paused = true;		//Also the paused fire condition that the fbx file of firescript which loads the fire is disabled
					waterFall.audio.mute = true;	//As the paused condition kicks in even the water as an audio and alarm as an audio is set to mute
														//setting audio to mute silences its respective audio files
					alarm.audio.mute = true;
				}
		}
		
		// Once reached, the destination stays active. Nothing here turns it off again.
		if ( Vector3.Distance ( transform.position , firePlace.transform.position ) < 20)  //Take in account the distance between the
											//car and the fireBomb falls whithin the 20 m radius
		{
			destination2.gameObject.SetActive(true);    		//The destination along with the transform activation is switched on here
            ArrowDirection.nextdirection = true;				//With this arrowBoolean variable set to true we give a new sight that a new destination
																//has been spawned
			nextpoint = true;									//The window showing the new destination is enabled
		}
				
		// Reaching within 25 m of the destination, once it shows, ends the level directly, without
		// going through level_complete.
		if ( destination2.activeSelf && Vector3.Distance ( transform.position , destination2.transform.position ) < 25)	//Same corresponding logic here, calculating the distance
															//between the car and the beacon
		{
			LevelCompleted = true;																							//Setting Level completed to true thereby enabling the Levelcompleted game state
			
			
			
		}
		
		// The damage is applied per frame, so it depends on the frame rate. At 60 fps, standing
		// within 8 m costs 0.3 * 60 = 18 health per second, so a full 100 lasts about 5.6 seconds.
		// Between 8 and 12 m it costs 6 per second. At 12 m or more there is no loss.
		if ( Vector3.Distance ( transform.position , firePlace.transform.position ) < 12 && Vector3.Distance ( transform.position , firePlace.transform.position ) >= 8 )
		{
			truckHealth -= 0.1f;
		}
		else if ( Vector3.Distance ( transform.position , firePlace.transform.position ) < 8)
		{
			truckHealth -= 0.3f;
		}
		
		
			
		// This keeps health at or above 0, so the check against exactly 0 below can be reached.
		if ( truckHealth < 0 )
			truckHealth = 0;
		
		// Eases the drawn bar toward the real health by 16% of the gap each frame. For example,
		// width 1.0 with health 70 gives 1.0 + (0.70 - 1.0) * 0.16 = 0.952 on the next frame, so
		// the bar lags behind sudden crash damage.
		truckHealthTexWidth = Mathf.Lerp ( truckHealthTexWidth , truckHealth/100 , 0.16f);			//This Mathf.Lerp gives the basic linear interpolation when the health of the truck is getting deducted

		// zeroHealth makes the blast, force and delayed game over happen only once. Invoke uses
		// scaled time, so a pause during the 5 seconds holds back the game over.
		if ( truckHealth == 0 && !zeroHealth && !GameOver)											//With the help of these condition we are ensuring that the health has gone to zero
		{
			zeroHealth = true;			//and we mark the zero health condition so that the explosion is played only once

			GetComponent<Rigidbody>().AddForce(transform.up * 1000000);
			audio.PlayOneShot(blastSFX);
			Instantiate(blastEff, waterFall.transform.position + new Vector3(0,-1,4), transform.rotation);  //The import of the fireEffect and blast effect sound in the first place
			Invoke("CallGameOver" , 5);			//The explosion should be seen further so we call the invoke method as was seen in the unity3d documentation.

		}

		if( !timerStart && started && Input.anyKeyDown)				//This confirms that the time should not be displayed in the header at first thus we are setting the whole logic into
			timerStart = true;										//this part of the code

		if ( incrementMoney && count_inc == 0)						//We are adding the player score before after game over or level complete and porvided to the splash
			                                       					//when user starts up a new game
		{
			PlayerPrefs.SetInt("GameScore" , PlayerScore + PlayerPrefs.GetInt ("GameScore"));
			count_inc = 1;                                       	//The count_inc is set to 1 which ensures that the PlayerPref which holds the highscore of the player is not updated all the time whenever the game is paused
			incrementMoney = false;
		}
        
		// This only affects the pitch below. CurrentSpeed is overwritten with a signed value
		// further down in the same frame.
		if ( CurrentSpeed < 0 )
			CurrentSpeed = -CurrentSpeed;

		// At speed 20 the pitch is 1 + 20/20 = 2. From speed 40 upward it is clamped to 3.
		audio.pitch = 1+ CurrentSpeed/20 ;                        //The audio pitch follows the speed and is limited to 3
		if ( audio.pitch > 3 )
			audio.pitch = 3;
		
		if ( Input.GetKey(KeyCode.Escape) )     					//This is a special condition and checks whether the Esc key is pressed 
																	//on the key bord and if its pressed we force the paused game mode
		{
			GamePaused = true;										//GamePaused set to true thereby enabling the corresponding switch statement as die to the game mode
		}

		if ( timerStart)
			GoalTimer -= Time.deltaTime;							// The GoalTimer begins to decrement as the game begins

		// The offer appears only with 10 seconds or less left and fire health above 1500. done
		// makes it appear at most once per level load.
		if ( GoalTimer <= 10 && GoalTimer > 0 && FireScript.fireHealth >1500 && !GamePaused && !rewardVideo && !done)  //This condition plays the reward video game mode in the
																													//last ten seconds of the game 
		{
			GamePaused = true;						//The game is forced to paused which ensures in the OnGUI section to play that code for the reward video
			rewardVideo = true;
			done = true;
		}

		// While all objects are delivered, a new call is scheduled every frame. Each call only
		// sets GameOver, so repeated calls change nothing more.
		if ( timerStart && load_objects <= 0 )						// This Rule ensures  that once all the objects are delivered then the gameover mode enables
			Invoke("CallGameOver" , 3);
		
		// For GoalTimer 75.37 this gives 1, 15 and 37, shown as 01:15:37. The casts truncate
		// toward zero, so a slightly negative timer gives a negative fraction.
		mins = (int) (GoalTimer / 60);								//The minutes, seconds and the fractional part of the timer are retrieved here
		secs = (int) (GoalTimer % 60);
		frac = (int) (GoalTimer * 100 % 100);

		Timertxt.text = string.Format ("{0:00}:{1:00}:{2:00}", mins , secs , frac);	//The string total time is calculated and shown in this string format
		
		// levelClear stops the timeout from ending the game once level_complete has run.
		// zeroHealth leaves the ending to the delayed CallGameOver.
		if (GoalTimer <= 0 && !levelClear && !GameOver && !zeroHealth)				//This rule ensures to call the game over when goal timer has reached 0 
		{
			GameOver = true;
		}
		
		if ( nextpoint && Input.anyKey)												//The moment in the game screen after the new destination of the firebomb is setoff
		{
			nextpoint = false;
		}
		
		// Speed is recomputed here, after the pitch and absolute-value steps above, so the button
		// checks below see this signed value while the pitch used the previous frame's value.
		// Radius 0.5 and 300 rpm give 6 * 0.5 * 300 * 60 / 1000 = 54. Rolling backwards gives a
		// negative rpm and so a negative speed.
		CurrentSpeed = 6*FL.radius * FL.rpm* 60 / 1000;
		CurrentSpeed = Mathf.Round(CurrentSpeed);
		
		// A wheel angle of 500, the default maximum, gives 500 / 20 = 25 degrees of wheel steer.
		steerAngle = SteerWheelAngle / 20;

		//This part of the script is required for the steering wheel to turn and bank on the lane changes and curves turning in the road

	
		if ( Input.GetMouseButton(0) && ReverseT.HitTest(Input.mousePosition) && !DisableButtons)		//The fundamental of the reverse functionality
		{
			Reverse = !Reverse;											//Reverse false initially and capturing the button press as a mousedown action and later a mouse up
																		//action reverses the actions after the next button press cycle
			if ( CurrentSpeed > ReverseTopSpeed)
			{
				// Scaled by the physics step: with the default 0.02 s step this is -200 * 0.02 =
				// -4.
				FL.motorTorque = -200 * Time.fixedDeltaTime ;			//All the four motor torque of the wheel colliders behold the same and retard in the back direction
																		//to apply brakes to the vehicle
				FR.motorTorque = -200 * Time.fixedDeltaTime ;
				RL.motorTorque = -200 * Time.fixedDeltaTime ;
				RR.motorTorque = -200 * Time.fixedDeltaTime ;
				
				FL.brakeTorque = 0;										//as the brake torque is enabled in the other scenario here disable as otherwise this case can lead
																		//to full attempt of braking and the truck would not reverse and it would never reach that state
																		//in the description above as well
				FR.brakeTorque = 0;
				RL.brakeTorque = 0;
				RR.brakeTorque = 0;
			}
			else
			{
				FL.motorTorque = 0 * Time.fixedDeltaTime ;				//Here for the topspeed to reverse set to 0 so that no brakes are applied
		                                                              
				FR.motorTorque = 0 * Time.fixedDeltaTime ;				//Here for the topspeed to reverse set to 0 so that no brakes are applied

				RL.motorTorque = 0 * Time.fixedDeltaTime ;				//Here for the topspeed to reverse set to 0 so that no brakes are applied

				RR.motorTorque = 0 * Time.fixedDeltaTime ;				//Here for the topspeed to reverse set to 0 so that no brakes are applied

			}

			// This runs after the torque branch, so when moving forward it overrides the zero
			// brake set above with 100.
			if ( CurrentSpeed > 0)
			{
				FL.brakeTorque = 100;									//As discussed above here we are having the brake torque such that it holds the wheel on its span
				FR.brakeTorque = 100;									//thereby allowing the vehicle to comeback to revers condition and not to the actual moving condition
				RL.brakeTorque = 100;                                   
				RR.brakeTorque = 100;									
			}

		}
		else if ( Input.GetMouseButtonUp(0) && ReverseT.HitTest(Input.mousePosition))			//that every time the reversing occurs on the button and released the same 
																								//logic is applied to every wheel
		{
			FL.motorTorque = 0;				
			FR.motorTorque = 0;				
			RL.motorTorque = 0;				
			RR.motorTorque = 0;
			
			FL.brakeTorque = 10;			
			FR.brakeTorque = 10;			
			RL.brakeTorque = 10;			
			RR.brakeTorque = 10;
		}
		
		if ( Input.GetMouseButton(0) && AccTexture.HitTest(Input.mousePosition) && !DisableButtons)//This part of the scipt confirms whether the acceleration button was pressed or not
		{
			

				// Below top speed the wheels are driven with no brake. At or above it the drive is
				// removed but the brake is kept.
				if ( CurrentSpeed <= TopSpeed)
				{
					FL.motorTorque = 200 * Time.fixedDeltaTime;					//A 200 factor is multiplied this allows the car to reach slowly with respect to 
																				//the fixed delta time but the top speed factor has to be accounted and be reached

					FR.motorTorque = 200 * Time.fixedDeltaTime;

					RL.motorTorque = 200 * Time.fixedDeltaTime;

					RR.motorTorque = 200 * Time.fixedDeltaTime;


					FL.brakeTorque = 0;			//As all the wheels are having the same motor torque there is a necessity to see that no wheel is having 
												//a brake torque attached with it, to observe the smooth scenes.

					FR.brakeTorque = 0;

					RL.brakeTorque = 0;

					RR.brakeTorque = 0;
				}      
				else
				{
					FL.motorTorque = 0 * Time.fixedDeltaTime;		//Here for the topspeed to accelerate set to 0 so that no brakes are applied
		                                                                
					FR.motorTorque = 0 * Time.fixedDeltaTime;		//Here for the topspeed to accelerate set to 0 so that no brakes are applied

					RL.motorTorque = 0 * Time.fixedDeltaTime;		//Here for the topspeed to accelerate set to 0 so that no brakes are applied

					RR.motorTorque = 0 * Time.fixedDeltaTime;		//Here for the topspeed to accelerate set to 0 so that no brakes are applied
				}
				
				// CurrentSpeed is signed here, so this brakes only while the truck is rolling
				// backwards.
				if ( CurrentSpeed < 0)
				{
					FL.brakeTorque = 100;							//This is elemental for the acceleration and stopping of any car objects which are limited toupsetting its gravity
					FR.brakeTorque = 100;
					RL.brakeTorque = 100;
					RR.brakeTorque = 100;
				}
				
		}
		else if ( Input.GetMouseButtonUp(0) && AccTexture.HitTest(Input.mousePosition))			//The behaviour of every wheel of the truck upon mouse up on the acceleration button
		{
			FL.motorTorque = 0;
			FR.motorTorque = 0;
			RL.motorTorque = 0;
			RR.motorTorque = 0;
			
			FL.brakeTorque = 10;
			FR.brakeTorque = 10;
			RL.brakeTorque = 10;
			RR.brakeTorque = 10;
		}
		
		
		if ( Input.GetMouseButton(0) && BrakeTexture.HitTest(Input.mousePosition))				//The behaviour of every wheel of the truck upon mouse down on the brake button
		{
			FL.brakeTorque = 100;
			FR.brakeTorque = 100;
			RL.brakeTorque = 100;
			RR.brakeTorque = 100;
		}
		else if ( Input.GetMouseButtonUp(0) && BrakeTexture.HitTest(Input.mousePosition))		//The following behaviour of every wheel of the truck upon mouse up on the brake button
		{
			FL.brakeTorque = 0;
			FR.brakeTorque = 0;
			RL.brakeTorque = 0;
			RR.brakeTorque = 0;
		}

		
		if ( Input.GetMouseButton(0) && waterFallT.HitTest(Input.mousePosition))				//The water particle effects should only be emitted when the water button is pressed from the mouse down action
		{
			if ( !waterFall.particleEmitter.emit )
				waterFall.particleEmitter.emit = true;

			if ( !waterFall.audio.isPlaying )
				waterFall.audio.Play ();				        //Play the water audio while the button is held
		}
		else if ( waterFall.particleEmitter.emit && Input.touchCount == 0 )	//Stop the water when the mouse no longer holds the button; touches stop it below
		{
			waterFall.particleEmitter.emit = false;				//Turn off the water particle emitter on as a mouse up in the water button
			waterFall.audio.Stop ();				            //Stop the audio or pause the audio on mouse up in the water button on screen
		}
		
		// Toggles on release, so holding the button over several frames counts as a single toggle.
		if ( Input.GetMouseButtonUp(0))							//If the mouse button is up and the touch hit test on alarm active or not the alarmButton 
																//both the variants confirms the switch implementation on the alarm as in the activation for
		{																						//either of these in the first place and deactivation in the upcoming pressing state thereby
			if (  alarmT.HitTest(Input.mousePosition) || alarmActiveT.HitTest(Input.mousePosition)	)									//these transitions are being used to activate and deactivate alarms respectively here
			{
						alarmON = !alarmON;           					//The alarmON toggled, switching the alarm on or off
		            	alarm.SetActive(alarmON);						//The alarm object palced in the game is set active so that it can produce it sound and animation
						
		            	if ( alarmON)
  		          			alarm.audio.Play ();						//Based on the state the and the play and stop of teh audio
		            	else
		              		alarm.audio.Stop ();
						
		            	alarmT.gameObject.SetActive(!alarmON);			//The alarm button is shown only while the alarm is off
		            
		            	alarmActiveT.gameObject.SetActive(alarmON);								
																	//The active alarm button is shown only while the alarm is on
			}
		}
		
		if ( Input.GetMouseButtonUp(0) && PauseT.HitTest(Input.mousePosition))		//On activation of the pause texture this confirms to put the game into pause therby its object set to true
		{
			

			GamePaused = true;						//Game paused set to true here		
		}
		
		FL.steerAngle = steerAngle;
		FR.steerAngle = steerAngle;
		
		// rpm / 60 * 360 turns revolutions per minute into degrees per second. For example, 60 rpm
		// is 360 degrees per second.
		FR_Transform.Rotate(0, 0, FR.rpm / 60 * 360 * Time.deltaTime);		//The front right wheel rotates with the value obtained by converting the rpm value to r/s
		FL_Transform.Rotate(0, 0, FL.rpm / 60 * 360 * Time.deltaTime);		//The front left wheel rotates with the value obtained by converting the rpm value to r/s
		RL_Transform.Rotate((RL.rpm / 60 * 360 * Time.deltaTime), 0, 0);	//The rear left wheel rotates with the value obtained by converting the rpm value to r/s
		RR_Transform.Rotate((RR.rpm / 60 * 360 * Time.deltaTime), 0, 0);	//The rear right wheel rotates with the value obtained by converting the rpm value to r/s

    	// steerAngright holds FR's starting yaw and steerAngleft holds FL's, taken in Start.
    	// Adding them keeps each wheel's rest orientation under steering.
    	FR_Transform.localEulerAngles = new Vector3(0, steerAngle + steerAngright, FR_Transform.localEulerAngles.z); // for front axle
    	FL_Transform.localEulerAngles = new Vector3(0, steerAngle + steerAngleft, FL_Transform.localEulerAngles.z); // for front axle

			//These specific condition below are for the touch inputs for the different platforms we are using as such and 
			//the logic behind is the same as what is ahead of this block of code

		if ( Input.touchCount == 1 && (Input.touches[0].phase == TouchPhase.Ended || Input.touches[0].phase == TouchPhase.Canceled))	//To stop the vehicle and the water when the last finger is lifted, enabling the breaks
		{
			FL.motorTorque = 0;				
			FR.motorTorque = 0;				
			RL.motorTorque = 0;				
			RR.motorTorque = 0;
			
			FL.brakeTorque = 20;			
			FR.brakeTorque = 20;			
			RL.brakeTorque = 20;			
			RR.brakeTorque = 20;
			
			waterFall.particleEmitter.emit = false;
			waterFallT.gameObject.SetActive(true);					//This confirms that we are always accessing the particular texture reference
			waterFallActiveT.gameObject.SetActive(false);			//To confirm the state, whether on or not this method is being used too
			waterFall.audio.Stop ();
		}
		
							// Touch buttons are read only during active play, so touches on a
							// hidden button cannot act while a menu is shown.
							if (!zeroHealth && !GameOver  && !LevelCompleted && !GamePaused)
					{			//Multiple touches in the play game as such was triggerring the buttons GUITexture hit test and
									//so each touch is checked against the buttons by its touch phase

						foreach (Touch touch in Input.touches)				//The acception of the touch point in the array as Input.touches and being equal to the one below that the touch
						{																				//appropriate Hit test on the GUITexture in the Touch Input is also true
							//Here refers to mouse down in the script written for the individual input types that are IOS or Android or on device
							if (touch.phase == TouchPhase.Began && PauseT.HitTest(touch.position) && !GameOver && !LevelCompleted)
							{
																//The accepted touch type pressed on the GUITexture to be pressed for the respective outcome
								GamePaused = true;		//GamePaused set to true as the Touch input states the check for game being paused
								audio.PlayOneShot(click);
								PlayerPrefs.SetInt( "Pause" , 1);
			
							}
							
							if (touch.phase == TouchPhase.Stationary && ReverseT.HitTest(touch.position) && !DisableButtons)
							{			//Here the touch type tracked is stationary
								
								if ( CurrentSpeed > ReverseTopSpeed)
								{
									// Touch torque is scaled by the frame time and mouse torque by
									// the physics step. At 60 fps this is 200 * 0.0167, about 3.3,
									// against 4.
									FL.motorTorque = -200 * Time.deltaTime;
									FR.motorTorque = -200 * Time.deltaTime;
									RL.motorTorque = -200 * Time.deltaTime;
									RR.motorTorque = -200 * Time.deltaTime;
									
									FL.brakeTorque = 0;
									FR.brakeTorque = 0;
									RL.brakeTorque = 0;
									RR.brakeTorque = 0;
								}
								else
								{
									FL.motorTorque = 0 * Time.deltaTime;
									FR.motorTorque = 0 * Time.deltaTime;
									RL.motorTorque = 0 * Time.deltaTime;
									RR.motorTorque = 0 * Time.deltaTime;
									
								}

								if ( CurrentSpeed > 0)
								{
									FL.brakeTorque = 100;
									FR.brakeTorque = 100;
									RL.brakeTorque = 100;
									RR.brakeTorque = 100;
								}
							}
							else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled )
							{																	//The accepted touch types which are ended and cancel are used for the reverse button
																									//as in the script above for the mouse interaction
								if ( ReverseT.HitTest(touch.position))				//Accepting the hit test on this button as the touch is released
								{
									
									FL.motorTorque = 0;
									FR.motorTorque = 0;
									RL.motorTorque = 0;
									RR.motorTorque = 0;
									
									FL.brakeTorque = 10;
									FR.brakeTorque = 10;
									RL.brakeTorque = 10;
									RR.brakeTorque = 10;
								}
							}

							if (touch.phase == TouchPhase.Stationary && AccTexture.HitTest(touch.position) && !DisableButtons)//Based on some condition the touch types are interchanged
							{			//This Hit test confirms in the Stationary Touch type the Acceleration can be activated as the same as the mouse
										// interaction shown above

							if ( CurrentSpeed <= TopSpeed)
								{
									FL.motorTorque = 200 * Time.deltaTime;
									FR.motorTorque = 200 * Time.deltaTime;
									RL.motorTorque = 200 * Time.deltaTime;
									RR.motorTorque = 200 * Time.deltaTime;
									
									FL.brakeTorque = 0;
									FR.brakeTorque = 0;
									RL.brakeTorque = 0;
									RR.brakeTorque = 0;
							
								}
								else
								{
									FL.motorTorque = 0 * Time.deltaTime;
									FR.motorTorque = 0 * Time.deltaTime;
									RL.motorTorque = 0 * Time.deltaTime;
									RR.motorTorque = 0 * Time.deltaTime;
								}
								
								if ( CurrentSpeed < 0)
								{
									FL.brakeTorque = 100;
									FR.brakeTorque = 100;
									RL.brakeTorque = 100;
									RR.brakeTorque = 100;
								}
							}
							else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
							{																	//The accepted touch types which are ended and cancel are used for the acceleration button
								if ( AccTexture.HitTest(touch.position))						//as in the script above for the mouse interaction

								{
									FL.motorTorque = 0;
									FR.motorTorque = 0;
									RL.motorTorque = 0;
									RR.motorTorque = 0;
									
									FL.brakeTorque = 10;
									FR.brakeTorque = 10;
									RL.brakeTorque = 10;
									RR.brakeTorque = 10;
								}
							}
							
							// Touch braking uses 20 where the mouse brake uses 100.
							if (touch.phase == TouchPhase.Stationary && BrakeTexture.HitTest(touch.position))
							{
								FL.brakeTorque = 20;
								FR.brakeTorque = 20;
								RL.brakeTorque = 20;
								RR.brakeTorque = 20;
							}
							else if (touch.phase == TouchPhase.Ended && BrakeTexture.HitTest(touch.position))
							{
								FL.brakeTorque = 0;
								FR.brakeTorque = 0;
								RL.brakeTorque = 0;
								RR.brakeTorque = 0;
							}
							
							if (touch.phase == TouchPhase.Stationary)						//The water falling action in this teh touch type can enable the GUITexture hit test on waterfall and the water particle emitter
							{
								if ( waterFallT.HitTest(touch.position) || waterFallActiveT.HitTest(touch.position))
								{
									if ( !waterFall.particleEmitter.emit )
									{
										waterFall.particleEmitter.emit = true;
										waterFallT.gameObject.SetActive(false);
										waterFallActiveT.gameObject.SetActive(true);
									}
									if ( !waterFall.audio.isPlaying )
									waterFall.audio.Play ();
								}
							}
							
							if (waterFall.particleEmitter.emit)												//Normally the touch of water falling
							{
								if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
								{
									if (waterFallActiveT.HitTest(touch.position))
									{																			//Using the touch types ended and cancel to stop the water falling
																												//with a potential GUITexture key hit test  enabled
										waterFall.particleEmitter.emit = false;									//Restting the water falling texture from an active button
										waterFallT.gameObject.SetActive(true);									//on mouse up or touch cancel like action
										waterFallActiveT.gameObject.SetActive(false);
										waterFall.audio.Stop ();
									}
								}
							}
							
							
							
							// Toggles on Began so that a held finger, which stays Stationary, does
							// not toggle repeatedly.
							if (touch.phase == TouchPhase.Began)						//To enable the alarm the touch type gets into action with a potential GUITexture key hit test like alarm and the alarm active button
							{
								if(  alarmT.HitTest(touch.position) || alarmActiveT.HitTest(touch.position))
								{
									alarmON = !alarmON;
						            alarm.SetActive(alarmON);
						            if ( alarmON)
						              alarm.audio.Play ();
						            else
						              alarm.audio.Stop ();
						            alarmT.gameObject.SetActive(!alarmON);			//The same feature with respect to the reset of states for this touch type on the GUITexture key
						            
						            alarmActiveT.gameObject.SetActive(alarmON);
					
								}
							}   
						}
			
					}			
			
		if(WheelTouched) //If wheel is being used
        {
                        
              			 foreach (Touch touch in Input.touches)			//Confirmation on the touch phase activity
              	  			{
    					if(touch.fingerId == touchId)					//Future reference of touch finger id for the touch position change as an update for the angle 
    																	//in this phase as the finger is on screen and touch is being handled
    					{
    						touchPos = touch.position;					//Retrieve the new touch position of the finger and set it in the touch pos reference
    					
    						if(touch.phase == TouchPhase.Ended ||touch.phase == TouchPhase.Canceled)
    						{																//Touch cancelled when the finger is lifted from the screen, touch ended when
    							WheelTouched = false;										//the finger is off the texture mapping area
    						}
    					}
    				}
    				if ( Input.GetMouseButton(0) )
    				{
    					// GUI rectangles measure y from the top and mouse positions from the
    					// bottom, hence the flip before Contains.
    					if(SteerWheelRect.Contains(new Vector3(Input.mousePosition.x , Screen.height - Input.mousePosition.y)))
    						touchPos = Input.mousePosition;
    				}
    				if ( Input.GetMouseButtonUp(0))
    				{
    					WheelTouched = false;
    				}
                
                // Vector2.Angle is unsigned, 0 to 180 degrees from straight up. The side of the
                // center decides whether the change is added or subtracted.
                float angle_ = Vector2.Angle(Vector2.up, touchPos - SteerWheelCenter );			//This step determine the angle of rotation from upwards and the finger's position change  
    																						//between the steering wheel center updated

				if ( Vector2.Distance ( touchPos , SteerWheelCenter) > 20 )						//Ensure that the touch is far enough from the
																								//steering wheels center
                if(touchPos.x > SteerWheelCenter.x)
                {
                
                    SteerWheelAngle += angle_ - SteerWheelTempAngle;							//The angle of rotation to be updated with the change in the angle
    																							//facilitating full control with respect to the touch position
                }
                else
                {
                
                    SteerWheelAngle -= angle_ - SteerWheelTempAngle;							//The angle of rotation to be updated with the change in the angle
    																							//facilitating full control with respect to the touch position
                }
                
                if(SteerWheelAngle > SteerMaxAngle)												//To ensure max upper and max lower limits are not breached for the same
    			{
    				SteerWheelAngle = SteerMaxAngle;
    			}
    			else if(SteerWheelAngle < -SteerMaxAngle)
    			{		
    				SteerWheelAngle = -SteerMaxAngle;
    			}

                // Storing the current angle makes the next frame add only the change, not the full
                // angle.
                SteerWheelTempAngle = angle_;													//setting the angle to a default of SteerWheelTempAngle each time we move the finger
        }else   //If wheel isn't touched
        {
			foreach(Touch touch in Input.touches)												//If we are confirmed with the standards of not touched input
        	{

        			if(touch.phase == TouchPhase.Began)											//Referring to the touch phases in the same as we are handling
        			{
        				// Touch y is measured from the bottom, so it is flipped to match the
        				// top-down GUI rectangle.
        				if(SteerWheelRect.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y)))   //Retrieve the touch in the position of the steeringWheels
        					{
        						WheelTouched = true;
        						SteerWheelTempAngle = Vector2.Angle(Vector2.up, touch.position - SteerWheelCenter);       //Retrieve the angle which was apparently moved
        						// The finger id is stored so that only this finger drives the
        						// wheel while other fingers press buttons.
        						touchId = touch.fingerId;																//Retrieve the id which was apparently moved
        					}
        			}
        			
        	}
        	
			if(Input.GetMouseButtonDown(0))
			{
				if(SteerWheelRect.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y)))
				{
					WheelTouched = true;
					Vector2 p = Input.mousePosition;
					SteerWheelTempAngle = Vector2.Angle(Vector2.up, p - SteerWheelCenter);
				}
			}

            if(!Mathf.Approximately(0,SteerWheelAngle))											//An approximation of zero repscet to the steer wheel angle 
            {
                // With WheelBackSpeed 200 at 60 fps, the wheel returns about 3.3 degrees per
                // frame.
                float deltaAngle = WheelBackSpeed * Time.deltaTime;								//The angle by which the wheel returns towards its straight position in this frame
                
                // This snaps to zero instead of overshooting past centre. The return is safe only
                // because this is the last step of Update.
                if(Mathf.Abs(deltaAngle)>Mathf.Abs(SteerWheelAngle))							//Making sure the angle is steady back to the same position
                {
                    SteerWheelAngle = 0;														//And we retreat the steering wheel back to its original position
                    return;
                }
                
                if(SteerWheelAngle > 0)															//Making sure the angle is steady back to the same position
                {
                    SteerWheelAngle -= deltaAngle;												//And we retreat the steering wheel back to its original position

                }else																			//Making sure the angle is steady back to the same position
                {
                    SteerWheelAngle += deltaAngle;												//And we retreat the steering wheel back to its original position

                }
            }
        }
	}
	
	void CallGameOver()												//The game over object is called here by invoking this method in most cases
	{
		GameOver = true;
		print (PlayerScore);
	}
	
	void OnTriggerEnter(Collider box)
	{

	}
	
	void OnCollisionEnter(Collision box)
	{
		// Any collision other than terrain, road or load objects costs 15 health, so seven hits (7
		// * 15 = 105) reach zero.
		if ( box.gameObject.tag != "Terrain"  && box.gameObject.tag != "Road" && box.gameObject.tag != "loadObj")
		{							//Playing the audio object as the crash object and retrieving the gameobject of the object impacted
			audio.PlayOneShot(CarCrash);
			truckHealth -= 15;						//When a crash occurs by any impact we decrement the truck health

			print (box.gameObject.name);

			if ( truckHealth < 0 )
				truckHealth = 0;
		}
		
		// Water ends the game at once and records the sinking for other screens.
		if ( box.gameObject.tag == "water" || box.gameObject.tag == "Water")  //Checking whether the impact has occured in the water body what ever the imapct may be
		{											//and gameover when the truck body gets drowned down and the following condition as well
			GameOver = true;						//truck health set to 0 or depleted thereby no health to be seen
			truckHealth = 0;

			isdrowned = true;						//The drowned flag is set and the Sink PlayerPref is set to 1

			PlayerPrefs.SetInt("Sink" , 1);			
		}
		
		if ( box.gameObject.tag == "Bomb")			//When hit close by the bomb the fire effect is spawned at the bomb
		{
			Instantiate(FireEffect, bombb.transform.position, bombb.transform.rotation);	//Fire effect instantiated here when the blast is encountered
			// Invoke uses scaled time, so a pause delays this game over.
			Invoke ( "gameover" , 1);																							//Triggering the game over here after an amount of second
		}
		
		if ( box.gameObject.tag == "LEVELDESTINATION")	//When any object collides with the level destination marker created we make the
														//condition so that the level has been completed
		{
			LevelCompleted = true;	

		}
	}
	
	void gameover()										//the fuction ensured the confirmation game over in the above condition
	{
		GameOver = true;
		truckHealth = 0;
	}
    
    void OnGUI()
    {
		if ( started && !timerStart )
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), gamePlayHelpTex);		//Applying the gameplay help texture as loaded from the resource
		}
		
		if ( nextpoint )
		{
			GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.3f, Screen.width * 0.7f, Screen.height * 0.2f), "Follow the Arrow to the Next Destination" , skin.label);
		}
		
        if (started && !GamePaused && !GameOver && !LevelCompleted )		//Before pause , game over and level completed we draw the truck health bar
        {
			// The negative width draws the bar leftward from 0.3365 of the width. At full health
			// it spans 0.2425 of the screen width.
			GUI.DrawTexture(new Rect(Screen.width * 0.3365f, Screen.height * 0.0675f, -(Screen.width*0.2425f*truckHealthTexWidth), Screen.height * 0.02f), truckHealthTex);
        }
		
		GUI.skin = skin;
        // OnGUI can run several times per frame. These assignments only repeat the same values.
        if(GamePaused)						//Setting the bool condition and demarcating the par of execution and the muting and unmuting required of the audio fails
        {
			audio.mute = true;				//Audio mute set to true as per the configuration of the game pause screen
			// With time scale 0, the timer, the physics and the Invoke calls stop. Update still
			// runs, so the menu flags are still read.
			Time.timeScale = 0;				//Time scale set to 0 as the time as such is going to be paused in this game play mode
			GUI.DrawTexture (new Rect(0,0,Screen.width, Screen.height), GPBG);
											//Texture loaded here
			GUI.DrawTexture (new Rect(Screen.width * 0.3f, Screen.width * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f) , GamePauseTex);
									//Texture loaded here

			if (GUI.Button(new Rect(Screen.width*0.18f, Screen.height*0.65f,Screen.width*0.2f,Screen.height*0.23f),string.Empty,skin.customStyles[20]))
			{							//Custom buttons applied here so that they can be readily used thereby less coding

				Time.timeScale = 1;		//Time scale entered to real time so that we have resume and proper seconds and minute realtation as in as the referee time

				GamePaused = false;		//GamePaused set to false as the paused screen needs to be closed or hidden

				Buttons.SetActive(true);//Buttons set active as they were deactivated initially in this pause game mode

				waterFall.audio.mute = false;	//The waterfall, alarm and own audio are unmuted again
				alarm.audio.mute = false;
				FireScript.paused = false;
				audio.mute = false;
				audio.PlayOneShot(back);
			}

			if (GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.65f,Screen.width*0.2f,Screen.height*0.23f),string.Empty,skin.customStyles[10]))
			{							//Custom buttons applied here

				Time.timeScale = 1;		//Time scale preset

				GamePaused = false;		//GamePaused set to false so that the paused screen gets hidden

				audio.mute = false;		//Unmute the set object thereby we can hear the unmuted audio content

				audio.PlayOneShot(click);	//PlayOneShot condition as we hear a click
				Application.LoadLevel(Application.loadedLevel);   //Loading the level again thereby pressing the restart button check
			}

			if (GUI.Button(new Rect(Screen.width*0.62f, Screen.height*0.65f,Screen.width*0.2f,Screen.height*0.23f),string.Empty,skin.customStyles[9]))
			{							//Custom buttons applied here

				Time.timeScale = 1;		//Time scale preset

				GamePaused = false;		//GamePaused set to false so that the paused screen gets hidden

				audio.mute = false;		//Unmute the set object thereby we can hear the unmuted audio content

				audio.PlayOneShot(click);	//PlayOneShot condition as we hear a click
				Application.LoadLevel(1);   //Loading the main menu screen on pressing the quit button
			}
      if (rewardVideo)
      {
		  GUI.Label(new Rect(Screen.width * 0.19f, Screen.height * 0.35f, Screen.width ,Screen.height * 0.3f) , "WATCH REWARD VIDEO TO GET 20 EXTRA SECONDS.\n\n                         WATCH NOW ?" , skin.label);
			
		  if (GUI.Button(new Rect(Screen.width*0.29f, Screen.height*0.45f,Screen.width*0.2f,Screen.height*0.08f),string.Empty,skin.customStyles[2]))
			{
				
		        audio.mute = false;
		        audio.PlayOneShot(click);

				// This adds 20 seconds but leaves the menu paused. The other button resumes play.
				GoalTimer += 20;
				PlayerPrefs.SetInt("RewardVideo" , 1);
		        rewardVideo = false;
			}
			
			
			if (GUI.Button(new Rect(Screen.width*0.51f, Screen.height*0.45f,Screen.width*0.2f,Screen.height*0.08f),string.Empty,skin.customStyles[3]))
			{
		
		        Time.timeScale = 1;
		        GamePaused = false;
				Buttons.SetActive(true);
					
				waterFall.audio.mute = false;
				alarm.audio.mute = false;
				FireScript.paused = false;
		        
		        audio.mute = false;
		        audio.PlayOneShot(back);
			}
      }
		}
        
		
		if(GameOver || Object_fallen)					//Pretty much the same piecce of code as earlier
		{
       // gameOverAd keeps the GameOver preference from being written again on every GUI pass.
       if ( !gameOverAd )
       {
           gameOverAd = true;

		   PlayerPrefs.SetInt("GameOver", 1);
       }

		if (!FireScript.paused)
			FireScript.paused = true;

		ObjectFall.isFallen = false;
			audio.mute = true;
			Time.timeScale = 0;
			GUI.DrawTexture (new Rect(0,0,Screen.width, Screen.height), GOBG);
			Buttons.SetActive(false);
			GUI.DrawTexture (new Rect(Screen.width * 0.3f, Screen.width * 0.1f,Screen.width * 0.4f, Screen.height * 0.1f) , GameOverTex);

			
			if (GUI.Button(new Rect(Screen.width*0.28f, Screen.height*0.65f,Screen.width*0.2f,Screen.height*0.23f),string.Empty,skin.customStyles[10]))
			{
				Time.timeScale = 1;
	
				GameOver = false;
				
				audio.mute = false;
				audio.PlayOneShot(click);
				Application.LoadLevel(Application.loadedLevel);  
			}
			if (GUI.Button(new Rect(Screen.width*0.53f, Screen.height*0.65f,Screen.width*0.2f,Screen.height*0.23f),string.Empty,skin.customStyles[9]))
			{
				Time.timeScale = 1;
	
				GameOver = false;
				
				audio.mute = false;
				audio.PlayOneShot(click);
				Application.LoadLevel(1);  
			}
      
      // Update still runs at time scale 0, so the score is added once there, with count_inc
      // guarding against repeats.
      incrementMoney = true;
			
		}
		
		if(LevelCompleted)					//Pretty much the same piecce of code as earlier
		{
		
		if (!FireScript.paused)
			FireScript.paused = true;
		
			
			audio.mute = true;
			Time.timeScale = 0;
			GUI.DrawTexture (new Rect(0,0,Screen.width, Screen.height), LCBG);
			GUI.DrawTexture (new Rect(Screen.width * 0.3f, Screen.width * 0.1f,Screen.width * 0.4f, Screen.height * 0.1f) , LevelClearTex);
			
			
			GUI.Label ( new Rect(Screen.width * 0.25f , Screen.height * 0.75f, Screen.width * 0.2f , Screen.height * 0.08f) , Uvcollision.Score.ToString());
			
			// Level index 11 gets no next-level button.
			if (  Application.loadedLevel != 11)
			{
				if (GUI.Button(new Rect(Screen.width*0.18f, Screen.height*0.65f,Screen.width*0.2f,Screen.height*0.23f),string.Empty,skin.customStyles[11]))
				{
					Time.timeScale = 1;

					LevelCompleted = false;
					
					audio.mute = false;
					audio.PlayOneShot(click);
					Application.LoadLevel(Application.loadedLevel + 1);  
				}
			}

			if (GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.65f,Screen.width*0.2f,Screen.height*0.23f),string.Empty,skin.customStyles[10]))
			{
				Time.timeScale = 1;

				LevelCompleted = false;
				
				audio.mute = false;
				audio.PlayOneShot(click);
				Application.LoadLevel(Application.loadedLevel);  

			}
			if (GUI.Button(new Rect(Screen.width*0.62f, Screen.height*0.65f,Screen.width*0.2f,Screen.height*0.23f),string.Empty,skin.customStyles[9]))
			{
				Time.timeScale = 1;

				LevelCompleted = false;
				
				audio.mute = false;
				audio.PlayOneShot(click);
				Application.LoadLevel(1);  
			}
      
      incrementMoney = true;
		}
		
		if ( !GameOver && !GamePaused && !LevelCompleted && started)
        {
        
            // Saving and restoring GUI.matrix limits the rotation to the wheel texture.
            Matrix4x4 matrix = GUI.matrix;											//The manipulation of the steering wheel occurs only in the present screen by the following configuration

            GUIUtility.RotateAroundPivot(SteerWheelAngle, SteerWheelRect.center + steeringWheelPivotPos);	//steering wheel and the movement of the same depending upon the Steer wheel angle

            GUI.DrawTexture(SteerWheelRect, steeringWheelTexture);			//Steering wheel texture drawn here
            GUI.matrix = matrix;											//And returning back to the same state
        }
	}
	
	public void level_complete()//function for the level clear
	{
		levelClear = true;
		// The 7 second delay uses scaled time. Health is checked only when it fires.
		Invoke ("completeLevel" , 7);
	}
	
	void completeLevel()
	{
		if (!zeroHealth)
		{
			LevelCompleted = true;
		
			PlayerPrefs.SetInt( "LevelClear" , 1);
	
			// Index 7 marks the whole game complete. Other levels unlock a key named after their
			// own index.
			if (Application.loadedLevel != 7)
			{
				PlayerPrefs.SetString("UnlockedLevel" + Application.loadedLevel.ToString(),"TRUE");
			}
			else
			{
				PlayerPrefs.SetString ("GameComplete" , "TRUE" );
			}
		}
	}

}
