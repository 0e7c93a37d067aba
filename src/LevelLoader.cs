using UnityEngine;

public class LevelLoader : MonoBehaviour {
    


	// Use this for initialization
	void Start () {
		// Music.Stop runs after LoadLevel is called; the new scene loads at the end of this frame.
		Application.LoadLevel(Common.MAIN_SCENE_NAME);
		Music.Stop();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
