using UnityEngine;

public class NewGame : MouseEnabledMonoBehaviour
{
    #region Initialization

    /// <summary>
    /// Set in the editor; -1 keeps the difficulty already stored in Game.
    /// </summary>
    public int difficultyLevel = -1;
    /// <summary>
    /// Standard game constructor.
    /// </summary>
    public NewGame()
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
        StartGame();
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
    private void StartGame()
    {
		if (OptionsOpener.optionsScreenInstance != null)
		{
			Destroy(OptionsOpener.optionsScreenInstance);
			OptionsOpener.optionsScreenInstance = null;
		}
        ScaleUp();
        GameObject game = GameObject.Find("Game");
        Game gameScript = game.GetComponent<Game>();
        // Buttons without a difficulty keep what was chosen before.
        if (difficultyLevel != -1)
        {
            gameScript.difficultyLevel = difficultyLevel;
        }
              
        gameScript.levelStatus = Common.STATUS_NEWGAME;
		// Tells HelpNext that help is opened from a mission, which gives the short two-page flow.
		gameScript.previousScene = Common.LEVEL_MISSION_NAME;
		
		// Goes through the loading scene, which then opens the main scene.
		Application.LoadLevel(Common.LEVEL_LOADING);
		Music.Stop();
		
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
