using UnityEngine;

/// <summary>
/// Draws an on-screen steering wheel and accelerator, brake and transmission buttons, with keyboard
/// fallbacks, and exposes the wheel angle as SteeringAngle and the static turn.
/// </summary>
public class Wheel_Controller : MonoBehaviour {

  public  Texture2D wheelTexture;        // A texture for our wheel
    private float wheelAngle;               // The current angle we are at

    /// <summary>
    /// This is a wheel rotation in degrees, clamped to plus or minus this value, rather than a
    /// wheel-collider steer angle.
    /// </summary>
    public float maximumAngle = 500f;       // Maximum angle (left or right) we can steer
    public float wheelSize = 256f;          // The size of the wheel (based off the texture)
    public Vector2 deltaPivot = Vector2.zero;   // A fudge factor to rotate our wheel over our image
    public float wheelFreeSpeed = 200f,     // A speed to reset the wheel to (if we let go)
    SteeringAngle;                          // A reference to our steering Angle

    /// <summary>
    /// Only the finger that started on the wheel steers it, so other fingers can press the pedals
    /// at the same time.
    /// </summary>
    private int touchId = -1;               // An Id for our touch finger, must be unique
    private bool wheelBeingHeld;            // If the wheel is being held

    public Rect wheelPosition;              // The Rect the wheel occupies
    private Vector2 wheelCenter;            // The Center of the wheel
    private float wheelTempAngle;           // A temporary angle of the wheel
    //************************Brake Variables Start****************************

    public Texture2D BrakeTextureReleased; //references in the inspector
    public Texture2D BrakeTexturePressed;
    private Texture2D ActiveBrakeTexture;
    public bool BrakePressed = false;

    /// <summary>
    /// Start reads the Screen size for these once; later resolution or orientation changes do not
    /// move these buttons.
    /// </summary>
    private float BrakeX;
	private float BrakeY;
	private float BrakeWidth = 100;
	private float BrakeHeight = 100;
    private Rect BrakeRect;

    //************************Brake Variables End****************************


    //************************Acceleartor Variables Start********************

    public Texture2D AcceleratorTextureReleased; //refereneces in the inspector 
    public Texture2D AcceleratorTexturePressed;
    private Texture2D ActiveAcceleratorTexture;
    public bool AcceleratorPressed = false;

    private float AcceleratorX;
    private float AcceleratorY;
    private float AcceleratorWidth = 100;
    private float AcceleratorHeight = 100;
    private Rect AcceleratorRect;
    private int acceleratorTouchId = -1, brakeTouchId = -1; //the fingers that pressed the pedals

    public static float turn;
    //************************Acceleartor Variables End********************



    //************************Transmission Variables Start********************

    public Texture2D TransmissionDriveTexture; //references in the inpsector
    public Texture2D TransmissionReverseTexture;
    private Texture2D ActiveTransmissionTexture;
    public bool TransmissionDrive = true;

    private float TransmissionX;
    private float TransmissionY;
    private float TransmissionWidth = 150;
    private float TransmissionHeight = 150;
    private Rect TransmissionRect;

