/*
 * MouseClicked logs a message and loads the scene DummyScene2; the start and update overrides do
 * nothing.
 */
using Extensions;
using UnityEngine;

public class OpenDummyScene2 : MouseEnabledMonoBehaviour
{
    public override void StartCall()
    {
       
    }

    public override void UpdateCall()
    {
    }

    public override void MouseClicked(RaycastHit hit)
    {
        Debug.Log("Clicked");
        Application.LoadLevel("DummyScene2");
    }
}
