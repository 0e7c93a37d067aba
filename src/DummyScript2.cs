using Extensions;
using UnityEngine;

public class DummyScript2 : MonoBehaviour {

    /// <summary>
    /// Material slots assigned in the Inspector, one per skin.
    /// </summary>
    public Material skin1;
    public Material skin2;
    public Material skin3;
    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }
}
