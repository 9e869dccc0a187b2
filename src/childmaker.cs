/*
 * Lets the player hitch a trailer. Each frame, Update checks whether TargetPoint is within
 * requiredDistacne of this object, and OnGUI shows a button only while it is. Pressing the button
 * connects joint c to TargetVehicle's Rigidbody at a fixed anchor, enables b and sets the static
 * trailerConnected flag. Start resets the static failed and trailerConnected flags.
 */
using UnityEngine;

public class childmaker : MonoBehaviour
{
    public ConfigurableJoint c;
    public SphereCollider b;
    public Rigidbody r;
    private float distance;
    public Transform TargetPoint;
    public Transform TargetVehicle;
    public float requiredDistacne;
    private bool showJointBtn;
    public static bool failed;
    public GUISkin gameSkin;
    public static bool trailerConnected;
    public Vector3 Axis;
    void Start()
    {
        c = GetComponent<ConfigurableJoint>();
        showJointBtn = false;
        failed = false;
        trailerConnected = false;
    }

    void Update()
    {
        distance = Vector3.Distance(TargetPoint.position, transform.position);
        if (distance <= requiredDistacne)
        {
            print("True");
            Debug.LogWarning("tRUE");
            showJointBtn = true;
        
        }
        else
        {
            showJointBtn = false;
        }
    }

    void OnGUI()
    {
        if (showJointBtn && GUI.Button(new Rect(Screen.width*0.01f, Screen.height*0.2f, Screen.width*0.15f, Screen.height*0.2f), string.Empty, gameSkin.customStyles[7]))
        {
            c.connectedBody = TargetVehicle.GetComponent<Rigidbody>();
            c.autoConfigureConnectedAnchor = false;//new store
            c.connectedAnchor = new Vector3(-0.39f, 2.5f, -7); //new store
            b.enabled = true;
            showJointBtn = false;
            trailerConnected = true;
            // A distance is never negative, so from now on Update keeps the button hidden.
            requiredDistacne = -20; 
        }
    }
}
