/*
 * Drifts upward at one unit per second, destroying itself once alive over two seconds.
 */
using UnityEngine;

public class PriceDisplay : MonoBehaviour
{

	private float aliveTime = 0;

	void Start ()
	{
	}

	void Update ()
	{
		transform.Translate(Vector3.up*Time.deltaTime);
		aliveTime+=Time.deltaTime;
		if(aliveTime>2) {
			Destroy(gameObject);
		}
	}
}
