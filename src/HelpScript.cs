using UnityEngine;

public class HelpScript : MonoBehaviour {
	public Material page1;
	public Material page2;
	public Material page3;
	public Material page4;
	public int selectedPage = 1;
	public Material selectedMaterial;

	/// <summary>
	/// Not used in this class.
	/// </summary>
	private Vector3 helpScreenLoc = new Vector3(-0.03806973f, 5.385401f, 8.516556f);
	// Use this for initialization
	void Start () 
	{
		// selectedMaterial is only set here; the help buttons swap materials directly on
		// HelpScreen.
		selectedMaterial = page1;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
