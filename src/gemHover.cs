using UnityEngine;

public class gemHover : MonoBehaviour {

	private float startY;
	private float hover = 0.1f;
	private float speed = 2.0f; 

	// Use this for initialization
	void Start () {
		startY = transform.position.y;
	}
	
	// Update is called once per frame
	void Update () {
		var pos = transform.position;
		// Bobs within startY plus or minus 0.1, one cycle about every 3.14 seconds.
		pos = new Vector3 (pos.x, startY + Mathf.Sin(Time.time*speed)*hover, pos.z);
		transform.position = pos;
	}
}
