/*
 * Sets a TextMesh's message from the loaded scene's name (failure, success or menu), then scrolls
 * it upward every frame; any other scene keeps the mesh's existing text.
 */
using UnityEngine;

public class MoveText : MonoBehaviour {
	public MoveText()
	{
	}
	// Use this for initialization
	void Start () {
		TextMesh tx= this.gameObject.GetComponent<TextMesh>();
		if(Application.loadedLevelName== "failure")
		{
			tx.text=" Your Base is Demolished.\n\n Improve on your strategic\n   skills and better luck\n           next time.";
		}
		else if(Application.loadedLevelName== "success")
		{
			tx.text="     Congratulations.\n\nYou have completed \n       the Mission.";
		}
		else if(Application.loadedLevelName== "menu")
		{
        tx.text="- \n- Drag towers to desired location. \n- Click a Tower to upgrade.\n- Prevent the escape of enemies from the field.\n- If less than 10 enemies escape, \n   you will accompolish the mission.\n- Use Mouse Scroll to Zoom In and Out. \n- Use arrow keys to pan the screen.";
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		// Rises one unit per second along the object's own y axis, whatever the frame rate.
		transform.Translate(0,(1.0f * Time.deltaTime), 0,Space.Self);
	}
}