    //************************Transmission Variables End********************


   
    void Start()
    {
        //the Screen size can't be read while the component is constructed
        BrakeX = Screen.width - AcceleratorWidth - BrakeWidth - 10; //ensures that the boxes are placed in bottom right corner
        BrakeY = Screen.height - BrakeHeight;
        AcceleratorX = Screen.width - AcceleratorWidth;
        AcceleratorY = Screen.height - AcceleratorHeight;
        TransmissionX = Screen.width - TransmissionWidth;
        TransmissionY = Screen.height - AcceleratorHeight - TransmissionHeight - 10; //above the accelerator
        //load the textures needed
        ActiveTransmissionTexture = TransmissionDriveTexture;
        ActiveAcceleratorTexture = AcceleratorTextureReleased;
        ActiveBrakeTexture = BrakeTextureReleased;
        //set up this class
        wheelBeingHeld = false;
        wheelPosition = new Rect(0, Screen.height - wheelSize / 1.5f - 75, wheelSize, wheelSize);
        // GUI rects have y growing downward but touch positions have y growing upward, so the
        // centre's y is flipped to touch space.
        wheelCenter = new Vector2(wheelPosition.x + (wheelPosition.width * 0.5f), Screen.height - wheelPosition.y - (wheelPosition.height * 0.5f));
        wheelAngle = 0;

        //Accelerator
        AcceleratorRect = new Rect(AcceleratorX, AcceleratorY, AcceleratorWidth, AcceleratorHeight);

        //Brake
        BrakeRect = new Rect(BrakeX, BrakeY, BrakeWidth, BrakeHeight);

        //Transmission

        TransmissionRect = new Rect(TransmissionX, TransmissionY, TransmissionWidth, TransmissionHeight);

    }

