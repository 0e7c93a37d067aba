/*
 * Pans the camera by the Horizontal and Vertical axes each frame, unscaled by frame time, and
 * zooms the main orthographic camera with the scroll wheel within sizes 2 to 10.
 */
using UnityEngine;  
 
public class CameraController : MonoBehaviour {  
    public float moveSpeed = 0.2f;  
    public float zoomSpeed = 2f;  
	
    void Start () {  		
     }  

    void Update () {  
        float xMove = Input.GetAxis("Horizontal");  
        float yMove = Input.GetAxis("Vertical");  
        float zoom = Input.GetAxis("Mouse ScrollWheel");  
  
        transform.Translate(moveSpeed * xMove, yMove * moveSpeed ,0, Space.World);  
        if(Camera.main.orthographicSize >= 2.0f && Camera.main.orthographicSize <= 10.0f) {  
                    float zoomLevel = Camera.main.orthographicSize;  
                    zoomLevel = zoomLevel - (zoom * zoomSpeed);  
                    // An out-of-range step is dropped: size 9.5 with scroll -0.5 gives 10.5, which
                    // is ignored.
                    if(zoomLevel >= 2.0f && zoomLevel <= 10f) {  
                        Camera.main.orthographicSize = zoomLevel;  
                    }  
        }  
    }  
}
