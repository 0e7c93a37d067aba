using UnityEngine;

/// <summary>
/// Level select button that opens the briefing for its level when that level is unlocked.
/// </summary>
public class MissionSceneLoader : MouseEnabledMonoBehaviour
{
	
	#region Initialization
	/// <summary>
	/// Standard game constructor.
	/// </summary>
	public MissionSceneLoader()
	{
		
	}

	#endregion
	
	#region MouseEnabled overrides
    /// <summary>
	/// This has to be called exactly on the first update call of this monobehaviour.
	/// </summary>
	public override void StartCall()
	{
		
	}
	
	
	/// <summary>
	/// Override this method to implement your own Mouse Move functionality.
	/// </summary>
	public override void UpdateCall()
	{
	}
	
	/// <summary>
	/// Override this method to implement your own Mouse Down and Click functionality.
	/// </summary>
	/// <param name='hit'>
	/// Hit details for your scene objects.
	/// </param>
    public override void MouseClicked(RaycastHit hit)
    {
		this.OpenLevel();
	}
	#endregion
	
	#region Private Members
	/// <summary>
	/// Increase Scale of object
	/// </summary>
	private void ScaleUp()
	{
		Vector3 scale = gameObject.transform.localScale;
		gameObject.transform.localScale = new Vector3(scale.x + 0.05f,scale.y,scale.z + 0.05f);
	}
	
	// If thisLevel is unlocked in the Game then open the scene.
	// if thisLevel is locked then nothing happens.
	private void OpenLevel()
    {
        // Find the level this button represents.
		LevelDisplay levelDisplay = gameObject.GetComponent<LevelDisplay>();
		
		// Locked levels ignore the click.
		if (levelDisplay.isThisLevelUnlocked)
		{
       		ScaleUp();
           	OpenLevel(levelDisplay.thisLevel);	
		}
	}
        
    /// <summary>
    /// Marks the level as a new game before the briefing scene loads, so SceneInitializer sees the
    /// right status.
    /// </summary>
    private static void OpenLevel(int level)
    {
		// Relies on a "Game" object carrying settings across scenes.
		GameObject game = GameObject.Find("Game");
		Game gameScript = game.GetComponent<Game>();
		
		gameScript.selectedLevel = level;
						
		gameScript.levelStatus = Common.STATUS_NEWGAME;
		
        Application.LoadLevel(Common.LEVEL_MISSION_NAME);
    }
    	
	  private Camera FindCamera()
    {
        if (camera != null)
        {
            return camera;
        }
        else return Camera.main;
    }
	#endregion
}
