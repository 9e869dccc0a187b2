using UnityEngine;

public class Destroyit : MonoBehaviour 
{
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// This is checked every frame, and the object is destroyed once the static flag is set.
		if (childmaker.trailerConnected) 
		{
			Destroy (gameObject);
		}	
	}
}
