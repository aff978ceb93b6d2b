/*
 * Runs the main menu: a start button, a music toggle and an instructions page, plus a timed
 * loading overlay. OnGUI shows either the menu or the instructions, switching with the menu and
 * instrucF flags. The music setting is kept in the "gamesound" PlayerPrefs key, which other
 * scripts read before playing sounds. The Native3 banner is removed whenever the menu is left and
 * shown again on return.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class MainMenuGUI1 : MonoBehaviour {


	public GUIStyle startT;
	public GUIStyle soundT;
	public GUIStyle moreGamesT;
	public GUIStyle instructT;
	public GUIStyle instructionPT;
	public GUIStyle backT;
	public GUIStyle loadingT;
	public Rect startR;
	public Rect soundR;
	public Rect moreGamesR;
	public Rect instructR;
	public Rect instructionPR;
	public Rect backR;
	public Rect loadingR;
	private float native_width = 1280f;
	private float native_height = 800f;
	private float wX;
	private float hY;
	private bool sound;
	private bool instrucF;
	private bool menu;
	private  bool loading;
	private float timer;
	private bool once;




	// Use this for initialization
	void Start () 
	{
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250),admob.AdPosition.BOTTOM_LEFT,0, "YOUR_AD_UNIT_ID_NATIVE3","Native3");

 		once = true;
		 loading = false;
		sound = true;
		menu = true;
		// The setting is forced on at every menu start so that it matches sound, which also starts
		// as true.
		PlayerPrefs.SetInt("gamesound",1);
		Time.timeScale = 1;
		// While loading is set, the interstitial shows once after two seconds (7 down to 5) and
		// the overlay ends at zero.
		timer = 7f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
	    	GameOverGUI.quitPanel = true;
    	}
// For addvertisment
		if (loading) 
		{	timer-=Time.deltaTime;
			if(timer<=5&&once) 
			{
				AdsManager.Instance.ShowInterstitial();

				// Without this flag the interstitial would be requested on every frame once the
				// timer is below 5.
				once=false;
			}

			if(timer<=0)
			{
				loading=false;
			}
		}


// end of addvertisement

	} 

	void OnGUI()
	{
		wX = Screen.width / native_width;
    	hY = Screen.height / native_height;
    	GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(wX, hY, 1)); 
		if (loading) 
		{
			GUI.Box(loadingR,"LOADING ...", loadingT);		
		}
			
			if(!loading&&menu)
			{
			if(GUI.Button(startR,string.Empty, startT))
			{
				admob.Admob.Instance().removeNativeBanner("Native3");
				Application.LoadLevel("LevelScene");
			}
			if(GUI.Button(soundR, string.Empty, soundT))
			{ 	
				// The stored key is updated as well as the AudioSource, so scenes loaded later
				// follow this choice.
				sound = !sound;
	
				if(sound)
				{	
					PlayerPrefs.SetInt("gamesound",1);
					gameObject.GetComponent<AudioSource>().Play();
				}
				
				if(!sound)
				{
					gameObject.GetComponent<AudioSource>().Pause();
					PlayerPrefs.SetInt("gamesound",0);
				}
			}
			if(GUI.Button(instructR,string.Empty, instructT))
			{
								admob.Admob.Instance().removeNativeBanner("Native3");
				instrucF = true;
				menu = false;
				// Music is paused only if it is on, so a muted setting stays muted when the back
				// button runs Play.
				if(PlayerPrefs.GetInt("gamesound")==1)
				gameObject.GetComponent<AudioSource>().Pause();
			}
			}
		   
		   if (instrucF) 
		   { 
			GUI.Box(instructionPR, string.Empty, instructionPT);
			if(GUI.Button(backR,string.Empty, backT))
			{
				instrucF = false;
				menu = true;
				admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250),admob.AdPosition.BOTTOM_LEFT,0, "YOUR_AD_UNIT_ID_NATIVE3","Native3");
				if(PlayerPrefs.GetInt("gamesound")==1)
				gameObject.GetComponent<AudioSource>().Play();
			}
			}
	
	}
}
