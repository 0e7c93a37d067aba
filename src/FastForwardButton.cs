/*
 * Toggles a global fast-forward mode when this object is clicked. A raycast from the cursor checks
 * for this object, and a hit while not paused flips shared static speed factors on enemies,
 * towers, waves and bullets. While the mode is on, the button blinks; otherwise Update keeps it
 * visible. The static Reset restores normal speed from outside.
 */
using UnityEngine;

public class FastForwardButton : MonoBehaviour {

	private bool mouseDown;
	private bool mouseDownAndNotUp;
	
	private RaycastHit[] hits;
	private Ray ray;

	public static bool isFastForwardInProgress = false;
	private float timeSpend;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		BlinkButton();
		MouseClickAction();
		if(!isFastForwardInProgress) {
			gameObject.renderer.enabled = true;
		}
	}

	private void BlinkButton() {
		// Time accumulates even when fast-forward is off, so the first toggle after activation can
		// come at once; later toggles come every 0.3 seconds.
		timeSpend = timeSpend + Time.deltaTime;
		if(isFastForwardInProgress && timeSpend >= 0.3f) {
			gameObject.renderer.enabled = !gameObject.renderer.enabled;
			timeSpend = 0.0f;
		}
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
					// A click while PauseButton reports paused is ignored, so speed cannot change
					// during a pause.
					if(hits[i].collider.gameObject == gameObject && !PauseButton.IsPaused) {
						FastForward();
						break;
					}
				}
			}
		}
	}

	private void FastForward() {
		if(!isFastForwardInProgress) {
			Enemy.fastForwardFactor = 2.0f;

			Tower.fire_interval_factor = 0.5f;

			WaveController.fastForwardFactor = 0.5f;

			Bullet.EnableFastForward2x(true);
		} else {
			Enemy.fastForwardFactor = 1.0f;

			Tower.fire_interval_factor = 1.0f;

			WaveController.fastForwardFactor = 1.0f;

			Bullet.EnableFastForward2x(false);
		}
		isFastForwardInProgress = !isFastForwardInProgress;
	}

	public static void Reset() {
		isFastForwardInProgress = false;
		Enemy.fastForwardFactor = 1.0f;
		Tower.fire_interval_factor = 1.0f;

		WaveController.fastForwardFactor = 1.0f;

		Bullet.EnableFastForward2x(false);
	}

	private Camera FindCamera() {
		if (camera) {
			return camera;
		} else {
			return Camera.main;
		}
	}
}
