using UnityEngine;
using UnityEngine.UI;

public class LifeController : MonoBehaviour 
{
	Text Life;
	void Start () 
	{
		Life = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// This is rewritten every frame, so changes to hp appear without any extra calls.
		Life.text=": "+TrackSelection.hp.ToString();
	}
}
