/*
 * On MouseClicked, this sets the menu as previousScene on the Game component found by name, then
 * loads the help scene.
 */
using UnityEngine;
using System.Xml.Serialization;

public class OpenHelpScene : MouseEnabledMonoBehaviour {
	
	public override void StartCall() { }
	
	public override void UpdateCall() { }
	
	public override void MouseClicked (RaycastHit hit) {		
		GameObject g = GameObject.Find("Game");
		Game game = g.GetComponent<Game>();
		game.previousScene = Common.MENU_SCENE;
		
		Application.LoadLevel(Common.HELP_SCENE);
	}
}
