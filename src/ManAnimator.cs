using UnityEngine;

/// <summary>
/// Every handler is empty, so this component does nothing at runtime.
/// </summary>
public class ManAnimator : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	void OnCollisionEnter()
	{
		}
	void OnGUI()
	{
	}
}
