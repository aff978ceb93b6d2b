/*
 * Shows the level-select grid for the mode chosen in ModeSelect and, once a level is picked, plays
 * the ads and then opens the game scene. OnGUI draws only while ModeSelect.mode is 2 and load is
 * still true. Each level's button appears only when its PlayerPrefs key holds its own number;
 * otherwise a lock image is drawn in its place. A click stores the level in
 * LevelManager.levelNumber and starts loadLevel. loadLevel clears load, which hides the whole grid
 * so no second level can be started.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;


public class LevelScript : MonoBehaviour {

	private float native_width = 1280f;
	private float native_height = 800f;
	private float wX;
	private float hY;
	
	public GUIStyle BackgroundText;
	public Rect BackgroundR;
	public GUIStyle button1T, button2T, button3T, button4T, button5T, button6T, button7T, button8T, button9T,
	button10T, button11T, button12T;
	public Rect  button1R, button2R, button3R, button4R, button5R, button6R, button7R, button8R, button9R,
	 button10R, button11R, button12R;

	public GUIStyle lock1;
	public Rect lockR2, lockR3, lockR4, lockR5, lockR6, lockR7, lockR8, lockR9, lockR10, lockR11, lockR12;

	public GameObject loading;
	private bool load;

  // Use this for initialization
  void Start () 
  {
		// Time scale is reset to 1 because the WaitForSeconds steps in loadLevel use scaled time
		// and would never finish if the game were paused at 0.
		load = true;
		Time.timeScale = 1;
		loading.SetActive (false);
		// Level 1 is unlocked every time this scene starts, so its button is always drawn without
		// any check.
		PlayerPrefs.SetInt ("Level1", 1);
		}
  
  	void Update()
 	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
	    	GameOverGUI.quitPanel = true;
    	}
	 }
  
 
  void OnGUI () 
  {
	if(ModeSelect.mode==2)
	{
		// The rects are laid out for a 1280x800 screen and scaled by the GUI matrix; for example,
		// a 1920x1080 screen gives wX 1.5 and hY 1.35.
		wX = Screen.width / native_width;
    	hY = Screen.height / native_height;
    	GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(wX, hY, 1)); 

	        if(load)
			{
		   GUI.Box(BackgroundR, string.Empty, BackgroundText);
			if (GUI.Button (button1R, string.Empty, button1T))
			{
				LevelManager.levelNumber = 1;
				StartCoroutine (loadLevel ());
			}
			// A missing key reads as 0, so a level stays locked until another script writes its
			// own number under its key, such as 2 for "Level2".
			if(PlayerPrefs.GetInt("Level2")==2)
			{
			if (GUI.Button (button2R, string.Empty, button2T))
			{
					LevelManager.levelNumber=2;
				StartCoroutine (loadLevel ());
			}
			}
			else
			{
				GUI.Box (lockR2, string.Empty, lock1);
			}

			if(PlayerPrefs.GetInt("Level3")==3)
			{
			if (GUI.Button (button3R, string.Empty, button3T))
			{
					LevelManager.levelNumber = 3;
					StartCoroutine (loadLevel ());
			}
			}
			else
			{
				GUI.Box (lockR3, string.Empty, lock1);
			}

			if(PlayerPrefs.GetInt("Level4")==4)
			{
			if (GUI.Button (button4R, string.Empty, button4T))
			{
				LevelManager.levelNumber=4;
				StartCoroutine (loadLevel ());
			}
			}
			else{
				GUI.Box(lockR4, string.Empty, lock1);
			}

			if(PlayerPrefs.GetInt("Level5")==5)
			{
			if (GUI.Button (button5R, string.Empty, button5T))
			{
				LevelManager.levelNumber=5;
				StartCoroutine (loadLevel ());
			}
			
			}
			else
			{
				GUI.Box(lockR5, string.Empty, lock1);
			}
		
			// Levels 6 to 12 follow the same rule: unlocked only when "LevelN" equals N, otherwise
			// the shared lock1 style is drawn at that level's lock rect.
			if(PlayerPrefs.GetInt("Level6")==6)
			{
			if (GUI.Button (button6R, string.Empty, button6T))
			{
				LevelManager.levelNumber=6;
				StartCoroutine (loadLevel ());
			}
			}
			else
			{
				GUI.Box(lockR6, string.Empty, lock1);
			}												


			if(PlayerPrefs.GetInt("Level7")==7)
			{
			if(GUI.Button(button7R, string.Empty, button7T))
			{
				LevelManager.levelNumber=7;
				StartCoroutine(loadLevel());
			}
			}
			else
			{
				GUI.Box(lockR7, string.Empty, lock1);
			}

			if(PlayerPrefs.GetInt("Level8")==8)
			{
			if(GUI.Button(button8R, string.Empty, button8T))
			{
				LevelManager.levelNumber=8;
				StartCoroutine(loadLevel());
			}
			}
			else
			{
				GUI.Box(lockR8, string.Empty, lock1);
			}

		
			if(PlayerPrefs.GetInt("Level9")==9)
			{
			if(GUI.Button(button9R, string.Empty, button9T))
			{
				LevelManager.levelNumber=9;
				StartCoroutine(loadLevel());
		
			}
			}
			else
			{
					GUI.Box(lockR9,string.Empty, lock1);
					}

			if(PlayerPrefs.GetInt("Level10")==10)
			{
			if(GUI.Button(button10R, string.Empty, button10T))
			{
				LevelManager.levelNumber=10;
				StartCoroutine(loadLevel());
			}
			}
			else
			{
			GUI.Box(lockR10, string.Empty, lock1);
			}
						
		


			if(PlayerPrefs.GetInt("Level11")==11)
			{
			if(GUI.Button(button11R, string.Empty, button11T))
			{
				LevelManager.levelNumber=11;
				StartCoroutine(loadLevel());
			}
			}
			else
			{
				GUI.Box(lockR11, string.Empty, lock1);
			}

			// This is the last level in the grid, and its unlock value is 12.
			if(PlayerPrefs.GetInt("Level12")==12)
			{
			if(GUI.Button(button12R, string.Empty, button12T))
			{
				LevelManager.levelNumber=12;
				StartCoroutine(loadLevel());
			}
			}
			else
			{
				GUI.Box(lockR12, string.Empty, lock1);
			}
			}	
		}
  }

	IEnumerator loadLevel()
	{
		// The loading object is shown first so it covers the screen for the four seconds of
		// waiting that follow.
		loading.SetActive (true);
				// Four native banners are placed, one in each corner; the two top ones are 280x80
				// and the two bottom ones are 280x250.
				admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,80),admob.AdPosition.TOP_RIGHT,0, "YOUR_AD_UNIT_ID_NATIVE1","Native1");
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,80),admob.AdPosition.TOP_LEFT,0, "YOUR_AD_UNIT_ID_NATIVE2","Native2");
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250),admob.AdPosition.BOTTOM_LEFT,0, "YOUR_AD_UNIT_ID_NATIVE3","Native3");
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250),admob.AdPosition.BOTTOM_RIGHT,0, "YOUR_AD_UNIT_ID_NATIVE4","Native4");

		// Clearing load on the first run of the coroutine, before it yields, means the next OnGUI
		// pass draws no buttons at all.
		load = false;
		yield return new WaitForSeconds (2f);
				AdsManager.Instance.ShowInterstitial ();
		// There are two seconds before the interstitial and two more before the scene load, so
		// four seconds pass in total after the click.
		yield return new WaitForSeconds (2f);
		Application.LoadLevel ("scene2");
	}
}
