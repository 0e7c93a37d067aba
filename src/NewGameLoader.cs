/*
 * Watches for a left click and loads scene index 1 when a ray from the click point hits an object
 * named Level1Selector.
 */
using UnityEngine;

public class NewGameLoader : MonoBehaviour {
    private bool mouseDown = false;
    private bool mouseDownAndNotUp = false;
    private RaycastHit[] hits;
    private Ray ray;
	
	public NewGameLoader () {
		
	} 
	
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (!mouseDown)
            {
                mouseDown = true;
            }
        }
        else if (mouseDown)
        {
            // GetMouseButtonDown is true only on the press frame, so the ray is cast on the next
            // frame, from the mouse position at that moment.
            mouseDown = false;
            mouseDownAndNotUp = true;
            Camera cam = FindCamera();
			ray=cam.ScreenPointToRay(new Vector3(Input.mousePosition.x, Input.mousePosition.y,10));
			hits = Physics.RaycastAll(ray,Mathf.Infinity);
			for(int i=0;i<hits.Length;i++)
			{
				if(hits[i].collider.gameObject.name == "Level1Selector")
				{
       				Application.LoadLevel(1);
				}
			}
        }
    }
	
	/// <summary>
	/// Uses a camera on this object if there is one, otherwise the main camera.
	/// </summary>
	Camera FindCamera()
	{
		if(camera!=null)
		{
			return camera;
		}
		else
		{
			return Camera.main;
		}
	}
}
