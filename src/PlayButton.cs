/*
 * Starts the next wave when the visible button is clicked, then hides itself so repeat clicks do
 * nothing until it is shown again.
 */
using UnityEngine;

public class PlayButton : MonoBehaviour
{

	private bool mouseDown;
	private bool mouseDownAndNotUp;
	
	private RaycastHit[] hits;
	private Ray ray;

	private Scene scene;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
			if (!mouseDown) {
				mouseDown = true;
			}
		} else {
			if (mouseDown) {
				mouseDown = false;
				mouseDownAndNotUp = true;
				
				Camera camera = FindCamera ();
				ray = camera.ScreenPointToRay (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10));
				hits = Physics.RaycastAll (ray, Mathf.Infinity);
				for (int i = 0; i < hits.Length; i++) {
					if (hits [i].collider.gameObject == gameObject 
						&& gameObject.renderer.enabled) {
						// Passing false stores the computed path as the radar's best path rather
						// than a trial one. The scene must have been set through SetScene first.
						scene.GetRadar().FindBestPath(false);
						scene.SetIsClearForNextWave(true);
						gameObject.renderer.enabled = false;
						break;
					}
				}
			}
		}
	}

	public void SetScene(Scene scene) {
		this.scene = scene;
	}

	//camera is not well defined in mouse vs phone
	private Camera FindCamera ()
	{
		if (camera) {
			return camera;
		} else {
			return Camera.main;
		}
	}
}
