/*
 * Runs a timed parking mission: each frame it counts down the mission clock and a start countdown,
 * then reads shared static flags on Parking_Point, childmaker and TrackSelection to decide between
 * a clear, wrong parking or failure. On a result it sets the static stop flags, a message, a
 * button style and the level to load, and mutes the vehicle's audio sources. On a clear it also
 * saves a star rating to PlayerPrefs and slides up to three stars into place.
 */
using UnityEngine;

public class Mission_Status : MonoBehaviour {

	public float MissionTime;
	private int adcounter;
	public static bool gameStopped;
	public GUISkin InGame;
	private string MessageToPrint;
	private int BtnStyle;
	private int BtnLink;
	/// <summary>
	/// Horizontal positions of the three animated stars, and the screen-width positions where each
	/// one stops.
	/// </summary>
	private float t1, t2, t1final, t2final, t3final;
	private bool scndStar, thrdStar;
	private float initialTime;
	private int firstStarCount, secondStarCount,thirdStarCount;
	private bool Paused;
	public AudioClip StarCollection;
	private AudioClip crashed,clearedSound,CountDown;
	public bool trailer;
	/// <summary>
	/// Start countdown in seconds; GameStart turns true once it drops below 1, about three seconds
	/// after load.
	/// </summary>
	private float Counter123 = 4;
	private bool success;
	public static bool TimesUp;
	public GameObject vehicel;
	private bool soundPlayed;

	public static bool GameStart;
	public int starsSpeed=10; 
	private float t3;
	private bool CountDownSound;

	private bool goText;
	private bool gamefailed;
	private AudioClip StartSound;


	void Start () {
		
		adcounter = 0;
		gamefailed = false;
		TrackSelection.hp = PlayerPrefs.GetInt ("HP");
		StartSound = Resources.Load ("Sounds/TRUCK STRAT") as AudioClip;
		GetComponent<AudioSource> ().PlayOneShot (StartSound);
		CountDownSound = true;
		GameStart = false;
		crashed = Resources.Load("Sounds/sndCrash") as AudioClip;
		clearedSound = Resources.Load("Sounds/small-bell-ringing-02") as AudioClip;
		CountDown = Resources.Load("Sounds/timedown") as AudioClip;
		TimesUp = false;
		success = false;

		Paused = false;
		firstStarCount = 0;
		secondStarCount = 0;
		thirdStarCount = 0;
		// Kept so that the star thresholds are fractions of the full mission length.
		initialTime = MissionTime;
		gameStopped = false;
		scndStar = false;
		thrdStar = false;
		// Star stop positions, as fractions of the screen width read at load.
		t1final = (Screen.width * 0.6f);
		t2final = (Screen.width * 0.47f);
		t3final = (Screen.width * 0.31f);
		t3 = (Screen.width*0.2f);
	}
	public void pausedADS(){
		gameStopped = true;
		MessageToPrint = "G a m e  P a u s e d !";									
		BtnStyle = 1;
		// The button target reloads the current level.
		BtnLink = Application.loadedLevel;

		foreach(AudioSource audios in vehicel.GetComponents<AudioSource>()) {
			audios.enabled = false;
		}
	}


