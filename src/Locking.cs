/*
 * Shows the Locked sprite on this Image when LevelNumber exceeds the stored LevelsUnlocked count.
 */
using UnityEngine;
using UnityEngine.UI;

public class Locking : MonoBehaviour
{
	[SerializeField] int LevelNumber;
	[SerializeField] Sprite Locked;
	// Use this for initialization
	void Start ()
	{
		if (PlayerPrefs.GetInt ("LevelsUnlocked") < LevelNumber) 
		{
			gameObject.GetComponent<Image> ().sprite = Locked;
		}
	}
}
