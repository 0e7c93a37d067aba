/*
 * On Start, spawns a copy of the explosion prefab at the origin, registers it with the
 * SpriteManager on sm as a 2 by 2.82 sprite, and plays a UV animation named "explosion" at 16
 * frames per second.
 */
using UnityEngine;

public class ExplosionManager : MonoBehaviour {

	public GameObject explosion;
	public GameObject sm;



	public ExplosionManager() {
	}
	// Use this for initialization
	void Start () {
		CreateExplosion(new Vector3(0, 0, 0));
	}

	void CreateExplosion(Vector3 pos) {
		GameObject go = (GameObject)Instantiate(explosion, pos, Quaternion.identity);
		// sm must carry a SpriteManager component, or GetComponent returns null and this call
		// throws.
		Sprite exp = sm.GetComponent<SpriteManager>().AddSprite(go, 2, 2.82f, 
		                                        new Vector2(0,0),
		                                        new Vector2(0.25f,0.25f),
		                                        false);
		UVAnimation anim = new UVAnimation();
		anim.name = "explosion";
		anim.loopCycles = -1;
		anim.loopReverse = false;
		anim.framerate = 16;
		anim.BuildUVAnim(new Vector2(0, 3.0f/4), new Vector2(1.0f/4, 1.0f/4), 4, 4, 16, anim.framerate);
		
		
		exp.AddAnimation (anim);
		exp.PlayAnim ("explosion");
	}
	// Update is called once per frame
	void Update () {
	
	}
}
