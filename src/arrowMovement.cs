/*
 * Each frame, turns this object to face a waypoint chosen by the current scene number, so it works
 * as a pointer toward that waypoint. ModeSelect.mode picks which scene counter is read. Mode 1
 * reads LevelBeach1.sceneNumber for scenes 1 to 10, and mode 2 reads LevelManager.sceneNumber. For
 * a match it finds the object named "pointN" by name, stores it in target and calls lookRotation.
 * lookRotation then either eases the rotation toward the target or snaps to it.
 */
using UnityEngine;

public class arrowMovement : MonoBehaviour
{
	private GameObject point;
	/// <summary>
	/// Overwritten in Update whenever the matching waypoint exists; otherwise it keeps its last
	/// value. lookRotation is called only right after it is set, so it is not null there.
	/// </summary>
	public Transform target;
	public float distance;
	public float height = 0.5f;
	public float damping = 5.0f;
	/// <summary>
	/// When false, lookRotation snaps straight to the target with LookAt instead of easing toward
	/// it.
	/// </summary>
	public bool smoothRotation = true;
	public bool followBehind = true;
	/// <summary>
	/// Times Time.deltaTime, this gives the Slerp fraction in lookRotation. At 60 fps, 10 × 0.0167
	/// ≈ 0.17, so each frame covers about a sixth of the remaining angle.
	/// </summary>
	public float rotationDamping = 10.0f;
	
	void Start(){
	}
	void Update ()
	{
		// The scene checks are separate ifs, not else-ifs, but a single scene number matches at
		// most one of them per frame.
		if(ModeSelect.mode == 1){
			if(LevelBeach1.sceneNumber==1){
				// The name lookup runs twice per match, once for the null test and once to read
				// the transform. If the scene object is renamed, the arrow stops turning without
				// any error.
				if(GameObject.Find("point1")!=null){
					target = GameObject.Find("point1").transform;
					lookRotation();
				}
			}
			if(LevelBeach1.sceneNumber==2){
				if(GameObject.Find("point2")!=null){
					target = GameObject.Find("point2").transform;
					lookRotation();
				}
			}
			if(LevelBeach1.sceneNumber==3){
				if(GameObject.Find("point3")!=null){
					target = GameObject.Find("point3").transform;
					lookRotation();
				}
			}
			if(LevelBeach1.sceneNumber==4){
				if(GameObject.Find("point4")!=null){
					target = GameObject.Find("point4").transform;
					lookRotation();
				}
			}
			if(LevelBeach1.sceneNumber==5){
				if(GameObject.Find("point5")!=null){
					target = GameObject.Find("point5").transform;
					lookRotation();
				}
			}
			if(LevelBeach1.sceneNumber==6){
				if(GameObject.Find("point6")!=null){
					target = GameObject.Find("point6").transform;
					lookRotation();
				}
			}
			if(LevelBeach1.sceneNumber==7){
				if(GameObject.Find("point7")!=null){
					target = GameObject.Find("point7").transform;
					lookRotation();
				}
			}
			if(LevelBeach1.sceneNumber==8){
				if(GameObject.Find("point8")!=null){
					target = GameObject.Find("point8").transform;
					lookRotation();
				}
			}
			if(LevelBeach1.sceneNumber==9){
				if(GameObject.Find("point9")!=null){
					target = GameObject.Find("point9").transform;
					lookRotation();
				}
			}
			if(LevelBeach1.sceneNumber==10){
				if(GameObject.Find("point10")!=null){
					target = GameObject.Find("point10").transform;
					lookRotation();
				}
			}
			if(LevelBeach1.sceneNumber==11){
				if(GameObject.Find("point11")!=null){
				}
			}
			if(LevelManager.sceneNumber==12){
				if(GameObject.Find("heli12")!=null){
				}
			}
		}else if(ModeSelect.mode == 2){
			// Mode 2 takes its scene number from LevelManager for every scene, while mode 1 uses
			// LevelBeach1 for scenes 1 to 10.
			if(LevelManager.sceneNumber==1){
				if(GameObject.Find("point1")!=null){
					target = GameObject.Find("point1").transform;
					lookRotation();
				}
			}
			if(LevelManager.sceneNumber==2){
				if(GameObject.Find("point2")!=null){
					target = GameObject.Find("point2").transform;
					lookRotation();
				}
			}
			if(LevelManager.sceneNumber==3){
				if(GameObject.Find("point3")!=null){
					target = GameObject.Find("point3").transform;
					lookRotation();
				}
			}
			if(LevelManager.sceneNumber==4){
				if(GameObject.Find("point4")!=null){
					target = GameObject.Find("point4").transform;
					lookRotation();
				}
			}
			if(LevelManager.sceneNumber==5){
				if(GameObject.Find("point5")!=null){
					target = GameObject.Find("point5").transform;
					lookRotation();
				}
			}
			if(LevelManager.sceneNumber==6){
				if(GameObject.Find("point6")!=null){
					target = GameObject.Find("point6").transform;
					lookRotation();
				}
			}
			if(LevelManager.sceneNumber==7){
				if(GameObject.Find("point7")!=null){
					target = GameObject.Find("point7").transform;
					lookRotation();
				}
			}
			if(LevelManager.sceneNumber==8){
				if(GameObject.Find("point8")!=null){
					target = GameObject.Find("point8").transform;
					lookRotation();
				}
			}
			if(LevelManager.sceneNumber==9){
				if(GameObject.Find("point9")!=null){
					target = GameObject.Find("point9").transform;
					lookRotation();
				}
			}
			if(LevelManager.sceneNumber==10){
				if(GameObject.Find("point10")!=null){
					target = GameObject.Find("point10").transform;
					lookRotation();
				}
			}
			if(LevelManager.sceneNumber==11){
				if(GameObject.Find("point11")!=null){
				}
			}
			if(LevelManager.sceneNumber==12){
				if(GameObject.Find("heli12")!=null){
				}
			}
		}
	}
	void FixedUpdate() {
	}

	/// <summary>
	/// Uses target.up as the up vector, so the arrow also rolls to match the waypoint's own
	/// orientation. target is dereferenced without a check, so it must be assigned first.
	/// </summary>
	void lookRotation(){
		if (smoothRotation) {
			// The look direction runs from this object to the target.
			Quaternion rotation = Quaternion.LookRotation(target.position - transform.position, target.up);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * rotationDamping);
		}else {
			transform.LookAt (target, target.up);
		}
	}
}
