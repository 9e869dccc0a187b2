using UnityEngine;

/// <summary>
/// Both methods are empty, so this component has no effect on the scene.
/// </summary>
public class W_Input_Controller : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame  
	void Update () {
	 
	}
}
