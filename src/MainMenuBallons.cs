using UnityEngine;

public class MainMenuBallons : MonoBehaviour {

	private bool upFlag;
	// Use this for initialization
	void Start () 
	{
		upFlag = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	/// <summary>
	/// Bobs the balloon between y 0 and 37.8 at 0.01 per physics step.
	/// </summary>
	void FixedUpdate()
	{
		if(gameObject.transform.position.y>=37.8)
		{
			upFlag = true;
		}
		if(gameObject.transform.position.y<=0)
		{
			upFlag = false;
		}
		if(!upFlag)
		{
			gameObject.transform.Translate(0,0.01f,0);
		}
		else
		{
			gameObject.transform.Translate(0,-0.01f,0);
		}
	}
}
