#region Using Statements
using UnityEngine;
#endregion
/// <summary>
/// Start overlay for the game scene. Level 1 on a new game waits for a click; other cases start at
/// once.
/// </summary>
public class SceneInitializer : MouseEnabledMonoBehaviour
{
	
    #region Initialization

    /// <summary>
    /// Standard game constructor.
    /// </summary>
    public SceneInitializer()
    {
       
    }
	
	#endregion
	
	#region MouseEnabled overrides
    /// <summary>
	/// This has to be called exactly on the first update call of this monobehaviour.
	/// </summary>
	public override void StartCall()
	{
		GameObject game = GameObject.Find("Game");
		Game gameScript = game.GetComponent<Game>();
		// Skips the click-to-start prompt for levels after the first and for resumed games.
		if (gameScript.selectedLevel != 1 || gameScript.levelStatus == Common.STATUS_INPROGRESS)
		{
			InitializeGameScene();
		}
		else
		{
			gameObject.renderer.enabled = true;
			
		}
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
		InitializeGameScene();
    }

	#endregion
	
    #region Private Members
    /// <summary>
    /// Initilize the game scene.
    /// This method will do clean reload of all game specific variables initlization.
    /// </summary>
	private void InitializeGameScene()
	{
		
		GameObject sceneController = GameObject.Find("SceneController");
        Scene scene = sceneController.GetComponent<Scene>();
        // Destroying this object afterwards stops a second click from initialising the scene
        // again.
        scene.Initialize();
		
		// Remove this object after initialization.
		Destroy(gameObject);
	} 
    #endregion
}
