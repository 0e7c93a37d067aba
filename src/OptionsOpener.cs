using UnityEngine;

/// <summary>
/// Pause button. It freezes the game and shows the options overlay once.
/// </summary>
public class OptionsOpener : MonoBehaviour {
	
	public GameObject optionsLayout;
	private bool mouseDown = false;
	private bool mouseDownAndNotUp = false;
	/// <summary>
	/// Static so the other buttons can close the overlay from any scene.
	/// </summary>
	public static GameObject optionsScreenInstance;
	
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
		            if(hits[i].collider.gameObject == gameObject){
						//Open options
						OpenOptionsLayout();
		                break; 
		            }         
		        }
			}
		}
	}
	
	private void OpenOptionsLayout()
	{
		PauseButton.IsPaused = true;
		// Repeated clicks do not stack overlays or restart the music.
		if (optionsScreenInstance == null)
		{
			optionsScreenInstance = (GameObject) Instantiate(optionsLayout, new Vector3(0, -6f, -5f),  Quaternion.Euler(50.0f, 0f, 180f));
			Music.Play();
		}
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
