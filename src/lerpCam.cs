/*
 * Moves the camera between two fixed poses. Each mouse click flips index, and each physics step
 * eases the position and rotation toward point1 when index is true or point2 when it is false. The
 * AudioSource on this object is paused unless the saved "gamesound" setting is 1.
 */
using UnityEngine;

public class lerpCam : MonoBehaviour {
	public GameObject point1, point2;
	public bool index;
	
	void Start (){
		if(PlayerPrefs.GetInt("gamesound") != 1) {
			transform.GetComponent<AudioSource>().Pause();
		}
	}
	
	void Update (){
		if(CFInput.GetKeyDown(KeyCode.Mouse0)){
			index = !index;
		}
	}
	void FixedUpdate() {
		if(index == true){
			// In FixedUpdate, Time.deltaTime is the fixed timestep. At 0.02 s the fraction is 5 ×
			// 0.02 = 0.1, so a tenth of the remaining gap closes each step.
			transform.position = Vector3.Lerp(transform.position, point1.transform.position, 5*Time.deltaTime);
			transform.rotation = Quaternion.Lerp(transform.rotation, point1.transform.rotation, 5*Time.deltaTime);
		}else if(index == false){
			transform.position = Vector3.Lerp(transform.position, point2.transform.position, 5*Time.deltaTime);
			transform.rotation = Quaternion.Lerp(transform.rotation, point2.transform.rotation, 5*Time.deltaTime);
		}
	}
}
