using UnityEngine;

public class DummyScript : MonoBehaviour {

    /// <summary>
    /// Public fields are already serialized, so the attribute changes nothing.
    /// </summary>
    [SerializeField] public GameObject dummyPrefab2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