    void Update()
    {
        if (wheelBeingHeld) //this makes the transition between position
        {                   // a lot smoother by constantly checking 
            Vector2 pos = Vector2.zero; //against where we last were at
            // If the held finger is missing from this frame's touches, pos stays at zero and is
            // measured against the wheel centre as if it were a touch.
            foreach (Touch touch in Input.touches)
            {
                if (touch.fingerId == touchId)
                {
                    pos = touch.position;
                    if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                    {
                        wheelBeingHeld = false;
                    }
                }
            }

            //calculate where we are pressing with respect to the center of the wheel
            float angle = Vector2.Angle(Vector2.up, pos - wheelCenter);

            //if we are a reasonable distance away do some calculations to check our turn angle
            if (Vector2.Distance(pos, wheelCenter) > 20)
            {
                if (pos.x > wheelCenter.x) //if the touch point is past the center x coord
                {
                    // Only the change since last frame is applied. For example, moving from 30 to
                    // 45 degrees on the right side turns the wheel 15 degrees further.
                    wheelAngle -= angle - wheelTempAngle; //substract
                }
                else
                {                           //else add
                    wheelAngle += angle - wheelTempAngle;
                }
            }

            if (wheelAngle > maximumAngle) //if we are over the maximum angle, reset
            {
                wheelAngle = maximumAngle;
            }
            else if (wheelAngle < -maximumAngle)
            {
                wheelAngle = -maximumAngle;
            }

            // Kept even inside the dead zone so the next frame's change is measured from here.
            wheelTempAngle = angle; //reset our angle temp for next frame
        }
        else //if we aren't holding
        {
            foreach (Touch touch in Input.touches) //check for new touches
            {
                if (touch.phase == TouchPhase.Began)
                {
                    // The touch y is flipped because wheelPosition is in GUI space.
                    if (wheelPosition.Contains
(new Vector2(touch.position.x,
Screen.height - touch.position.y)))
                    {
                        //if we press it, we are holding
                        wheelBeingHeld = true;
                        //assign starting point
                        wheelTempAngle = Vector2.Angle(Vector2.up,
                        touch.position - wheelCenter);
                        //Assign our touch id
                        touchId = touch.fingerId;
                    }
                }
            }

            // With no finger held, the wheel returns to zero at wheelFreeSpeed degrees per second.
            // For example, at 200 and 60 fps that is about 3.3 degrees a frame.
            if (!Mathf.Approximately(0, wheelAngle)) //we have released the wheel
            {
                //automatically center the wheel if we are close enough to zero
                float deltaAngle = wheelFreeSpeed * Time.deltaTime;
                if (Mathf.Abs(deltaAngle) > Mathf.Abs(wheelAngle))
                {
                    wheelAngle = 0; //if so we are done, centered
                }
                else if (wheelAngle > 0) //rotate back to zero
                {
                    wheelAngle -= deltaAngle;
                }
                else
                {
                    wheelAngle += deltaAngle;
                }
            }

        }
        SteeringAngle = wheelAngle; //update the SteeringAngle (passed to car controller)


        //*****************Acceleartor (Start)**************************************

        if (Input.GetMouseButton(0))//if they clicked on accelerator
        {
            if (AcceleratorRect.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0))) //check if the mouse position is in the accelerator rect
            {
                // Because the flag is set just above, the inner check is never true and the offset
                // is never applied.
                AcceleratorPressed = true;
                if (AcceleratorPressed == false)
                {
                    AcceleratorY = AcceleratorY + 50;
                }
            }
            else
            {
                AcceleratorPressed = false;
                if (AcceleratorPressed == true)
                {
                    AcceleratorY = AcceleratorY - 50;
                }
            }
        }
        else if (Input.GetMouseButtonUp(0)) //the mouse let go of the accelerator
        {
            AcceleratorPressed = false;
        }
   
    




        for (int i = 0; i < Input.touches.Length; i++) //check for multiple touch rects
        {
            // The transmission hit test flips the touch y to GUI space; the pedal tests add a fixed
            // offset that lines them up with their GUI rects at the screen bottom.
            if (TransmissionRect.Contains(new Vector2(Input.GetTouch(i).position.x, Screen.height - Input.GetTouch(i).position.y))) //checks if touch one screen point is in the transmission rect
            {
                print("Clicked On Transmission");

                // The transmission toggles once per finger lift, not on touch-down, so a held
                // finger does not flip it every frame.
                if (Input.GetTouch(i).phase == TouchPhase.Ended)  //if touch one is in transmission boo and ends
                {
                    TransmissionDrive = !TransmissionDrive;

                    if (TransmissionDrive == true)
                    {
                        ActiveTransmissionTexture = TransmissionDriveTexture;
                    }
                    else
                        ActiveTransmissionTexture = TransmissionReverseTexture;
                }
            }

            if (AcceleratorRect.Contains(Input.GetTouch(i).position + new Vector2(0, Screen.height - AcceleratorHeight))) 
            {
                print("Clicked On Accelerator");

                if (Input.GetTouch(i).phase == TouchPhase.Began)
                {
                    AcceleratorPressed = true;
                    acceleratorTouchId = Input.GetTouch(i).fingerId;
                    // The drawn accelerator moves down 50 pixels while pressed and back up on
                    // release, but AcceleratorRect is not rebuilt, so the hit area stays put.
                    AcceleratorY = AcceleratorY + 50;
                }
            }
            if (Input.GetTouch(i).phase == TouchPhase.Ended && Input.GetTouch(i).fingerId == acceleratorTouchId) //released wherever the finger lifts
            {
                AcceleratorPressed = false;
                acceleratorTouchId = -1;
                AcceleratorY = AcceleratorY - 50;
            }

            if (BrakeRect.Contains(Input.GetTouch(i).position + new Vector2(0, Screen.height - BrakeHeight)))
            {
                print("Clicked On Brake");

                if (Input.GetTouch(i).phase == TouchPhase.Began)
                {
                    BrakePressed = true;
                    brakeTouchId = Input.GetTouch(i).fingerId;
                    BrakeY = BrakeY + 50;
                }
            }
            if (Input.GetTouch(i).phase == TouchPhase.Ended && Input.GetTouch(i).fingerId == brakeTouchId) //released wherever the finger lifts
            {
                BrakePressed = false;
                brakeTouchId = -1;
                BrakeY = BrakeY - 50;
            }
        }



        //*****************Transmission (Start)**************************************

        if (Input.GetKeyDown("t"))
        {
            TransmissionDrive = !TransmissionDrive;
            if (TransmissionDrive == true)
            {
                ActiveTransmissionTexture = TransmissionDriveTexture;
            }
            else
                ActiveTransmissionTexture = TransmissionReverseTexture;
        }

        //*****************Transmission(Ends)**************************************

        //*****************Accelerator (Start)********************


        if (Input.GetKeyDown("w"))
        {
            // The key path and the touch path each add or subtract 50, so a press and release from
            // different sources can leave AcceleratorY drifting.
            AcceleratorPressed = true; //this is true when pressed
            AcceleratorY = AcceleratorY + 50;
        }
        else if (Input.GetKeyUp("w"))
        {
            AcceleratorPressed = false; //this is false when released
            AcceleratorY = AcceleratorY - 50;
        }

        if (AcceleratorPressed)
        {
            ActiveAcceleratorTexture = AcceleratorTexturePressed; //this takes the texture when pressed
        }
        else
            ActiveAcceleratorTexture = AcceleratorTextureReleased; //this takes the texture when released
                                                                   //*****************Accelerator (Ends)********************




        //*****************Brake (Start)********************


        if (Input.GetKeyDown("s"))
        {
            BrakePressed = true; //this is true when pressed
            BrakeY = BrakeY + 50;
        }


        else if (Input.GetKeyUp("s"))
        {
            BrakePressed = false; //this is false when released
            BrakeY = BrakeY - 50;
        }

        if (BrakePressed)
        {
            ActiveBrakeTexture = BrakeTexturePressed; //this takes the texture when pressed
        }
        else
            ActiveBrakeTexture = BrakeTextureReleased; //this takes the texture when released


        //*****************Brake (Ends)********************
        //Exit Game when pressing escape key 
        if (Input.GetKey(KeyCode.Escape))
        {
            // Application.Quit ends the app in a player build.
            Application.Quit();
        }

        if (TransmissionRect.Contains(Input.mousePosition))
        {
            if (Input.GetMouseButtonDown(0))
                print("Clicked On Transmission");
        }

        if (AcceleratorRect.Contains(Input.mousePosition + new Vector3(0, Screen.height - AcceleratorHeight)))
        {

            if (Input.GetMouseButtonDown(0))
                print("Clicked On Accelerator");
        }

        if (BrakeRect.Contains(Input.mousePosition + new Vector3(0, Screen.height - BrakeHeight))) //call rect contains with position compensation.
        {
            if (Input.GetMouseButtonDown(0))
                print("Clicked On Brake");
        }
    }

    void OnGUI()
    {
        // turn is set from OnGUI, so it updates once per GUI event rather than once per frame.
        turn = GetAngle();
        GUI.Label(new Rect(100, 100, 50, 50), turn.ToString());
        // The matrix is saved so the rotation applies only to the wheel texture.
        Matrix4x4 guiTemp = GUI.matrix; //use a temporary variable to store our current gui
                                        //matrix
        GUIUtility.RotateAroundPivot(-wheelAngle,
        wheelPosition.center + deltaPivot); //rotate our gui
        GUI.DrawTexture(wheelPosition, wheelTexture); //draw a texture
        GUI.matrix = guiTemp; //reload our gui matrix so we don't rotate everything

        // Each empty area is used only to draw its background texture at the button position.
        GUILayout.BeginArea(new Rect(TransmissionX, TransmissionY, TransmissionWidth, TransmissionHeight), ActiveTransmissionTexture); //This is used to place the transmission button
        GUILayout.EndArea();

        GUILayout.BeginArea(new Rect(AcceleratorX, AcceleratorY, AcceleratorWidth, AcceleratorHeight), ActiveAcceleratorTexture);  //this is used to place the accelerator button 
        GUILayout.EndArea();

        
        GUI.Box(AcceleratorRect, "Accelerator");
        GUI.Box(BrakeRect, "Brake");
        GUI.Box(TransmissionRect, "Transmission");



        GUILayout.BeginArea(new Rect(BrakeX, BrakeY, BrakeWidth, BrakeHeight), ActiveBrakeTexture);  // this is used to place the brake button 
        GUILayout.EndArea();


    }

    public float GetAngle()
    {
        return wheelAngle; //we can return our angle with this method
    }
}