	void Update () {
		
		// Playing Countdown
		if (MissionTime < 17 && CountDownSound) {
			// CountDownSound makes this warning play only once, on the first frame the clock falls
			// below 17 seconds.
			GetComponent<AudioSource>().PlayOneShot(CountDown);
			CountDownSound = false;
		}
		// Starting Countdown
		if (Counter123 < 1) {GameStart = true; goText = true;}
		// The go text shows while the counter is between 1 and -1, roughly two seconds.
		if (Counter123 < -1) goText = false;

		// Needed values when game over or won
		MissionTime -= Time.deltaTime;
		Counter123 -= Time.deltaTime;

		// IF PARKED
		if (Parking_Point.Parked) {
			GameManager.isgameWin = true;
			// Playing success sound
			if(!soundPlayed) {
				GetComponent<AudioSource>().PlayOneShot(clearedSound);
				soundPlayed = true;
			}
			
			// Mute Engine Sound
			foreach(AudioSource audios in vehicel.GetComponents<AudioSource>()) {
				audios.enabled = false;
			}

			// Rating by remaining time: with initialTime 60, 30 or more seconds left gives 3
			// stars, 20 to under 30 gives 2, and under 20 gives 1. It is rewritten every frame
			// while parked.
			if (MissionTime >= (initialTime/2)) {
				PlayerPrefs.SetInt (Application.loadedLevelName + "_star", 3);
			}
			else if (MissionTime >= (initialTime/3)&& MissionTime < (initialTime/2)) {	
				PlayerPrefs.SetInt (Application.loadedLevelName + "_star", 2);
			}
			else if (MissionTime < (initialTime/3)) {
				PlayerPrefs.SetInt (Application.loadedLevelName + "_star", 1);
			}

			// Marks the level as completed, using the level name as the key.
			PlayerPrefs.SetInt (Application.loadedLevelName, 1);
			
			// Each frame moves the first star by starsSpeed plus deltaTime pixels, so its speed
			// depends on frame rate; once it passes 0.59 of the width it snaps to 0.6.
			t1 += Time.deltaTime+starsSpeed;
			if (t1 > (Screen.width*0.59f)) {
				if(firstStarCount<1)
				{firstStarCount++;
				}
				t1 = (Screen.width * 0.6f);
				// The second star is unlocked only if more than a third of the time is left.
				if (MissionTime > (initialTime / 3)) {
					scndStar = true;
				}}
				if (scndStar) {
					
					if(secondStarCount<1)
					{secondStarCount++;
					}
					t2 += Time.deltaTime+starsSpeed;
					if (t2 > (Screen.width*0.47f)) {
						t2 = (Screen.width * 0.47f);
						// The third star needs more than half the time left, and is reached only
						// after the second star's slide ends.
						if (MissionTime > (initialTime / 2)) {
							thrdStar = true;
						}

				}
				
			}
			if (thrdStar) {
				
				if(thirdStarCount<1)
				{thirdStarCount++;
				}
				t3 += Time.deltaTime+starsSpeed;
				if (t3 > (Screen.width*0.3f)) {
					t3 = (Screen.width * 0.31f);
					
				}
			}

			gameStopped = true;
			success = true;
			MessageToPrint = "C l e a r e d !";
			BtnStyle = 2;
			BtnLink = Application.loadedLevel + 1;
		}
		// IF PARKED WRONGLY
		else if (Parking_Point.wrongParking) {
			foreach(AudioSource audios in vehicel.GetComponents<AudioSource>()) {
				audios.enabled = false;
			}
			
			MessageToPrint = "P a r k  W i t h  T r a i l l e r !";
			BtnStyle = 1;
			BtnLink = Application.loadedLevel;
			gameStopped = true;
			TimesUp = true;			
		}
		// IF TIME'S UP
		if (MissionTime <= 0 ) {
			// This check is separate from the parked branch, so it runs whenever the clock reaches
			// zero.
			GameManager.isgameover = true;
			gamefailed = true;
			// Mute Engine Sound
			foreach(AudioSource audios in vehicel.GetComponents<AudioSource>()) {
				audios.enabled = false;
			}
			gameStopped = true;
			TimesUp = true;
			print(childmaker.failed);
			print("TU");
			print(TrackSelection.hp);

			if(childmaker.failed){

				MessageToPrint = "T r a i l e r   C r a s h e d !";
			}
			// Message precedence: zero or negative hp gives the crash message and sound,
			// overriding the trailer message; otherwise the trailer message stays if
			// childmaker.failed is set, else the time's-up message is used.
			if (TrackSelection.hp <= 0)
			{
				MessageToPrint = "C r a s h e d !";

				if(!soundPlayed) {
					GetComponent<AudioSource>().PlayOneShot(crashed);
					soundPlayed = true;
				}
					
			}
			else if (!childmaker.failed)
			MessageToPrint = "T i m e ' s  U p !";

			BtnStyle = 1;
			BtnLink = Application.loadedLevel;
		}

		if(gamefailed){
			// adcounter lets this block run only on the first failure; gamefailed is cleared right
			// after.
			if (adcounter < 1) {
				
				
				adcounter++;
			}
			
			
			gamefailed = false;
		}

	}
		void OnGUI()
	{
	}

	

}
