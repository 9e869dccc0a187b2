/*
 * Counts timeLeft down each frame, shows it as whole seconds in the attached Text, and turns it
 * red below 17.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarGUI : MonoBehaviour 
{
	bool showtext;
	Text text;
	public float timeLeft = 50;

	void Start () 
	{
		text = GetComponent<Text>();
		showtext = true;
	}

	void Update ()
	{
		timeLeft -= Time.deltaTime;
		if (showtext) 
		{
			text.text= string.Empty + (int)timeLeft;			
		}
		if (timeLeft < 17) 
		{
			text.color = Color.red;
		
		}


	}

}
