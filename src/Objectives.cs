using UnityEngine;

public class Objectives : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		GUIText missionGUI = gameObject.GetComponent<GUIText>();
		missionGUI.text = "The Green Ridge is a strategic entry point to the city.\n\n\n- Prevent enemy combat vehicles from crossing the ridge.\n\n- Drag towers from lower right corner to defend the enemies.";
	}
	
	// Update is called once per frame
	void Update () 
	{	
		
		
	}
}
