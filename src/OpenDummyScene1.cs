/*
 * MouseClicked logs a message and loads the scene DummyScene1; the start and update overrides do
 * nothing.
 */
using Extensions;
using UnityEngine;

public class OpenDummyScene1: MouseEnabledMonoBehaviour
{
    public override void StartCall()
    {
       
    }

    public override void UpdateCall()
    {
    }

    public override void MouseClicked(RaycastHit hit)
    {
        Debug.Log("Clicked 2");
        Application.LoadLevel("DummyScene1");
    }
}
