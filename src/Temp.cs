using UnityEngine;


public class Temp : MonoBehaviour {
	float start;
	float elapsedTime;
	float distance = 3.0f;
	float duration = 2.0f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame, so the renderer stays hidden even if re-enabled elsewhere.
		gameObject.renderer.enabled = false;
	}
}
