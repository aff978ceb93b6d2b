using UnityEngine;

public class MainMenuGUI : MonoBehaviour {

	public GUIStyle startT;
	public Rect startR;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// No scaling matrix is set here, so startR is in raw screen pixels.
	/// </summary>
	void OnGUI () 
	{   
		if (GUI.Button (startR, "START", startT)) 
		{
			Application.LoadLevel("scene2");
		} 
	}
}
