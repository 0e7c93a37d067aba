/*
 * A button behaviour that, on MouseClicked, loads the achievement scene and then stops Music
 * playback. Its start and update hooks do nothing.
 */
using UnityEngine;
using System.Xml.Serialization;

public class OpenAchievementScript : MouseEnabledMonoBehaviour {
	
	public override void StartCall() { }
	
	public override void UpdateCall() { }
	
	public override void MouseClicked (RaycastHit hit) {		
		Application.LoadLevel(Common.ACHIEVEMENT_SCENE);
		Music.Stop();
	}
}
