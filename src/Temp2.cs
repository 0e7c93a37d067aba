using UnityEngine;

public class Temp2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Scaled by deltaTime: one unit per second along its own up axis, at any frame rate.
		transform.Translate(Vector3.up*Time.deltaTime);
	}
}
