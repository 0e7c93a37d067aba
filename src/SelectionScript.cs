using UnityEngine;

/// <summary>
/// Holds only a selection material; Start and Update do nothing.
/// </summary>
public class SelectionScript : MonoBehaviour {

	public Material selectionSkin;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
