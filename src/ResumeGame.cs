using UnityEngine;

/// <summary>
/// Closes the options overlay and unpauses the game.
/// </summary>
public class ResumeGame : MonoBehaviour {
	
	private bool mouseDown = false;
	private bool mouseDownAndNotUp = false;
	private RaycastHit[] hits;
    private Ray ray;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update ()
	{
		MouseClickAction();
	}
	
	private void MouseClickAction()
	{
        if (Input.GetMouseButtonDown(0))
        {
            if (!mouseDown)
            {
                mouseDown = true;
            }
        }
        else
        {
            if (mouseDown)
            {
                mouseDown = false;
				mouseDownAndNotUp = true;
				Camera camera = FindCamera();        
				ray = camera.ScreenPointToRay(new Vector3(Input.mousePosition.x,Input.mousePosition.y,10));
				 /*
		         * Begin sending raycasts out to see if theres any hits
		         */
		        hits = Physics.RaycastAll(ray,Mathf.Infinity);
		         
		        /*
		         * Run through our hits, see if we pick up this object
		         */
		        for(int i =0; i < hits.Length; i++){
		            if(hits[i].collider.gameObject == gameObject ){
						//Resume the game
						ResumeScene();
		                break; 
		            }         
		        }
			}
		}
	}
	
	private void ResumeScene()
	{
		// Unpauses even when there is no overlay to remove.
		PauseButton.IsPaused = false;
		if (OptionsOpener.optionsScreenInstance != null)
		{
			Destroy(OptionsOpener.optionsScreenInstance);
			OptionsOpener.optionsScreenInstance = null;
		}
		Music.Stop();
	}
	
	private Camera FindCamera()
    {
        if (camera != null)
        {
            return camera;
        }
        else return Camera.main;
    }
}
