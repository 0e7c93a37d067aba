/*
 * While F is held, spawns a copy of the sphere prefab at man1's position and passes man2's current
 * position to it as the arc target.
 */
using Extensions;
using UnityEngine;

public class TestCatapult : MonoBehaviour
{
    private static int cnt = 0;
    public GameObject man1;
    public GameObject man2;
    public GameObject sphere;
    // Use this for initialization
    void Start()
    {}

    // Update is called once per frame
    void Update()
    {
        // GetKey is true on every frame the key is held, so one press spawns several spheres.
        if (Input.GetKey(KeyCode.F))
        {
            GameObject newSphere = (GameObject) Instantiate(sphere, man1.transform.position, Quaternion.Euler(0,0,0));
            TestCatapultMovement test = newSphere.GetComponent<TestCatapultMovement>(); 
            test.SetPos2(new Vector3(man2.transform.position.x, man2.transform.position.y, man2.transform.position.z));
        }
    }
}
