using System;
using UnityEngine;
using UnityStandardAssets.Vehicles.Car;


/// <summary>
/// Draws the steering wheel, pedals and gear switch with immediate-mode GUI and reads touches in
/// Update. Steering reaches the car in FixedUpdate through the static turn, h and v. Statics are
/// shared by every instance.
/// </summary>
public class CarUserController : MonoBehaviour
{
	//The Texture to show on the GUI
	private Texture2D wheelTexture;
	//Hold the current Wheel Angle
	private float wheelAngle;

	// These are properties based on the properties of the real car
	public float maximumAngle = 500;
	
	//Hold the current Steering Angle of the Wheel
	public float SteeringAngle;
	//If the wheel is being pressed then continue its Action
	private bool wheelBeingHeld;
	
	//the Rectangle which hold the position of the Wheel it used also to detect if the Player 
	// touch is Inside its Area
	public Rect wheelPosition;
	//Hold the Central Point of the Wheel
	private Vector2 wheelCenter;
	
	//How much the wheel would rotate to its original position when player not hold it
	private float wheelFreeSpeed = 450;
	//Hold the Temporary Angle after calculation of the wheels
	private float wheelTempAngle;
	//The Size of the Wheel Image and Rectangle
	private float wheelSize;
	//Hold the Touch ID which click the Wheel
	private int touchId = -1;
	//Hold the Touch IDs which pressed the Accelerator and the Brake
	private int acceleratorTouchId = -1, brakeTouchId = -1;
	//Hold the Float Value of the Wheel Touching
	public static float turn;

	//Hold the Delta Pivot for the Rotation of the Image
	public Vector2 deltaPivot = Vector2.zero;



//++++++++++++++++++++++++++++++++++++++++++++++++++++++++
//++++++++++++++++++++++++++++++++++++++++++++++++++++++++

	//Hold The Brake Released Texture
	private Texture2D BrakeTextureReleased;
	//Hold The Brake Pressed Texture
	private Texture2D BrakeTexturePressed;
	//Hold the current Brake Texture Showed
	private Texture2D ActiveBrakeTexture;
	//Hold the value if the player pressed Brake
	public bool BrakePressed;
	
	//Hold The position of the Brake Rectangle
	private Rect BrakeRect;
	//Holds The X position of the Brake
	private float BrakeX;
	//Holds The Y position of the brake
	private float BrakeY;
	//Holds The width of the Brake
	private float BrakeWidth;
	//Holds The height of the Brake
	private float BrakeHeight;
	
	
//++++++++++++++++++++++++++++++++++++++++++++++++++++++++
//++++++++++++++++++++++++++++++++++++++++++++++++++++++++

	//Hold The Accelerator Released Texture
	private Texture2D AcceleratorTextureReleased;
	//Hold The Accelerator Pressed Texture
	private Texture2D AcceleratorTexturePressed;
	//Hold the current Accelerator Texture Showed
	private Texture2D ActiveAcceleratorTexture;
	//Hold the value if the Accelerator was Pressed
	public bool AcceleratorPressed;
	
	//Hold the position of the AcceleratorRect
	private Rect AcceleratorRect;
	//Hold The X position of The Accelerator
	private float AcceleratorX;
	//Hold The Y position of The Accelerator
	private float AcceleratorY;
	//Hold The width position of The Accelerator
	private float AcceleratorWidth;
	//Hold The height position of The Accelerator
	private float AcceleratorHeight;
	
		
//++++++++++++++++++++++++++++++++++++++++++++++++++++++++
//++++++++++++++++++++++++++++++++++++++++++++++++++++++++

	//Hold the Drive Transmission Texture
	private Texture2D TransmissionDriveTexture;
	//Hold The Reverse Transmission Texture
	private Texture2D TransmissionReverseTexture;
	//Hold the current Transmission Texture Showed
	private Texture2D ActiveTransmissionTexture;
	//is the Transmissiion in Drive
	public bool TransmissionDrive = true;
	
