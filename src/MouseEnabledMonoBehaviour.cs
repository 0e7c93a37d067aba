#region Using Statements
using UnityEngine;
#endregion

/// <summary>
/// Base class for clickable objects. A click fires on release, when the pointer is over this
/// object's collider.
/// </summary>
public abstract class MouseEnabledMonoBehaviour : MonoBehaviour
{

    #region Update and Draw	  
	// In order to use this component without Update() method do not use MonoBehavior there.
	
	// Use this for initialization
	void Start () 
	{
        // Subclasses set up in StartCall rather than Start, because Start is defined here.
        StartCall();
	}
	
	// Update is called once per frame
	void Update()
	{
		// Clicks are handled before UpdateCall, so UpdateCall sees any state a click changed in
		// the same frame.
		MouseClickAction();
		UpdateCall();
	}
	
	
	
	private bool mouseDown = false;
	private RaycastHit[] hits;
    private Ray ray;

    /// <summary>
    /// If you need to handle MouseClick action in its own way. Simply copy/paste this code 
    /// in your script. Do not inherit from this script.
    /// </summary>
	private void MouseClickAction()
	{
		
        // GetMouseButtonDown is true only on the press frame, so the very next frame counts as the
        // release, whether or not the button is still held.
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
		            // Hidden objects ignore clicks even while their collider still blocks rays.
		            if(hits[i].collider.gameObject == gameObject && gameObject.renderer.enabled){
						if (audio != null  && clickSound != null)
						{
							audio.playOnAwake = false;
					        audio.volume = 0.2f;
					        audio.clip = clickSound;            
					        audio.PlayOneShot(clickSound);                    
						}
						if (selectionSkin != null)
						{
							renderer.material = selectionSkin;
						}
						
					    MouseClicked(hits[i]);
		                // Only one MouseClicked per click, even if a collider is hit more than
		                // once.
		                break; 
		            }         
		        }
			}
		}

    }

    public Material selectionSkin;
	public AudioClip clickSound;
    
	/// <summary>
	/// Override this method to implement your own Start functionality.
	/// </summary>
	public abstract void StartCall();
	
	/// <summary>
	/// Override this method to implement your own Update functionality.
	/// </summary>
	public abstract void UpdateCall();
	
	/// <summary>
	/// Override this method to implement your own Mouse Down and Click functionality.
	/// </summary>
	/// <param name='hit'>
	/// Hit details for your scene objects.
	/// </param>
	public abstract void MouseClicked(RaycastHit hit);


    private Camera FindCamera()
    {
        if (camera != null)
        {
            return camera;
        }
        else return Camera.main;
    }
    #endregion
}
