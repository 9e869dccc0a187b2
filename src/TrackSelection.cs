/*
 * Runs a tractor selection screen where only the tractor at the static index currenttruck is
 * active at a time. The left and right buttons step that index with wraparound, turn the matching
 * tractor on and the rest off, and call Showinfo. Showinfo sets the three power sliders and shows
 * a locked state unless the saved "points" total meets that tractor's threshold. Update eases the
 * camera along x to the selected tractor. Back and Play load the scene one build index below or
 * above the current one.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrackSelection : MonoBehaviour
{
    [SerializeField] GameObject[] tractor;
    [SerializeField] Transform cam;
	/// <summary>
	/// Being static, the selection keeps its value across scene loads while the game runs, so Start
	/// restores it and the tractor1 to tractor3 flags report it, with at most one of them true.
	/// </summary>
	public static int currenttruck=0;
	public static int hp;
	public static bool tractor1 { get { return currenttruck == 0; } }
	public static bool tractor2 { get { return currenttruck == 1; } }
	public static bool tractor3 { get { return currenttruck == 2; } }
    /// <summary>
    /// This holds the camera target x for each tractor index.
    /// </summary>
    [SerializeField] float[] xpos;
    bool changepos=false;
	[SerializeField] GameObject Lockedimage,Playbutton;
	[SerializeField] Text Infotext,TotalCointext;
	[SerializeField] Slider[] power;
	[SerializeField] Text[] PowerText;

	void Start()
	{
		// GetInt returns 0 when "points" was never saved, so the label then reads "0$".
		TotalCointext.text=PlayerPrefs.GetInt ("points").ToString()+"$";
		// The stored tractor is shown, and the camera eases to it, with its stats.
		for (int i = 0; i < tractor.Length; i++) {
			tractor [i].SetActive(i == currenttruck);
		}
		Showinfo ();
		changepos = true;
	}
	//================================================Right button=====================================================//
	public void  Rightbtn()
	{
		// With three tractors, index 2 becomes 3, which is greater than 2, so it wraps to 0.
		currenttruck = currenttruck + 1;
		if (currenttruck > tractor.Length-1) {
			currenttruck = 0;
		}
		for (int i = 0; i < tractor.Length; i++) {
			tractor [i].SetActive(false);
		}
		tractor [currenttruck].SetActive (true);
		Showinfo ();
        changepos = true;
	}
	//================================================Left button=====================================================//
	public void Leftbtn()
	{
		// Index 0 becomes -1 and wraps to the last tractor, which is index 2 when there are three.
		currenttruck = currenttruck - 1;
		if (currenttruck < 0) {
			currenttruck = tractor.Length-1;
		}
		for (int i = 0; i < tractor.Length; i++) {
			tractor [i].SetActive(false);
		}
		tractor [currenttruck].SetActive (true);
		Showinfo ();
        changepos = true;
    }

	//=============================================ShowInfo===================================================//
	void Showinfo()
	{
		// The loops write only slider indices 0 to 2. Points are compared but never spent. For
		// example, 7000 points unlocks tractor 1 but not tractor 2. An index above 2 matches no
		// case, so the previous display stays.
		switch (currenttruck) {
		case 0:
			Lockedimage.SetActive(false);
			Playbutton.SetActive (true);
			Infotext.text=string.Empty;

			for (int i = 0; i < power.Length; i++) {
				if (i==0) {
					PowerText [i].text = "40";
					power [i].value = 40;
				}
				if (i==1) {
					PowerText [i].text = "45";
					power [i].value = 45;
				}
				if (i==2) {
					PowerText [i].text = "50";
					power [i].value = 50;
				}
			}
			break;
		case 1:

			for (int i = 0; i < power.Length; i++) {
				if (i==0) {
					PowerText [i].text = "50";
					power [i].value = 50;
				}
				if (i==1) {
					PowerText [i].text = "60";
					power [i].value = 60;
				}
				if (i==2) {
					PowerText [i].text = "70";
					power [i].value = 70;
				}
			}


			// The check uses >=, so exactly 5000 points unlocks this tractor.
			if (PlayerPrefs.GetInt ("points") >= 5000) {
				Lockedimage.SetActive(false);
				Playbutton.SetActive (true);	
				Infotext.text=string.Empty;
			} else {
				Lockedimage.SetActive(true);
				Playbutton.SetActive (false);	
				Infotext.text="For Unlock Get 5000$"; 
			
			}
			break;
		case 2:
			for (int i = 0; i < power.Length; i++) {
				if (i==0) {
					PowerText [i].text = "60";
					power [i].value = 60;
				}
				if (i==1) {
					PowerText [i].text = "70";
					power [i].value = 70;
				}
				if (i==2) {
					PowerText [i].text = "80";
					power [i].value = 80;
				}
			}
			if (PlayerPrefs.GetInt ("points") >= 10000) {
				Lockedimage.SetActive(false);
				Playbutton.SetActive (true);	
				Infotext.text=string.Empty;
			} else {
				Lockedimage.SetActive(true);
				Playbutton.SetActive (false);	
				Infotext.text="For Unlock Get 10000$"; 

			}
			break;
		}
	}
	//==============================Back=====================================================//
	public void back()
	{
		Application.LoadLevel (Application.loadedLevel - 1);
	
	}
	//==============================PLay=====================================================//
	public void PlayBtn()
	{		
		// The static currenttruck is not reset here, so the next scene can read the chosen
		// tractor.
		Application.LoadLevel (Application.loadedLevel + 1);		
	}

    void Update()
    {
        // The flag is set from Start on and never cleared, so the camera eases toward
        // xpos[currenttruck] every frame. Each frame it covers deltaTime*4 of the remaining gap,
        // about 0.067 at 60 fps. xpos needs an entry for every tractor.
        if (changepos)
            cam.position = Vector3.Lerp(cam.position, new Vector3(xpos[currenttruck], cam.position.y, cam.position.z), Time.deltaTime * 4);
    }
}
