using UnityEngine;

public class bg_music : MonoBehaviour {

	public float timeLeft = 2.0F;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// After the timer runs out the message is written again every frame, and the timer keeps
		// going negative.
		timeLeft -= Time.deltaTime;
		if (timeLeft <= 0.0) 
		{
			GetComponent<GUIText> ().text = "Failed to complete level within time!";
		}
	}
}
