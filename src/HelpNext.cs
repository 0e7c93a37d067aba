/*
 * Next button for the help screen. It checks which scene opened help, then raises HelpScript's
 * page counter and swaps the HelpScreen material to match. When help was opened from the menu, it
 * steps through pages 1 to 4 and hides on page 4. Otherwise it shows pages 1 and 2, then loads the
 * level loading scene.
 */
using UnityEngine;

public class HelpNext : MouseEnabledMonoBehaviour {
	HelpScript helpScript;
	GameObject helpScreen;
	bool isHelpOpenedFromMenu = true;
	
	public override void StartCall()
	{
		helpScreen = GameObject.Find("HelpScreen");
		helpScript = helpScreen.GetComponent<HelpScript>();	
		
		GameObject game = GameObject.Find("Game");
		Game gameScript = game.GetComponent<Game>();	
		// If previousScene matches neither constant, the default of true (the menu path) is kept.
		if (gameScript.previousScene == Common.MENU_SCENE)
		{
			isHelpOpenedFromMenu = true;
		}
		else if (gameScript.previousScene == Common.LEVEL_MISSION_NAME)
		{
			isHelpOpenedFromMenu = false;
		}
	}
	
	public override void UpdateCall()
	{
		// A hidden renderer also stops clicks, through the base class's renderer check.
		if (isHelpOpenedFromMenu && (helpScript.selectedPage == 4))
		{
			renderer.enabled = false;
		}
		else if (isHelpOpenedFromMenu && (helpScript.selectedPage < 4))
		{
			renderer.enabled = true;
		}
		else if (!isHelpOpenedFromMenu)
		{
			renderer.enabled = true;
		}
	}

    public override void MouseClicked(RaycastHit hit)
    {
		
		if (!isHelpOpenedFromMenu)
        {
			if (helpScript.selectedPage == 1)
			{
				helpScreen.renderer.material = helpScript.page2;
				helpScript.selectedPage += 1;
			}
			else if (helpScript.selectedPage == 2)
			{
				// On the non-menu path, page 2 leaves help for the loading scene instead of
				// advancing.
				Application.LoadLevel(Common.LEVEL_LOADING);
			}
		}
		else
		{
			if (helpScript.selectedPage == 1)
			{
				helpScreen.renderer.material = helpScript.page2;
				helpScript.selectedPage += 1;
			}
			else if (helpScript.selectedPage == 2)
			{
				helpScreen.renderer.material = helpScript.page3;
				helpScript.selectedPage += 1;
			}
			else if (helpScript.selectedPage == 3)
			{
				helpScreen.renderer.material = helpScript.page4;
				helpScript.selectedPage += 1;
			}
		}
    }
}
