#region Using Statements
using UnityEngine;
#endregion
/// <summary>
/// Button that returns to the menu scene.
/// </summary>
public class MainMenuOpener : MouseEnabledMonoBehaviour
{
	
    #region Initialization

    /// <summary>
    /// Standard game constructor.
    /// </summary>
    public MainMenuOpener()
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
		// Closes the pause overlay first; it lives in a static field and could otherwise outlive
		// the scene.
		if (OptionsOpener.optionsScreenInstance != null)
		{
			Destroy(OptionsOpener.optionsScreenInstance);
			OptionsOpener.optionsScreenInstance = null;
		}
       // Visual feedback just before the scene changes; each click widens x and z by 0.05.
       ScaleUp();
        Application.LoadLevel(Common.MENU_SCENE);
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
