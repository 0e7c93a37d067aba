/*
 * Back button for the help screen. It lowers the page counter in the shared HelpScript by one and
 * swaps the HelpScreen material to that page. It hides itself on page 1.
 */
using UnityEngine;

public class HelpBack : MouseEnabledMonoBehaviour {
	HelpScript helpScript;
	GameObject helpScreen;
	
	public override void StartCall()
	{
		helpScreen = GameObject.Find("HelpScreen");
		helpScript = helpScreen.GetComponent<HelpScript>();	
	}
	
	public override void UpdateCall()
	{
		// Hiding the renderer also blocks clicks, because the base class only calls MouseClicked
		// while the renderer is enabled.
		if (helpScript.selectedPage == 1)
		{
			renderer.enabled = false;
		}
		else
		{
			renderer.enabled = true;
		}
	}

    public override void MouseClicked(RaycastHit hit)
    {
		
		Debug.Log("Back: helpScript.selectedPage: " + helpScript.selectedPage);
        // Only pages 2, 3 and 4 step back, so the counter never drops below 1.
        if (helpScript.selectedPage == 2)
		{
			helpScreen.renderer.material = helpScript.page1;
			helpScript.selectedPage -= 1;
		}
		else if (helpScript.selectedPage == 3)
		{
			helpScreen.renderer.material = helpScript.page2;
			helpScript.selectedPage -= 1;
		}
		else if (helpScript.selectedPage == 4)
		{
			helpScreen.renderer.material = helpScript.page3;
			helpScript.selectedPage -= 1;
		}
		Debug.Log("Back: helpScript.selectedPage: " + helpScript.selectedPage);
	}
}
