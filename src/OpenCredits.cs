/*
 * A button behaviour whose MouseClicked loads the credits level. Its start and update hooks are
 * empty.
 */
using UnityEngine;
using System.Xml.Serialization;

public class OpenCredits : MouseEnabledMonoBehaviour {
	
	public override void StartCall() { }
	
	public override void UpdateCall() { }
	
	public override void MouseClicked (RaycastHit hit) {		
		Application.LoadLevel(Common.LEVEL_CREDITS);
	}
}
