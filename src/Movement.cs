/*
 * Flies the player craft from the input axes and buttons and ends the run on collision. Pitch is
 * applied to this object. Yaw, roll, height and forward motion are applied to the parent found by
 * the "Player" tag. Accumulated axis values carry momentum between physics steps. A collision
 * either completes the level or triggers an explosion and game over through GameOverGUI's static
 * flags.
 */
using UnityEngine;

public class Movement : MonoBehaviour {

	public GameObject balloon;
	public GameObject explosionPoint;
	public GameObject parent;

	public float XaxisMove, YaxisMove;

	private float speed = 3.5f;
	private bool warning;
	public GameObject explosion;
	public GameObject men;
  // Use this for initialization
  void Start () 
  {
	parent = GameObject.FindGameObjectWithTag("Player");
	transform.GetComponent<AudioSource>().Pause();
    Time.timeScale = 1;
  }
  
  // Update is called once per frame
  void Update () 
  {
	// Escape is read here, as a frame may run no physics step. It too stops once the level is complete.
	if(!GameOverGUI.levelComplete && Input.GetKeyDown(KeyCode.Escape))
	{
	    GameOverGUI.quitPanel = true;
    }
  }

  void FixedUpdate () 
  {
	// All input stops once the level is complete.
	if(!GameOverGUI.levelComplete)
	{

  if(CFInput.GetButton("Fire3"))
  {
 		   parent.transform.Translate(0f, 0.04f, 0f);
  }  
   if(CFInput.GetButton("Fire2"))
  {
 		   parent.transform.Translate(0f, -0.04f, 0f);
  }  
    if(CFInput.GetAxis("Horizontal")== 0 && XaxisMove!= 0)
	{
		  // When the stick is released the value eases toward zero by deltaTime's share each step;
		  // with a 0.02 s step, 10 becomes 9.8.
		  XaxisMove = Mathf.Lerp(XaxisMove,0,1 * Time.deltaTime);
	}
	
	if(CFInput.GetAxis("Vertical")== 0 && YaxisMove!= 0)
	{
		  YaxisMove = Mathf.Lerp(YaxisMove,0,1 * Time.deltaTime);
	}
	XaxisMove += CFInput.GetAxis("Horizontal")/10;
	YaxisMove += CFInput.GetAxis("Vertical")/10;
	if(XaxisMove > 180)
	{
		XaxisMove -= 360;
	}
	
	if(YaxisMove >180)
	{
		YaxisMove -= 360;
	}
	// Roll may reach 12 to the left but only 10 to the right, and pitch is kept within plus or
	// minus 10 degrees.
	XaxisMove = Mathf.Clamp(XaxisMove, -10,12);
	YaxisMove = Mathf.Clamp(YaxisMove, -10,10);
	
	// Turning scales with bank: at X 7 the heading grows by 0.1 degree each step while the roll is
	// -7 degrees.
	parent.transform.eulerAngles = new Vector3(parent.transform.eulerAngles.x, parent.transform.eulerAngles.y + XaxisMove/70, -XaxisMove);
	transform.eulerAngles = new Vector3(YaxisMove , transform.eulerAngles.y, transform.eulerAngles.z);
	// Speed is YaxisMove times 0.35 units per second, so 10 gives 3.5 forward and a negative pitch
	// moves backward.
	parent.transform.position += parent.transform.forward * YaxisMove/10 * Time.deltaTime * speed;

	}
  }
 
 
  void OnCollisionEnter(Collision other)
  {	
	// Reaching the landing point sets levelComplete, which stops all further input here.
	if(other.transform.tag=="LandingPoint")
	{
		men.SetActive (false);
		GameOverGUI.levelComplete=true;
	} 
   if(other.transform.tag != "LandingPoint")
   {
   if(PlayerPrefs.GetInt("gamesound")==1)
   transform.GetComponent<AudioSource>().Play();
   Debug.Log(other.transform.name);
   GameObject exp = Instantiate(explosion, explosionPoint.transform.position, explosionPoint.transform.rotation);
   GameOverGUI.gameOverCHeck = true;
   // The craft is removed after four seconds and the explosion after ten, so the explosion
   // outlives the craft.
   Destroy(gameObject, 4f);
   Destroy(exp, 10f);
   }
  }
}
