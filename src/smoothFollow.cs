/*
 * Chase camera: pressing Fire1 toggles between two anchor objects. Each frame the camera eases
 * toward a point offset from the chosen anchor, then turns to face it either smoothly or at once.
 */
using UnityEngine;

public class smoothFollow : MonoBehaviour {

	public Transform target;
	public float distance;
	public GameObject playerPoint;
	public GameObject playerPoint1;
	bool zoomIn = false;
	public float height = 0.5f;
	public float damping = 5.0f;
	public bool smoothRotation = true;
	public bool followBehind = true;
	public float rotationDamping = 10.0f;
	
	void Start (){
	}
	void Update (){
		if(CFInput.GetButtonDown("Fire1")){
			zoomIn = !zoomIn;
		}
		if(zoomIn == false){
			target = playerPoint.transform;
		}else if(zoomIn == true){
			target = playerPoint1.transform;
		}
		if (target)
		{
			Vector3 wantedPosition;
			// TransformPoint works in the target's local space. With height 0.5 and distance 3,
			// the goal is 0.5 up and 3 back along the target's own axes, or 3 forward when
			// followBehind is false.
			if (followBehind)
				wantedPosition = target.TransformPoint(0, height, -distance);
			else
				wantedPosition = target.TransformPoint(0, height, distance);

			// The fraction deltaTime × damping lets the camera lag and close in gradually rather
			// than jump.
			transform.position = Vector3.Lerp (transform.position, wantedPosition, Time.deltaTime * damping);

			if (smoothRotation) 
			{
				Quaternion rotation = Quaternion.LookRotation(target.position - transform.position, target.up);
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * rotationDamping);
			}
			else transform.LookAt (target, target.up);
		}
	}
	void FixedUpdate() {
	}
}
