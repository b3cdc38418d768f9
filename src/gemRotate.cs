using UnityEngine;

public class gemRotate : MonoBehaviour {

	float angle;

	float speed = 1.0f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// One degree per frame, so spin speed follows the frame rate.
		angle = ( angle + speed ) % 360;
		transform.localRotation = Quaternion.Euler(new Vector3(0f, angle, 0f));
	}
}
