/*
 * Once SetPos2 arms it, moves the object in two legs, first to a peak and then to the target, each
 * lasting about 100 frames, and then destroys it.
 */
using Extensions;
using UnityEngine;

public class TestCatapultMovement : MonoBehaviour
{
    Vector3 target;
    private float xDist;
    private float zDist;

    Vector3 midPoint;

    private bool isSetToGo;
    private bool hasReachedMidPoint;
    private float t;
    private float yDist;

    private Vector3 startPos;
    private Vector3 endPos;

    public Transform sunrise;
    public Transform sunset;

    public void SetPos2(Vector3 position)
    {
        target = position;
        // The peak is the average of the start and target positions, raised 6 units in y.
        midPoint = (gameObject.transform.position + target) * 0.5f;
        midPoint += new Vector3(0, 6, 0);
        Debug.Log("MidPoint:"+ midPoint);
        isSetToGo = true;
    }

    float speed = 0.7f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        MoveAlongArc();
	    
	}

    void MoveAlongArc()
    {
       if (isSetToGo)
        {
            t += 0.01f;
            yDist += 0.01f;
            // Each frame lerps from the current position, so each leg starts slowly and speeds up,
            // reaching the end point when t reaches 1.
            startPos = transform.position;
            if (!hasReachedMidPoint)
            {
                endPos = midPoint;
            }
            // After the first leg both counters reset and the target becomes the end point; after
            // the second leg the object destroys itself.
            if (yDist >= 1f && !hasReachedMidPoint)
            {
                yDist = 0;
                t = 0;
                hasReachedMidPoint = true;
                endPos = target;
            }
            else if (yDist >= 1f && hasReachedMidPoint)
            {
                Destroy(gameObject);
            }
            transform.position = Vector3.Lerp(startPos, endPos, t);
        }
    }
}
