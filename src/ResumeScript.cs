/*
 * A resume button whose material shows whether GameState has data to resume, and whose click
 * restores the saved level into the Game object.
 */
using UnityEngine;
using System.Xml.Serialization;

public class ResumeScript : MouseEnabledMonoBehaviour {

	public Material disabledButtonMaterial;
	public Material enabledButtonMaterial;
	
	public override void StartCall() {}
	
	public override void UpdateCall() {
		// The material is chosen again on each UpdateCall, so it follows the resume flag.
		if(GameState.GetInstance().hasDataToResume) {
			this.gameObject.renderer.material = enabledButtonMaterial;
		} else {
			this.gameObject.renderer.material = disabledButtonMaterial;
		}
	}
	
	public override void MouseClicked (RaycastHit hit) {
		
		// Clicks do nothing when there is no data to resume.
		if(GameState.GetInstance().hasDataToResume) {
			GameObject g = GameObject.Find("Game");
			Game game = g.GetComponent<Game>();
			
			// Status, level and difficulty are set on Game before the loading level is requested.
			game.levelStatus = Common.STATUS_INPROGRESS;
			game.selectedLevel = GameState.GetInstance().currentLevel;
			game.difficultyLevel = GameState.GetInstance().difficulty;
			
			Application.LoadLevel(Common.LEVEL_LOADING);
		}
	}
}
