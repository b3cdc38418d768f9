/*
 * Makes the camera follow its target's horizontal movement after each frame's updates, keeping the
 * camera's own height and its X and Z offset.
 */
using UnityEngine;

public class cameraScript : MonoBehaviour {
    public Transform target;

	Vector3 oldPosition;

	void Start () {
		setup ();
	}

	public void setup(){
		if (target == null) {
			target = GameObject.Find ("Sphere").transform;
		}
		oldPosition = target.position;
	}

	void Update () {
	
	}
    void LateUpdate()
    {
		if(target != null){
	        Vector3 newPosition = target.position;
            Vector3 dif = oldPosition - newPosition;
            dif.y = 0;
	        transform.position -= dif;
			oldPosition = newPosition;
		}
    }
}
