/*
 * Toggles a global pause flag when this object is clicked, swapping its material between pause and
 * play images; other scripts read IsPaused.
 */
using UnityEngine;

public class PauseButton : MonoBehaviour
{

	private bool mouseDown;
	private bool mouseDownAndNotUp;
	
	private RaycastHit[] hits;
	private Ray ray;

	public Material playButtonMaterial;
	public Material pauseButtonMaterial;

	/// <summary>
	/// Static Reset cannot reach an instance's renderer, so it raises this flag; the next Update
	/// restores the pause material and clears the flag.
	/// </summary>
	private static bool IsReset = false;
	public static bool IsPaused = false;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		MouseClickAction ();
		if(IsReset) {
			renderer.material = pauseButtonMaterial;
			IsReset = false;
		}
	}

	private void MouseClickAction() {
		// GetMouseButtonDown is true only on the press frame, so the raycast runs on the following
		// frame while mouseDown is still set.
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
						PauseScene();
						break;
					}
				}
			}
		}
	}

	private void PauseScene() {
		IsPaused = !IsPaused;  
		if (IsPaused) {
			renderer.material = playButtonMaterial;
		} else {
			renderer.material = pauseButtonMaterial;
		}
	}

	public static void Reset() {
		IsPaused = false;
		IsReset = true;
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
