/*
 * Restarts play when this object is clicked, using the same press-then-raycast check as the other
 * buttons.
 */
using UnityEngine;

public class RestartButton : MonoBehaviour {

	private bool mouseDown;
	private bool mouseDownAndNotUp;
	
	private RaycastHit[] hits;
	private Ray ray;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		MouseClickAction();
	}

	private void MouseClickAction() {
		if(Input.GetMouseButtonDown(0)) {
			if(!mouseDown) {
				mouseDown = true;
			}
		} else {
			if(mouseDown) {
				mouseDown = false;
				mouseDownAndNotUp = true;

				Camera camera = FindCamera();
				ray = camera.ScreenPointToRay(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
				hits = Physics.RaycastAll(ray, Mathf.Infinity);
				for (int i = 0; i < hits.Length; i++) {
					if(hits[i].collider.gameObject == gameObject) {
						RestartScene();
						break;
					}
				}
			}
		}
	}

	private void RestartScene() {
		// Loads the scene at build index 1, then resets the static score board, whose values would
		// otherwise survive the scene load since statics are not cleared by loading.
		Application.LoadLevel(1);
		ScoreBoard.Reset();
	}

	//camera is not well defined in mouse vs phone
	private Camera FindCamera() {
		if (camera) {
			return camera;
		} else {
			return Camera.main;
		}
	}
}
