/*
 * Lets the player choose between two modes. The choice is published in the static mode field: 0 at
 * start, 1 for beach, 2 for city. LevelScript draws its level grid only when mode is 2. After
 * either button is clicked, selected is cleared, this panel stops drawing, and the Native3 banner
 * is removed.
 */
using UnityEngine;

public class ModeSelect : MonoBehaviour {

	private float native_width = 1280f;
	private float native_height = 800f;
	private float wX;
	private float hY;
	/// <summary>
	/// Static so that scripts in later scenes can still read the choice made here.
	/// </summary>
	public static int mode;

	public GUIStyle backT;
	public Rect backR;

	public GUIStyle beachT, cityT;
	public Rect beachR, cityR;

	private bool selected;

  // Use this for initialization
  void Start ()
  {
	admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,80),admob.AdPosition.TOP_RIGHT,0, "YOUR_AD_UNIT_ID_NATIVE1","Native1");
	admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,80),admob.AdPosition.TOP_LEFT,0, "YOUR_AD_UNIT_ID_NATIVE2","Native2");
	admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250),admob.AdPosition.BOTTOM_LEFT,0, "YOUR_AD_UNIT_ID_NATIVE3","Native3");

    selected = true;
    mode = 0;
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
	wX = Screen.width / native_width;
    hY = Screen.height / native_height;
    GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(wX, hY, 1)); 

	if(selected)
	{
		GUI.Box(backR, string.Empty, backT);

		if(GUI.Button(beachR, string.Empty, beachT))
		{
			admob.Admob.Instance().removeNativeBanner("Native3");
			mode = 1;
			selected = false; 
		 }
		if(GUI.Button(cityR, string.Empty, cityT))
		{
						admob.Admob.Instance().removeNativeBanner("Native3");
			selected = false;
			mode = 2;
		}
	}
  }
    
}
