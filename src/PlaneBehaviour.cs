using UnityEngine;

/// <summary>
/// Clickable plane with no behaviour of its own.
/// </summary>
public class PlaneBehaviour : MouseEnabledMonoBehaviour
{

	// Use this for initialization
	public override void StartCall ()
	{
		
	}
	
	// Update is called once per frame
	public override void UpdateCall ()
	{

	}
	
	public override void MouseClicked (RaycastHit hit)
	{
		
	}
}