	//Hold The Transmission Rect Position
	private Rect TransmissionRect;
	//Hold the X position of the Transmission
	private float TransmissionX;
	//Hold the Y position of the Transmission
	private float TransmissionY;
	//Hold the Width position of the Transmission
	private float TransmissionWidth;
	//Hold the height position of the Transmission
	private float TransmissionHeight;
	
	//level name
	public static string current_level_name;

	//h is horizontal mooves turning left (<0) right (>0)
	//v is vertical moves accelerate forward (>0) and accelerate backward (<0)
	public static float v;
	public static float h;
	public static bool brake;

	/// <summary>
	/// Playing this needs an AudioSource on the same GameObject; it is looked up when a touch
	/// begins on the gear switch.
	/// </summary>
	public AudioClip transmission_switich_sound;

	void Start ()
	{
		//The Screen size can't be read while the component is constructed, so the sizes are set here
		wheelSize = Screen.width*0.3f;
		BrakeX = Screen.width * 0.75f;
		BrakeY = Screen.height * 0.85f;
		BrakeWidth = Screen.width*0.1f;
		BrakeHeight = Screen.height*0.15f;
		AcceleratorX = Screen.width * 0.9f;
		AcceleratorY = Screen.height * 0.7f;
		AcceleratorWidth = Screen.width*0.1f;
		AcceleratorHeight = Screen.height*0.3f;
		TransmissionX = Screen.width*0.925f;
		TransmissionY = Screen.height*0.45f;
		TransmissionWidth = Screen.width*0.05f;
		TransmissionHeight = Screen.height*0.2f;

//++++++++++++++++++++++++++++++++++++++++++++++++++++++++
//++++++++++++++++++++++++++++++++++++++++++++++++++++++++

		//Get the Brake Released Texture
		BrakeTextureReleased = Resources.Load("break") as Texture2D;
		//Get The Brake Pressed Texture
		BrakeTexturePressed = Resources.Load("break_h") as Texture2D;
		
		

		
//++++++++++++++++++++++++++++++++++++++++++++++++++++++++
//++++++++++++++++++++++++++++++++++++++++++++++++++++++++
		
		//Get the Accelerator Released Texture
		AcceleratorTextureReleased = Resources.Load("race1") as Texture2D;
		//Get The Accelerator Pressed Texture
		AcceleratorTexturePressed = Resources.Load("race_h") as Texture2D;
		
		
//++++++++++++++++++++++++++++++++++++++++++++++++++++++++
//++++++++++++++++++++++++++++++++++++++++++++++++++++++++
		
		//Get the Transmission Drive Texture
		TransmissionDriveTexture = Resources.Load("drive") as Texture2D;
		//Get The Transmission Reverse Texture
		TransmissionReverseTexture = Resources.Load("reverse") as Texture2D;
		
		
//++++++++++++++++++++++++++++++++++++++++++++++++++++++++
//++++++++++++++++++++++++++++++++++++++++++++++++++++++++
		
		//Get The Wheel Texture
		wheelTexture = Resources.Load("Steering1111") as Texture2D;
		// v and h are static and keep their values across scene loads, so they are cleared here;
		// brake is not.
		v = 0;
		h = 0;
		//Here we Set The ActiveTransmissionTexture to Drive Mode as Default
		ActiveTransmissionTexture = TransmissionDriveTexture;
		//Here we Set The ActiveAcceleratorTexture to Released Mode as Default
		ActiveAcceleratorTexture = AcceleratorTextureReleased;
		//Here we Set The ActiveBrakeTexture to Released Mode as Default
		ActiveBrakeTexture = BrakeTextureReleased;


//++++++++++++++++++++++++++++++++++++++++++++++++++++++++
//++++++++++++++++++++++++++++++++++++++++++++++++++++++++
		//Hold the Information if the Wheel is hold and touched or not 
		wheelBeingHeld = false;
		
		//Set the X ,Y, Width and height FOR THE Wheel
		//The Position of the Wheel is toward the X Axis =2.5% of the WIDTH OF THE SCREEN
		//And toward The Y Axis  = Height Of The Screen - (Wheel Size + 2.5% of the Width Of the screen)
		wheelPosition = new Rect(Screen.width * 0.025f,Screen.height - wheelSize - Screen.width * 0.025f, wheelSize, wheelSize);
		// wheelPosition uses GUI coordinates (y down) but wheelCenter uses touch coordinates (y
		// up). With 1000x500 the rect is (25,175,300,300) and the centre is (175,175).
		wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
		wheelAngle = 0;


//++++++++++++++++++++++++++++++++++++++++++++++++++++++++
//++++++++++++++++++++++++++++++++++++++++++++++++++++++++

		//Set The Wheel Accelerator Position TO THE ACCELERATOR RECT
		AcceleratorRect = new Rect(AcceleratorX,AcceleratorY,AcceleratorWidth,AcceleratorHeight);
		//Set The Brake Position TO THE Brake RECT
		BrakeRect = new Rect(BrakeX,BrakeY,BrakeWidth,BrakeHeight);


//++++++++++++++++++++++++++++++++++++++++++++++++++++++++
//++++++++++++++++++++++++++++++++++++++++++++++++++++++++
		//Set The X,Y,Width and Height to The TransmissionRect
		TransmissionRect = new Rect(TransmissionX,TransmissionY - Screen.height * 0.15f,TransmissionWidth + Screen.width*0.05f,
		                            TransmissionHeight + Screen.height * 0.05f);
	}
	
