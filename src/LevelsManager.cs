/*
 * Draws a paged level-select screen with Unity's immediate-mode GUI and starts an asynchronous
 * scene load when an unlocked level is picked. Start caches the screen size in sw and sh, and
 * every Rect in OnGUI is a fraction of those two values. OnGUI reads PlayerPrefs on each call: a
 * key "LevelN" equal to 1 unlocks level N+1, and a "LevelN_star" key picks the style drawn under
 * level N's button. The mode field selects one of four pages, and a click on a level button sets
 * loadingLevel and stores the AsyncOperation that the progress bar at the end of OnGUI reads.
 */
using UnityEngine;



/// <summary>
/// MonoBehaviour that does all its work in Start and OnGUI; it has no public methods, so other
/// scripts affect it only through the PlayerPrefs keys it reads and the two inspector fields.
/// </summary>
public class LevelsManager : MonoBehaviour
{

	/// <summary>
	/// Every element is drawn with a style taken by index from this skin's customStyles array
	/// (indices 4, 5, 10, 11, 12, 15, 16, 17, 21, 22 and 24 are used), so the assigned skin needs
	/// at least 25 custom styles or the lookup throws as soon as OnGUI runs.
	/// </summary>
	public GUISkin menuSkin;
	private Vector3 scale;

	/// <summary>
	/// Drawn with GUI.DrawTexture into a rect whose width grows with the load progress, so the
	/// texture is stretched to whatever width that rect has on the current frame.
	/// </summary>
	public Texture2D progressBar;
	
	/// <summary>
	/// Assigned by whichever level button was clicked last; it is read only inside the loadingLevel
	/// block at the end of OnGUI, which is entered only after such a click has set it.
	/// </summary>
	private AsyncOperation async;
	
	/// <summary>
	/// Holds the last value read from async.progress; it is copied fresh on every OnGUI call while
	/// loading and only feeds the bar width.
	/// </summary>
	private float progress;
	/// <summary>
	/// False from Start until a level button is clicked, then true for the rest of this scene's
	/// life; it is the only gate on reading async and drawing the progress bar.
	/// </summary>
	private bool loadingLevel;
	
	/// <summary>
	/// Both sizes are read once, in Start. Every Rect below scales from them, so the layout does
	/// not follow a resolution or orientation change made after that.
	/// </summary>
	private float sw;
	private float sh;
	/// <summary>
	/// Page selector: 1 shows levels 1 to 9, 2 shows 10 to 18, 3 shows 19 to 27 and 4 shows 28 to
	/// 30. The arrow buttons keep it between 1 and 4, and it starts at 1 so the first page is shown
	/// on entry.
	/// </summary>
	private int mode = 1; // value to change for achieve more window levels, at least 4
	private float originalWidth = 340.0f, originalHeight = 1136.0f; // w/h
	private int count;

	/// <summary>
	/// Runs before the first OnGUI call, so the layout never sees sw and sh at their default of
	/// zero, which would collapse every Rect to a point at the origin.
	/// </summary>
	void Start()
	{
		// Screen.width and Screen.height are integers in pixels; storing them as floats lets every
		// multiplication below stay in float without casts.
		sw = Screen.width;
		sh = Screen.height;
		// Resets the loading state so no progress bar is drawn and async is not read until a level
		// is actually chosen.
		loadingLevel=false;
		count=0;
	}

	void Update ()
	{}

