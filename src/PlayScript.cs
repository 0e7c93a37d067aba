/*
 * A button behaviour whose MouseClicked loads the level selection screen. Its start and update
 * hooks do nothing.
 */
using UnityEngine;
using System.Xml.Serialization;

public class PlayScript : MouseEnabledMonoBehaviour {

	
	public override void StartCall() {}
	
	public override void UpdateCall() {}
	
	public override void MouseClicked (RaycastHit hit) {
		Application.LoadLevel(Common.LEVEL_SELECTION_SCREEN);
	}
}
