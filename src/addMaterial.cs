using UnityEngine;

public class addMaterial : MonoBehaviour {

	public Material t1;
	public Material t2;
	public Material t3;
	// Use this for initialization
	void Start () {
		// The checks are independent, so if more than one flag is set the last one applied wins,
		// with tractor3 taking precedence.
		if (TrackSelection.tractor1) {
			GetComponent<Renderer> ().material = t1;
		}
		if (TrackSelection.tractor2) {
			GetComponent<Renderer> ().material = t2;
		}
		if (TrackSelection.tractor3) {
			GetComponent<Renderer> ().material = t3;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
