/*
 * Runs a level's truck look, end screens and pause. Awake picks the truck material from
 * TrackSelection.currenttruck and applies the Sound preference. Update watches the static win and
 * lose flags and half a second later shows the matching panel, hiding otherobj. Each end or pause
 * schedules an ad call that freezes time, and isadshow limits this to one ad until Resume clears
 * it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
 

public class GameManager : MonoBehaviour 
{
	[SerializeField] GameObject pausepanel;
	[SerializeField] GameObject winpanel;
	[SerializeField] GameObject losepanel;

	bool ispause;
	/// <summary>
	/// Statics outlive scene loads, so Awake resets both for every fresh level.
	/// </summary>
	public static bool isgameWin,isgameover=false;
	[SerializeField] GameObject[] otherobj;
	private bool isadshow;
	int LevelNumber;

	[SerializeField] Material[] newmat;
	[SerializeField] MeshRenderer[] truck;

	void Awake()
	{
		Time.timeScale = 1;	
		 
		if (TrackSelection.currenttruck == 0) 
		{
			foreach (MeshRenderer t in truck) 
			{
				t.material = newmat [0];
			}
		}
		else if (TrackSelection.currenttruck == 1) 
		{
			foreach (MeshRenderer t in truck) 
			{
				t.material = newmat [1];
			}
		}
		else if (TrackSelection.currenttruck == 2) 
 		{
			foreach (MeshRenderer t in truck) 
			{
				t.material = newmat [2];
			}
		}

		isgameover = false;
		isgameWin = false;

		if (PlayerPrefs.GetInt ("Sound") == 1) 
		{
			AudioListener.pause = false;
		}
		else if (PlayerPrefs.GetInt ("Sound") == 0) 
		{
			AudioListener.pause = true;
		}
	}


	
	void Start () 
	{
		if (PlayerPrefs.GetInt ("Sound", 0) == 1) 
		{
			AudioListener.pause = false;
		}
		else if (PlayerPrefs.GetInt ("Sound", 0) == 0) 
		{
			AudioListener.pause = true;
		}

	}

	void GameWin()
	{

		Invoke ("Adshow", 0.25f);


		int levelcleared = PlayerPrefs.GetInt ("LevelsUnlocked");
		LevelNumber = LevelBtn.LevelSelected;


		// With LevelsUnlocked at 4, winning level 4 stores 5; winning level 2 changes nothing.
		if (LevelNumber == levelcleared) 
		{
			PlayerPrefs.SetInt("LevelsUnlocked",levelcleared+1);
		}
		winpanel.SetActive (true);
		foreach (GameObject g in otherobj) 
		{
			g.SetActive (false);
		}
	}

	void GameLose()
	{
		Invoke ("Adshowf", 0.25f);

		losepanel.SetActive (true);
		foreach (GameObject g in otherobj) 
		{
			g.SetActive (false);
		}
	}



	void Update ()
	{
		// GameWin is rescheduled each frame until the panel opens; calls queued meanwhile find the
		// count already raised and isadshow set, so they add nothing.
		if (isgameWin && (!winpanel.activeSelf)) 
		{
			Invoke ("GameWin", 0.5f);
		}
		if (isgameover && (!losepanel.activeSelf)) 
		{
			Invoke ("GameLose", 0.5f);
		}

		if (Input.GetKeyDown(KeyCode.Escape)&& (!ispause)&&(!isgameWin)&&(!isgameover)) 
		{
			Pause();
		}
		else if (Input.GetKeyDown (KeyCode.Escape) && ispause&&(!isgameWin)&&(!isgameover)) 
		{
			Resume ();
		}
	
	}

	void Adshowf()
	{
		if (!isadshow) 
		{
			AdsManager.Instance.ShowHeyzappadd ();
			isadshow = true;
		}
		// Time stays frozen even when no ad runs; only Resume or a reload through Awake restores
		// it.
		Time.timeScale = 0;
	}



	void Adshowp()
	{
		if (!isadshow) 
		{
			AdsManager.Instance.ShowUnityAddAndHeyzapp ();
			isadshow = true;
		}
		Time.timeScale = 0;
	}

	void Adshow()
	{
		if (!isadshow) 
		{
			// The 350 points come with the first win ad only.
			PlayerPrefs.SetInt ("points", PlayerPrefs.GetInt ("points") + 350);
			AdsManager.Instance.ShowUnityAddAndAdmob ();
			isadshow = true;
		}
		Time.timeScale = 0;
	}

	public void Pause()
	{
		pausepanel.SetActive (true);
		Invoke ("Adshowp", 0.25f);


		ispause = true;
		foreach (GameObject g in otherobj) 
		{
			g.SetActive (false);
		}
	}

	public void Resume()
	{
		Time.timeScale = 1;
		pausepanel.SetActive (false);
		ispause = false;
		// Clearing the flag lets the next pause show an ad again; a pause ad still pending is dropped.
		isadshow = false;
		CancelInvoke ("Adshowp");

		foreach (GameObject g in otherobj) 
		{
			g.SetActive (true);
		}
	
	}
	public void MainMenuBtn()
	{
		Application.LoadLevel (0);
	}

	public void NextBtn()
	{
		Application.LoadLevel (3);
	}
	public void Restart()
	{

		Application.LoadLevel (Application.loadedLevel); 
	
	}
}