	CarController car;
	
	/// <summary>
	/// The GameObject must carry a CarController; without one, car is null and FixedUpdate throws.
	/// </summary>
	void Awake() {
		car = GetComponent<CarController>();
	}
	
	void Update()
	{
		current_level_name = Application.loadedLevelName;

		if(wheelBeingHeld)
		{
			Vector2 movedPoint = Vector2.zero;
			//Test on touches to get which one the same ID as the first touch
			foreach(Touch touch in Input.touches)
			{
				//Check if this is the touch that holds the wheel
				if(touch.fingerId == touchId)
				{
					//If found than the movedPoint is that touch position
					movedPoint = touch.position;
					//Check if the Touch is ended or Cancelled to Cancel The Touch 
					if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
					{
						// The release applies from the next frame; this frame's drag is still
						// applied below.
						wheelBeingHeld = false;
					}
				}
			}
			//Calculate the angle between the Center Of the Wheel and the new position
			float tempAngle = Vector2.Angle(Vector2.up,movedPoint - wheelCenter);
			//Make Sure that The new Position is away from the wheel center at least 20 pixels
			if(Vector2.Distance(movedPoint,wheelCenter) > 20)
			{
				// Right of the centre a growing angle lowers wheelAngle, and left of it a
				// shrinking angle does. A clockwise drag therefore lowers wheelAngle on both
				// halves, and crossing the top or bottom gives no jump.
				if(movedPoint.x > wheelCenter.x)
				{
					wheelAngle -= tempAngle - wheelTempAngle;
				}
				else
				{
					wheelAngle += tempAngle - wheelTempAngle;
				}
			}
			//Make Sure that the wheel angle do not exceed the maximum angle
			if(wheelAngle > maximumAngle)
			{
				// Clamped to plus or minus maximumAngle. The default of 500 allows more than one
				// full turn either way.
				wheelAngle = maximumAngle;
			}
			//Make Sure that the wheel angle do not exceed the negative maximum angle
			else if(wheelAngle < -maximumAngle)
			{
				wheelAngle = -maximumAngle;
			}
			// Stored even inside the dead zone, so the next move is measured from the latest
			// finger angle.
			wheelTempAngle = tempAngle;
		}
		else
		{
			// A grab needs a Began touch inside the wheel. The touch y is flipped to GUI space
			// because wheelPosition is a GUI rect.
			foreach(Touch touch in Input.touches)
			{
				//If the Touch Began
				if(touch.phase == TouchPhase.Began)
				{
					//And The Position of the Touch is Inside the Area of The Wheel
					if(wheelPosition.Contains(new Vector2(touch.position.x,Screen.height - touch.position.y)))
					{
						//Than we hold the Touch of the Wheel
						wheelBeingHeld = true;
						//Calculate TempAngle
						wheelTempAngle = Vector2.Angle(Vector2.up,touch.position - wheelCenter);
						//Set the value of the Touch ID so that we know which one is the wheel touch
						touchId= touch.fingerId;
					}


				}
			}
			//If the wheel is not touched anymore then we return to the original rotation
			if(!Mathf.Approximately(0,wheelAngle))
			{
				// Springs back at 450 degrees per second, so from the 500 limit it takes about 1.1
				// seconds.
				float deltaRotation = wheelFreeSpeed * Time.deltaTime;
				if(Mathf.Abs(deltaRotation) > Mathf.Abs(wheelAngle))
				{
					wheelAngle = 0;
				}
				else if (wheelAngle > 0)
				{
					wheelAngle -= deltaRotation;
				}
				else
				{
					wheelAngle += deltaRotation;
				}
			}
			
		}
		SteeringAngle = wheelAngle;

		//Check Transmission, Accelerator And Brake Touch
		for(int i=0;i<Input.touches.Length;i++)
		{
			//Check if the player Touched on the Transmission
			if(TransmissionRect.Contains(Input.GetTouch(i).position))
			{
				// TransmissionRect is tested against raw y-up touches: x from 0.925W, y 0.3H to
				// 0.55H from the bottom. That covers the switch drawn at 0.35H to 0.55H. The sound
				// plays when a touch begins inside, but the gear flips only on Ended.
				if(Input.GetTouch(i).phase == TouchPhase.Began)
				{
					//Play sound
					GetComponent<AudioSource>().clip = transmission_switich_sound;
					GetComponent<AudioSource>().Play();
				}

				print("Clicked On Transmission");
				//if the player Lift his Finger Off From the Transmission
				if(Input.GetTouch(i).phase == TouchPhase.Ended)
				{
					//Switch the Transmission Mode
					TransmissionDrive = !TransmissionDrive;
					//if the Transmission is in Drive mode
					if(TransmissionDrive)
					{
						//Than the Active Transmission Texture Set the Drive
						ActiveTransmissionTexture = TransmissionDriveTexture;
					}
					//if the transmission is in Reverse
					else
					{
						//Than the Active Transmission Texture Set the Reverse
						ActiveTransmissionTexture = TransmissionReverseTexture;
					}
				}
			}
			//Check if the player Touched On the Accelerator
			if(AcceleratorRect.Contains(Input.GetTouch(i).position + new Vector2(0,Screen.height - AcceleratorHeight)))
			{

				// Adding H minus the pedal height maps y-up touches onto the y-down rect only
				// because the pedal sits at the screen bottom. With H=1000, touch y 0 to 300
				// becomes 700 to 1000, the rect's range.
				print("Clicked On Accelerator");
				//If the player Placed His finger Down On the Accelerator
				if(Input.GetTouch(i).phase == TouchPhase.Began)
				{
					//Mark the Accelerator as Pressed
					AcceleratorPressed = true;
					ActiveAcceleratorTexture = AcceleratorTexturePressed;
					acceleratorTouchId = Input.GetTouch(i).fingerId;
					//Apply the required Action
					if(TransmissionDrive)
					{
						v = 1f;
					}
					else
					{
						// In reverse the accelerator clears brake; in drive brake is left as it
						// was.
						v = -1f;
						brake = false;
					}
					
				}
			}
			//If the player Lift the Finger that pressed the Accelerator, on it or slid off it
			if(Input.GetTouch(i).phase == TouchPhase.Ended && Input.GetTouch(i).fingerId == acceleratorTouchId)
			{
				//Mark the Accelerator as Released
				AcceleratorPressed = false;
				ActiveAcceleratorTexture = AcceleratorTextureReleased;
				acceleratorTouchId = -1;
				//Stop the Action, unless the Brake is still held
				if(BrakePressed)
				{
					v = -1f;
				}
				else
				{
					v = 0f;
				}
			}
			//Check if the player Touched On the Brake
			if(BrakeRect.Contains(Input.GetTouch(i).position + new Vector2(0,Screen.height - BrakeHeight)))
			{
				
				// Same mapping as the accelerator: touch y 0 to 0.15H becomes 0.85H to H.
				print("Clicked On Brake");
				//if the player Placed his finger down on the Brake
				if(Input.GetTouch(i).phase == TouchPhase.Began)
				{
					//Mark the Brake as Pressed
					BrakePressed = true;
					ActiveBrakeTexture = BrakeTexturePressed;
					brakeTouchId = Input.GetTouch(i).fingerId;
					//Apply the required Action
					brake = true;
					// Brake writes the same v=-1 as reversing. Both pedals share v, so releasing
					// either one gives v back to the other while it is held.
					v = -1f;
				}
			}
			//if the player Lift the finger that pressed the Brake, on it or slid off it
			if(Input.GetTouch(i).phase == TouchPhase.Ended && Input.GetTouch(i).fingerId == brakeTouchId)
			{
				//Mark the Brake as Released
				BrakePressed = false;
				ActiveBrakeTexture = BrakeTextureReleased;
				brakeTouchId = -1;
				//Stop the Action, unless the Accelerator is still held
				if(!AcceleratorPressed)
				{
					v = 0f;
				}
				else if(TransmissionDrive)
				{
					v = 1f;
				}
				else
				{
					v = -1f;
				}
			}
		}
	}
	
