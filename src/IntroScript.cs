/*
 * Plays the intro sequence. It spawns one screen from a prefab, shows three materials on it in
 * turn, then loads the menu scene.
 */
using UnityEngine;
using System.Collections;

public class IntroScript : MonoBehaviour {
	public Material titleCaptionM;
	public Material companyNameM;
	public Material gameNameM;
	public GameObject introScreen;
	
	private Vector3 introScreenLoc = new Vector3(-0.03806973f, 5.385401f, 8.516556f);
	// Use this for initialization
	void Start () 
	{
		this.Initiate(3);
	}
	
	
	private void Initiate(int initialWaitSeconds)
	{
		this.StartCoroutine(InitiateScene(initialWaitSeconds));
	}
	
	/// <summary>
	/// Runs as a coroutine across frames. Each yield pauses it for the given seconds, so the menu
	/// loads after 3.7 + 3.85 + 3.75 = 11.3 seconds.
	/// </summary>
	private IEnumerator InitiateScene(int initialWaitSeconds)
    {  
		// The rotation tilts the screen 50 degrees about x and turns it 180 degrees about z.
		GameObject introScreenGameObject = (GameObject) Instantiate(introScreen, introScreenLoc
			,  Quaternion.Euler(50.0f, 0f, 180f));
		introScreenGameObject.renderer.material = titleCaptionM;	

		yield return new WaitForSeconds(3.7f);	
		introScreenGameObject.renderer.material = companyNameM;
		
		yield return new WaitForSeconds(3.85f);	
		introScreenGameObject.renderer.material = gameNameM;
		
		yield return new WaitForSeconds(3.75f);	
		Application.LoadLevel(Common.MENU_SCENE);
    }
	

	
	
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
