using UnityEngine;

/// <summary>
/// Quit, level complete and game over panels. The other scripts raise the flags; this one draws
/// the panel for each flag that is set.
/// </summary>
public class GameOverGUI : MonoBehaviour {

	private float native_width = 1280f;
	private float native_height = 800f;
	private float wX;
	private float hY;

	public static bool quitPanel;
	public static bool levelComplete;
	public static bool gameOverCHeck;

	public GUIStyle quitT, yesT, noT;
	public Rect quitR, yesR, noR;

	public GUIStyle levelCompleteT, gameOverT, menuT;
	public Rect levelCompleteR, gameOverR, menuR;

	// Use this for initialization
	void Start () 
	{
		// Static fields survive scene loads, so each scene starts with no panel open.
		quitPanel = false;
		levelComplete = false;
		gameOverCHeck = false;
	}

	void OnGUI () 
	{
		wX = Screen.width / native_width;
		hY = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(wX, hY, 1)); 

		if(quitPanel)
		{
			// The game stands still while the panel is open.
			Time.timeScale = 0;
			GUI.Box(quitR, string.Empty, quitT);
			if(GUI.Button(yesR, string.Empty, yesT))
			{
				Application.Quit();
			}
			if(GUI.Button(noR, string.Empty, noT))
			{
				quitPanel = false;
				Time.timeScale = 1;
			}
		}
		if(levelComplete)
		{
			GUI.Box(levelCompleteR, string.Empty, levelCompleteT);
			// Opens the next level in the level list, which shows level N when "LevelN" holds N.
			PlayerPrefs.SetInt("Level" + (LevelManager.sceneNumber + 1), LevelManager.sceneNumber + 1);
		}
		if(gameOverCHeck)
		{
			GUI.Box(gameOverR, string.Empty, gameOverT);
		}
		if(levelComplete || gameOverCHeck)
		{
			if(GUI.Button(menuR, string.Empty, menuT))
			{
				Application.LoadLevel("LevelScene");
			}
		}
	}
}