	void OnGUI()
	{
		//while the game is paused, we want to hide Wheel,Brake.....
		if(Time.timeScale == 0)
		{
			// turn is not refreshed while paused.
			return;
		}
		// turn is updated only here, so FixedUpdate steers with the value from the last GUI pass.
		// The wheel is rotated by -wheelAngle about its centre plus deltaPivot. The matrix is then
		// restored so the other controls are drawn unrotated.
		turn = GetAngle ();
		//Rotate the GUI so that the Image of the Wheel Rotate as well
		Matrix4x4 oldMatrix = GUI.matrix;
		//Rotate
		GUIUtility.RotateAroundPivot(-wheelAngle,wheelPosition.center + deltaPivot);
		//Draw the Texture of the Wheel
		GUI.DrawTexture(wheelPosition,wheelTexture);
		//Reset the GUI Rotation.
		GUI.matrix = oldMatrix;
		
		//Draw The Transmission Texture
		GUI.DrawTexture(new Rect(TransmissionX,TransmissionY,TransmissionWidth,TransmissionHeight),
		                ActiveTransmissionTexture);
		
		//Draw The Accelerator Texture
		GUI.DrawTexture(new Rect(AcceleratorX,AcceleratorY,AcceleratorWidth,AcceleratorHeight),
		                ActiveAcceleratorTexture);
		//Draw The Brake Texture
		GUI.DrawTexture(new Rect(BrakeX,BrakeY,BrakeWidth,BrakeHeight),
		                ActiveBrakeTexture);
	}
	
	//Get the Rotation of the Wheel
	public float GetAngle()
	{
		return wheelAngle;
	}

	void FixedUpdate()
	{
		//turn it
		h = -turn / 400f;

		// wheelAngle 400 gives h=-1, and the 500 limit gives -1.25. A positive wheelAngle steers
		// with negative h. v is passed as both accelerator and footbrake.
		car.Move(h, v, v);
	}



}
