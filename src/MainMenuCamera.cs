using UnityEngine;

public class MainMenuCamera : MonoBehaviour {

	public Transform target;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	/// <summary>
	/// Facing the target and then stepping sideways each step circles the camera around it.
	/// </summary>
	void FixedUpdate()
	{
		transform.LookAt(target.transform);
		transform.Translate (Vector3.right * 0.1f);
	}
}
