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
			collider.enabled = true;
		}
		else
		{
			isThisLevelUnlocked = false;
			renderer.material = disabledMaterial;
			collider.enabled = false;
		}
	}
}