	/// <summary>
	/// Immediate-mode GUI: Unity may call this several times per frame (layout, input and repaint
	/// events), and the whole screen is rebuilt on each call. GUI.Button returns true only on the
	/// call that handles the click, so each branch below runs once per press. Elements drawn later
	/// appear above earlier ones, which is why the progress bar comes last.
	/// </summary>
	void OnGUI ()
	{
		// Header strip across the full width and the top 15 percent of the screen; with an 1136
		// pixel high screen it is about 170 pixels tall.
		GUI.Box (new Rect (0, 0, sw, sh * 0.15f), string.Empty, menuSkin.customStyles [24]); // portada

		// Left arrow at the vertical middle of the left edge; it moves one page back and does
		// nothing on page 1, so mode never drops below 1.
		if (GUI.Button (new Rect (sw * 0.05f, sh * 0.45f, sw * 0.1f, sh * 0.15f), string.Empty, menuSkin.customStyles [4])) // <
		{ if (mode > 1) { mode--; } }
		// Right arrow mirrored on the right side (x at 85 percent of the width, 10 percent wide,
		// so it ends at 95 percent); it stops at page 4, the last case the switch handles.
		if (GUI.Button (new Rect (sw * 0.85f, sh * 0.45f, sw * 0.1f, sh * 0.15f), string.Empty, menuSkin.customStyles [5])) // >
		{ if (mode < 4) { mode++; } }
			
			
		// Footer strip covering the bottom 15 percent; together with the header it leaves the band
		// from 15 to 85 percent of the height for the level grid.
		GUI.Box (new Rect (0, sh * 0.85f, sw, sh * 0.15f), string.Empty, menuSkin.customStyles [21]); //bottom
		// Back button inside the footer, starting 89 percent down the screen and 10 percent tall,
		// so it ends one percent above the bottom edge.
		if (GUI.Button (new Rect (sw*0.02f, sh*0.89f, sw*0.15f, sh*0.1f), string.Empty, menuSkin.customStyles [22])) //back
		{
			// Loads synchronously the scene whose build index is one below the current one, so
			// this screen relies on its position in the build settings rather than a scene name.
			Application.LoadLevel (Application.loadedLevel - 1);
		}

		// Each case draws a grid of up to three rows by three columns. Button columns start at 22,
		// 42 and 62 percent of the width and rows at 22.5, 42.5 and 62.5 percent of the height;
		// the star box for a slot sits 2.5 percent further right and 12.5 percent lower, so with
		// sh = 1136 a first-row button starts at about 256 pixels and its star box at about 398.
		switch (mode)
		{
		case 1:
			// Star display for a level: value 1 draws style 16, 2 draws style 15, 3 draws style
			// 17, and any other value, including the 0 that GetInt returns for a key never
			// written, draws style 12. Exactly one of the four boxes is drawn for each slot.
			if (PlayerPrefs.GetInt ("Level1_star") == 1)
			{GUI.Box (new Rect (sw * 0.245f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
			if (PlayerPrefs.GetInt ("Level1_star") == 2)
			{GUI.Box (new Rect (sw * 0.245f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
			if (PlayerPrefs.GetInt ("Level1_star") == 3)
			{GUI.Box (new Rect (sw * 0.245f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
			// Fallback branch, the only one taken on a fresh install where no star keys exist yet,
			// since GetInt then returns 0 for each of them.
			if(PlayerPrefs.GetInt ("Level1_star")!=1 && PlayerPrefs.GetInt ("Level1_star")!=2 && PlayerPrefs.GetInt ("Level1_star")!=3)
			{GUI.Box (new Rect (sw * 0.245f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
			// Level 1 has no unlock check, so it is the one level that is always playable, even
			// before any PlayerPrefs keys are written.
			if (GUI.Button (new Rect (sw*0.22f, sh*0.225f, sw*0.15f, sh*0.1f), "1", menuSkin.customStyles [10]))
			{
				// The flag is set in the same branch that assigns async, so by the time the block
				// at the end of OnGUI reads async.progress the operation already exists.
				loadingLevel=true;
				// Scenes are loaded by name, so a scene named exactly "Level1" to "Level30" has to
				// be in the build for each button to work.
				async = Application.LoadLevelAsync("Level1");
			}

			// Unlock rule used for every slot after the first: level N is shown as playable only
			// when the key for level N-1 equals 1. Any other stored value, or no key at all, shows
			// the locked button instead, and its star box is not drawn.
			if (PlayerPrefs.GetInt ("Level1") == 1)
			{
				if (PlayerPrefs.GetInt ("Level2_star") == 1)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level2_star") == 2)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level2_star") == 3)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level2_star")!=1 && PlayerPrefs.GetInt ("Level2_star")!=2 && PlayerPrefs.GetInt ("Level2_star")!=3)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.42f, sh*0.225f, sw*0.15f, sh*0.1f), "2", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level2");
				}
			}else{
				// Locked placeholder in the same slot, drawn with style 11 and one and a half
				// times as tall as an unlocked button (15 percent of the height instead of 10);
				// its click branch is empty, so pressing it has no effect.
				if (GUI.Button (new Rect (sw*0.42f, sh*0.225f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}

			// Third column of the first row; it follows the same pattern with x at 62 percent for
			// the button and 64.5 percent for the star box.
			if (PlayerPrefs.GetInt ("Level2") == 1)
			{
				if (PlayerPrefs.GetInt ("Level3_star") == 1)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level3_star") == 2)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level3_star") == 3)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level3_star")!=1 && PlayerPrefs.GetInt ("Level3_star")!=2 && PlayerPrefs.GetInt ("Level3_star")!=3)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.62f, sh*0.225f, sw*0.15f, sh*0.1f), "3", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level3");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.62f, sh*0.225f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}

			// Second row starts here: same columns as the first row, with the button top moved
			// down to 42.5 percent and the star box to 55 percent of the height.
			if (PlayerPrefs.GetInt ("Level3") == 1)
			{
				if (PlayerPrefs.GetInt ("Level4_star") == 1)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level4_star") == 2)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level4_star") == 3)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level4_star")!=1 && PlayerPrefs.GetInt ("Level4_star")!=2 && PlayerPrefs.GetInt ("Level4_star")!=3)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.22f, sh*0.425f, sw*0.15f, sh*0.1f), "4", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level4");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.22f, sh*0.425f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}	

			// The gate key is always the previous level's key, so unlocking is a chain; with
			// Level1 to Level3 set to 1 and Level4 unset, levels 1 to 4 are playable and 5 to 30
			// show locked buttons.
			if (PlayerPrefs.GetInt ("Level4") == 1)
			{
				if (PlayerPrefs.GetInt ("Level5_star") == 1)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level5_star") == 2)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level5_star") == 3)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level5_star")!=1 && PlayerPrefs.GetInt ("Level5_star")!=2 && PlayerPrefs.GetInt ("Level5_star")!=3)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.42f, sh*0.425f, sw*0.15f, sh*0.1f), "5", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level5");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.42f, sh*0.425f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}

			if (PlayerPrefs.GetInt ("Level5") == 1)
			{
				if (PlayerPrefs.GetInt ("Level6_star") == 1)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level6_star") == 2)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level6_star") == 3)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level6_star")!=1 && PlayerPrefs.GetInt ("Level6_star")!=2 && PlayerPrefs.GetInt ("Level6_star")!=3)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.62f, sh*0.425f, sw*0.15f, sh*0.1f), "6", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level6");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.62f, sh*0.425f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}

			// Third row: button top at 62.5 percent and star box at 75 percent of the height; with
			// sh = 1136 the star box ends near 909 pixels, which is below where the footer strip
			// begins at about 966 only by the box height of 57 pixels.
			if (PlayerPrefs.GetInt ("Level6") == 1)
			{
				if (PlayerPrefs.GetInt ("Level7_star") == 1)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level7_star") == 2)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level7_star") == 3)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level7_star")!=1 && PlayerPrefs.GetInt ("Level7_star")!=2 && PlayerPrefs.GetInt ("Level7_star")!=3)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.22f, sh*0.625f, sw*0.15f, sh*0.1f), "7", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level7");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.22f, sh*0.625f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}

			if (PlayerPrefs.GetInt ("Level7") == 1)
			{
				if (PlayerPrefs.GetInt ("Level8_star") == 1)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level8_star") == 2)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level8_star") == 3)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level8_star")!=1 && PlayerPrefs.GetInt ("Level8_star")!=2 && PlayerPrefs.GetInt ("Level8_star")!=3)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.42f, sh*0.625f, sw*0.15f, sh*0.1f), "8", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level8");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.42f, sh*0.625f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}

			if (PlayerPrefs.GetInt ("Level8") == 1)
			{
				if (PlayerPrefs.GetInt ("Level9_star") == 1)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level9_star") == 2)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level9_star") == 3)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level9_star")!=1 && PlayerPrefs.GetInt ("Level9_star")!=2 && PlayerPrefs.GetInt ("Level9_star")!=3)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.62f, sh*0.625f, sw*0.15f, sh*0.1f), "9", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level9");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.62f, sh*0.625f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}
			
			// Without this break the case would not compile in C#, since each switch section has
			// to end with a jump.
			break;

		// Page 2 repeats the nine-slot grid for levels 10 to 18 with the same coordinates as page
		// 1, so slot positions depend only on the position within the page and not on the level
		// number.
		case 2:
			
			// The first slot of this page is gated on the last level of page 1, so the chain of
			// unlocks continues across pages; this slot, unlike level 1, can be locked.
			if (PlayerPrefs.GetInt ("Level9") == 1)
				
			{
				if (PlayerPrefs.GetInt ("Level10_star") == 1)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level10_star") == 2)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level10_star") == 3)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level10_star")!=1 && PlayerPrefs.GetInt ("Level10_star")!=2 && PlayerPrefs.GetInt ("Level10_star")!=3)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				// The label is the level number as text, while the scene name passed below is
				// "Level" followed by the same number; the two are kept in step by hand in each
				// branch.
				if (GUI.Button (new Rect (sw*0.22f, sh*0.225f, sw*0.15f, sh*0.1f), "10", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level10");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.22f, sh*0.225f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}

			if (PlayerPrefs.GetInt ("Level10") == 1)
			{
				if (PlayerPrefs.GetInt ("Level11_star") == 1)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level11_star") == 2)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level11_star") == 3)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level11_star")!=1 && PlayerPrefs.GetInt ("Level11_star")!=2 && PlayerPrefs.GetInt ("Level11_star")!=3)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.42f, sh*0.225f, sw*0.15f, sh*0.1f), "11", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level11");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.42f, sh*0.225f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}

			if (PlayerPrefs.GetInt ("Level11") == 1)
			{
				if (PlayerPrefs.GetInt ("Level12_star") == 1)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level12_star") == 2)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level12_star") == 3)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level12_star")!=1 && PlayerPrefs.GetInt ("Level12_star")!=2 && PlayerPrefs.GetInt ("Level12_star")!=3)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.62f, sh*0.225f, sw*0.15f, sh*0.1f), "12", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level12");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.62f, sh*0.225f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}	

			if (PlayerPrefs.GetInt ("Level12") == 1)
			{
				if (PlayerPrefs.GetInt ("Level13_star") == 1)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level13_star") == 2)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level13_star") == 3)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level13_star")!=1 && PlayerPrefs.GetInt ("Level13_star")!=2 && PlayerPrefs.GetInt ("Level13_star")!=3)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.22f, sh*0.425f, sw*0.15f, sh*0.1f), "13", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level13");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.22f, sh*0.425f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}	

			if (PlayerPrefs.GetInt ("Level13") == 1)
			{
				if (PlayerPrefs.GetInt ("Level14_star") == 1)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level14_star") == 2)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level14_star") == 3)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level14_star")!=1 && PlayerPrefs.GetInt ("Level14_star")!=2 && PlayerPrefs.GetInt ("Level14_star")!=3)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.42f, sh*0.425f, sw*0.15f, sh*0.1f), "14", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level14");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.42f, sh*0.425f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}

			if (PlayerPrefs.GetInt ("Level14") == 1)
			{
				if (PlayerPrefs.GetInt ("Level15_star") == 1)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level15_star") == 2)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level15_star") == 3)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level15_star")!=1 && PlayerPrefs.GetInt ("Level15_star")!=2 && PlayerPrefs.GetInt ("Level15_star")!=3)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.62f, sh*0.425f, sw*0.15f, sh*0.1f), "15", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level15");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.62f, sh*0.425f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}


			// Third row of page 2; the x and y values match those used for levels 7 to 9, only the
			// PlayerPrefs keys, the label and the scene name change.
			if (PlayerPrefs.GetInt ("Level15") == 1)
			{
				if (PlayerPrefs.GetInt ("Level16_star") == 1)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level16_star") == 2)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level16_star") == 3)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level16_star")!=1 && PlayerPrefs.GetInt ("Level16_star")!=2 && PlayerPrefs.GetInt ("Level16_star")!=3)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.22f, sh*0.625f, sw*0.15f, sh*0.1f), "16", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level16");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.22f, sh*0.625f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}	

			if (PlayerPrefs.GetInt ("Level16") == 1)
			{
				if (PlayerPrefs.GetInt ("Level17_star") == 1)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level17_star") == 2)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level17_star") == 3)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level17_star")!=1 && PlayerPrefs.GetInt ("Level17_star")!=2 && PlayerPrefs.GetInt ("Level17_star")!=3)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.42f, sh*0.625f, sw*0.15f, sh*0.1f), "17", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level17");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.42f, sh*0.625f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}

			if (PlayerPrefs.GetInt ("Level17") == 1)
			{
				if (PlayerPrefs.GetInt ("Level18_star") == 1)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level18_star") == 2)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level18_star") == 3)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level18_star")!=1 && PlayerPrefs.GetInt ("Level18_star")!=2 && PlayerPrefs.GetInt ("Level18_star")!=3)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.62f, sh*0.625f, sw*0.15f, sh*0.1f), "18", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level18");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.62f, sh*0.625f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}
			
			break;
		// Page 3 holds levels 19 to 27 and is gated from level 18, the last slot of page 2.
		case 3:
			// Same unlock test as before: level 19 becomes playable only when the key for level 18
			// equals 1.
			if (PlayerPrefs.GetInt ("Level18") == 1)
				
			{
				if (PlayerPrefs.GetInt ("Level19_star") == 1)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level19_star") == 2)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level19_star") == 3)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level19_star")!=1 && PlayerPrefs.GetInt ("Level19_star")!=2 && PlayerPrefs.GetInt ("Level19_star")!=3)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.22f, sh*0.225f, sw*0.15f, sh*0.1f), "19", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level19");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.22f, sh*0.225f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}

			if (PlayerPrefs.GetInt ("Level19") == 1)
			{
				if (PlayerPrefs.GetInt ("Level20_star") == 1)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level20_star") == 2)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level20_star") == 3)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level20_star")!=1 && PlayerPrefs.GetInt ("Level20_star")!=2 && PlayerPrefs.GetInt ("Level20_star")!=3)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.42f, sh*0.225f, sw*0.15f, sh*0.1f), "20", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level20");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.42f, sh*0.225f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}

			if (PlayerPrefs.GetInt ("Level20") == 1)
			{
				if (PlayerPrefs.GetInt ("Level21_star") == 1)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level21_star") == 2)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level21_star") == 3)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level21_star")!=1 && PlayerPrefs.GetInt ("Level21_star")!=2 && PlayerPrefs.GetInt ("Level21_star")!=3)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.62f, sh*0.225f, sw*0.15f, sh*0.1f), "21", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level21");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.62f, sh*0.225f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}

			if (PlayerPrefs.GetInt ("Level21") == 1)
			{
				if (PlayerPrefs.GetInt ("Level22_star") == 1)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level22_star") == 2)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level22_star") == 3)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level22_star")!=1 && PlayerPrefs.GetInt ("Level22_star")!=2 && PlayerPrefs.GetInt ("Level22_star")!=3)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.22f, sh*0.425f, sw*0.15f, sh*0.1f), "22", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level22");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.22f, sh*0.425f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}	

			if (PlayerPrefs.GetInt ("Level22") == 1)
			{
				if (PlayerPrefs.GetInt ("Level23_star") == 1)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level23_star") == 2)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level23_star") == 3)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level23_star")!=1 && PlayerPrefs.GetInt ("Level23_star")!=2 && PlayerPrefs.GetInt ("Level23_star")!=3)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.42f, sh*0.425f, sw*0.15f, sh*0.1f), "23", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level23");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.42f, sh*0.425f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}

			if (PlayerPrefs.GetInt ("Level23") == 1)
			{
				if (PlayerPrefs.GetInt ("Level24_star") == 1)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level24_star") == 2)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level24_star") == 3)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level24_star")!=1 && PlayerPrefs.GetInt ("Level24_star")!=2 && PlayerPrefs.GetInt ("Level24_star")!=3)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.55f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.62f, sh*0.425f, sw*0.15f, sh*0.1f), "24", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level24");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.62f, sh*0.425f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}


			if (PlayerPrefs.GetInt ("Level24") == 1)
			{
				if (PlayerPrefs.GetInt ("Level25_star") == 1)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level25_star") == 2)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level25_star") == 3)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level25_star")!=1 && PlayerPrefs.GetInt ("Level25_star")!=2 && PlayerPrefs.GetInt ("Level25_star")!=3)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.22f, sh*0.625f, sw*0.15f, sh*0.1f), "25", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level25");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.22f, sh*0.625f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}	

			if (PlayerPrefs.GetInt ("Level25") == 1)
			{
				if (PlayerPrefs.GetInt ("Level26_star") == 1)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level26_star") == 2)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level26_star") == 3)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level26_star")!=1 && PlayerPrefs.GetInt ("Level26_star")!=2 && PlayerPrefs.GetInt ("Level26_star")!=3)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.42f, sh*0.625f, sw*0.15f, sh*0.1f), "26", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level26");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.42f, sh*0.625f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}

			if (PlayerPrefs.GetInt ("Level26") == 1)
			{
				if (PlayerPrefs.GetInt ("Level27_star") == 1)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level27_star") == 2)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level27_star") == 3)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level27_star")!=1 && PlayerPrefs.GetInt ("Level27_star")!=2 && PlayerPrefs.GetInt ("Level27_star")!=3)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.75f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.62f, sh*0.625f, sw*0.15f, sh*0.1f), "27", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level27");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.62f, sh*0.625f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}
			
			break;

		// Page 4 fills only the first row with levels 28 to 30, so the second and third rows of
		// the grid stay empty on this page.
		case 4:
			

			// Gated on level 27, the last slot of page 3, keeping the chain unbroken from level 1
			// to level 30.
			if (PlayerPrefs.GetInt ("Level27") == 1)
				
			{
				if (PlayerPrefs.GetInt ("Level28_star") == 1)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level28_star") == 2)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level28_star") == 3)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level28_star")!=1 && PlayerPrefs.GetInt ("Level28_star")!=2 && PlayerPrefs.GetInt ("Level28_star")!=3)
				{GUI.Box (new Rect (sw * 0.245f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.22f, sh*0.225f, sw*0.15f, sh*0.1f), "28", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level28");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.22f, sh*0.225f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}

			if (PlayerPrefs.GetInt ("Level28") == 1)
			{
				if (PlayerPrefs.GetInt ("Level29_star") == 1)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level29_star") == 2)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level29_star") == 3)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level29_star")!=1 && PlayerPrefs.GetInt ("Level29_star")!=2 && PlayerPrefs.GetInt ("Level29_star")!=3)
				{GUI.Box (new Rect (sw * 0.45f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				if (GUI.Button (new Rect (sw*0.42f, sh*0.225f, sw*0.15f, sh*0.1f), "29", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level29");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.42f, sh*0.225f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}

			// Level 30 is the last level this screen offers; no slot reads the key for level 30 as
			// a gate.
			if (PlayerPrefs.GetInt ("Level29") == 1)
			{
				if (PlayerPrefs.GetInt ("Level30_star") == 1)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [16]);}
				if (PlayerPrefs.GetInt ("Level30_star") == 2)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [15]);}
				if (PlayerPrefs.GetInt ("Level30_star") == 3)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [17]);}
				if(PlayerPrefs.GetInt ("Level30_star")!=1 && PlayerPrefs.GetInt ("Level30_star")!=2 && PlayerPrefs.GetInt ("Level30_star")!=3)
				{GUI.Box (new Rect (sw * 0.645f, sh * 0.35f, sw * 0.1f, sh * 0.05f), string.Empty, menuSkin.customStyles [12]);}
				// Same button geometry as every other third-column first-row slot: 62 percent
				// across, 22.5 percent down, 15 percent wide and 10 percent tall.
				if (GUI.Button (new Rect (sw*0.62f, sh*0.225f, sw*0.15f, sh*0.1f), "30", menuSkin.customStyles [10]))
				{
					loadingLevel=true;
					async = Application.LoadLevelAsync("Level30");
				}
			}else{
				if (GUI.Button (new Rect (sw*0.62f, sh*0.225f, sw*0.15f, sh*0.15f), string.Empty, menuSkin.customStyles [11]))
				{}}
			// Ends page 4; control then falls to the loading check after the switch, which runs on
			// every page.
			break;
		// Reached only if mode holds a value outside 1 to 4; the arrow buttons above never move it
		// there, and in that case no level slots are drawn, only this message is printed to the
		// console on each OnGUI call.
		default:
			print ("Incorrect intelligence level.");
			break;
		}
		
		// Skipped until a level button has been clicked; drawing it after the grid puts the bar on
		// top of any level slot it overlaps.
		if(loadingLevel){
			// AsyncOperation.progress runs from 0 toward 1 as the scene loads; it is re-read on
			// every OnGUI call so the bar grows while this scene keeps running.
			progress = async.progress;
			// The bar starts at 10 percent of the width and 80 percent of the height and is 5
			// percent of the height tall; its width is 90 percent of the screen width times the
			// clamped progress. With sw = 640 and progress 0.5 it is 640 × 0.9 × 0.5 = 288 pixels
			// wide, and at full progress it reaches 576 pixels, so it ends at the right edge of
			// the screen.
			GUI.DrawTexture(new Rect(sw*0.1f,sh*0.8f,sw*0.9f*Mathf.Clamp01(progress),sh*0.1f/2),progressBar);
		}


	}


}
