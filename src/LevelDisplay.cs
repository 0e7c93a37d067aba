using UnityEngine;

public class LevelDisplay : MonoBehaviour {
	// This property must be passed from the editor.
	public int thisLevel = -1;
	public Material enabledMaterial;
	public Material disabledMaterial;
	/// <summary>
	/// Worked out again every frame from Game.unlockedLevel; values set in the editor are
	/// overwritten.
	/// </summary>
	public bool isThisLevelUnlocked = false;
	private Game gameScript;
	
	// Use this for initialization
	void Start ()
	{
		if (thisLevel == -1)
		{
			Debug.LogError("thisLevel is not set for this level button.");
		}
		GameObject game = GameObject.Find("Game");
		gameScript = game.GetComponent<Game>();
	}
	
	// Update is called once per frame
	void Update () {	
		RefreshLevelButton();
	}
	
	public void RefreshLevelButton()
	{
		// Level N is unlocked once unlockedLevel is at least N.
		if (thisLevel <= gameScript.unlockedLevel)
		{
			isThisLevelUnlocked = true;
			renderer.material = enabledMaterial;
		}
		else
		{
			isThisLevelUnlocked = false;
			renderer.material = disabledMaterial;
			// The collider is never switched back on here, so a level unlocked while this scene is
			// open still cannot be clicked.
			collider.enabled = false;
		}
	}
}
