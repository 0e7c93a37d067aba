/*
 * Handles clicks on a tower's sell plate, which sits two levels below the tower object. A left
 * click whose ray hits this plate sells the tower, but only while the plate is visible. Selling
 * refunds through Accountant and sends TOWER_REMOVED with the tower's position and type. It then
 * reruns the radar's path search, sends PATH_MODIFIED and finally destroys the tower.
 */
using UnityEngine;

public class Sell : MonoBehaviour
{
	private RaycastHit[] hits;
	private Ray ray;
	private EventNotifier towerChangeNotifier;

	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetMouseButtonDown(0))
		{
			Camera theCamera = FindCamera();
			ray = theCamera.ScreenPointToRay(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
			// Every hit along the ray is checked, so the plate reacts even when other colliders
			// lie in front of it; the loop stops at the first match.
			hits = Physics.RaycastAll(ray, float.PositiveInfinity);
			
			for (int i = 0; i < hits.Length; i++)
			{
				if(hits[i].collider.gameObject == gameObject)
				{
					// A hidden plate ignores clicks; Scene hides the plates on restored towers.
					if(gameObject.renderer.enabled == true)
					{						
						SellTower();
					}
					break;
				}
			}
		}
	}
	
	/* 
	 * The parent is expected to be "Tower_Prefab".
	 */ 
	private void SellTower()
	{
		// Find the parent, by going two levels up (Range, Tower_Type_Gameobject)
		GameObject towerPrefabGameObject = gameObject.transform.parent.gameObject.transform.parent.gameObject;
		
		Tower towerScript = towerPrefabGameObject.GetComponent<Tower>();
		Accountant.SellTower(towerScript.GetType());
		
		// Runs before Destroy, so the removal event can still read the tower's position and type.
		NotifyDependents(towerPrefabGameObject);	
		Destroy(towerPrefabGameObject);	
	}
	
	private void NotifyDependents(GameObject towerGameObject)
	{
		// Notify PATH_MODIFIED
		NotifyEvent(Event.TOWER_REMOVED, towerGameObject);
		Scene.GetScene().GetRadar().FindBestPath(false);
		NotifyEvent(Event.PATH_MODIFIED);	
	}
	
	private void NotifyEvent(int eventType, GameObject towerGameObject)
	{
		
		Event eventOccurred = new Event();
		eventOccurred.type = eventType;
		eventOccurred.position = towerGameObject.transform.position;
		Tower towerScript = towerGameObject.GetComponent<Tower>();
		
		eventOccurred.towerType = towerScript.GetType();
		
		NotifyEvent(eventOccurred);
	}
	
	private void NotifyEvent(int eventType)
	{
		Event eventOccurred = new Event();
		eventOccurred.type = eventType;
		
		NotifyEvent(eventOccurred);
	}

	private void NotifyEvent(Event eventOccurred)
	{
		// The notifier is found once through the object named "SceneController" and then cached.
		if(towerChangeNotifier == null)
		{
			GameObject sceneController = GameObject.Find("SceneController");
			Scene scene = sceneController.GetComponent<Scene>();
			towerChangeNotifier = scene.GetEventNotifier();
		}
		towerChangeNotifier.notify(eventOccurred);		
	}
	
	private Camera FindCamera()
	{
	    // Uses a Camera on this object if there is one, otherwise the main camera.
	    if (camera)
	       return camera;
	    else
	       return Camera.main;
	}
}
