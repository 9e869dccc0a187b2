/*
 * Main menu controller: it resets Time.timeScale and applies the saved "Sound" preference (1 on, 0
 * off) to AudioListener.pause and the button sprite. It also lets the player toggle sound, start
 * the next scene, or open a quit panel with Escape.
 */
using UnityEngine;
using UnityEngine.UI;
public class StartScene : MonoBehaviour {
	bool isquite;
	[SerializeField]GameObject quitepanel;
	[SerializeField]Sprite soundon,soundoff;
	[SerializeField]Button soundbtn;


	void Start() {
		Time.timeScale = 1f;
		// On first run, sound defaults to on.
		if (!PlayerPrefs.HasKey ("Sound")) {
			PlayerPrefs.SetInt ("Sound", 1);
			AudioListener.pause = false;

		}
		if (PlayerPrefs.GetInt ("Sound", 0) == 1) {
			soundbtn.GetComponent<Image> ().sprite = soundon;
			AudioListener.pause = false; 
		} else if (PlayerPrefs.GetInt ("Sound", 0) == 0) {
			soundbtn.GetComponent<Image> ().sprite = soundoff;
			AudioListener.pause = true;
		}
	}

	public void SoundSSetting() {
		
		// Flips between 1 and 0; any other stored value leaves the sound and sprite unchanged.
		int sound = PlayerPrefs.GetInt ("Sound");
		
		if (sound == 1) {
			PlayerPrefs.SetInt ("Sound", 0);
			soundbtn.GetComponent<Image> ().sprite = soundoff;  
			//To disable sound
			AudioListener.pause = true;
		} else if (sound == 0) {
			PlayerPrefs.SetInt ("Sound", 1);
			soundbtn.GetComponent<Image> ().sprite = soundon;
			//To enable sound
			AudioListener.pause = false;
		}
	}
	public void play()
	{
		// Loads the scene after this one in build order.
		Application.LoadLevel(Application.loadedLevel + 1); 

	}
	
	
	public void yes()
	{
		Application.Quit();
	}
	public void no()
	{
		quitepanel.SetActive(false);
		isquite=false;
	}
	void Update()
	{
		// Escape toggles the quit panel, with isquite tracking whether it is open, and an ad is
		// shown each time the panel opens.
		if (Input.GetKeyDown(KeyCode.Escape)&&!isquite)
		{
			quitepanel.SetActive(true);
			isquite=true;
			AdsManager.Instance.ShowStartApp();

		}
		else if (Input.GetKeyDown(KeyCode.Escape)&&isquite)
		{
			quitepanel.SetActive(false);
			isquite=false;
			
		}
	}
}
