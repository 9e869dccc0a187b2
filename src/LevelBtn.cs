/*
 * Start seeds LevelsUnlocked to 4 on first run. LevelSelctBtn ignores locked levels, otherwise
 * records LevelSelected, which GameManager uses for unlocking, and loads that scene index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelBtn : MonoBehaviour 
{
	public static int LevelSelected;
	[SerializeField] GameObject loading;

	void Start()
	{
		Time.timeScale = 1;

		if (!PlayerPrefs.HasKey ("LevelsUnlocked")) 
		{
			PlayerPrefs.SetInt ("LevelsUnlocked",4 );
		}
		loading.SetActive (false);
	}

	public void back()
	{
		Application.LoadLevel (Application.loadedLevel-1);
	}


	public void LevelSelctBtn(int levelnum)
	{
		if (PlayerPrefs.GetInt ("LevelsUnlocked") < levelnum) 
		{
			return;
		}
		LevelSelected = levelnum;
		Application.LoadLevel (levelnum);
		loading.SetActive (true);
		AdsManager.Instance.ShowInterstitial ();


	}

}
