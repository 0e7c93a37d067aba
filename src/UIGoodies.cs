/*
 * Looks up the SpriteManager components on six named scene objects and caches them in static
 * fields, so repeat lookups skip GameObject.Find.
 */
using UnityEngine;


public class UIGoodies : MonoBehaviour {
	
	public GameObject pauseButton;
	public GameObject explosion;
	/// <summary>
	/// These fields are static, so the cache is shared by every instance. A reference to a
	/// destroyed Unity object compares equal to null, so it fails the null check and is looked up
	/// again.
	/// </summary>
	private static SpriteManager sm_enemySet1;
	private static SpriteManager sm_enemySet2;
	private static SpriteManager sm_enemySet3;
	private static SpriteManager sm_enemySet4;
	private static SpriteManager sm_UI;
	private static SpriteManager sm_Explosion;
	
	// Use this for initialization
	void Start () {
		
	}
	
	
	/// <summary>
	/// The name must exactly match one of the six object names. The first call for a name does the
	/// Find, and later calls return the cached component.
	/// </summary>
	public static SpriteManager FindSpriteManager(string name)
	{
		if (name == "SM_EnemySet1")
		{
			if (sm_enemySet1 == null)
			{
				// Throws if no object with this name exists, because GetComponent would then be
				// called on null.
				sm_enemySet1 = GameObject.Find("SM_EnemySet1").GetComponent<SpriteManager>();
			}
			return sm_enemySet1;
		}
		else if (name == "SM_EnemySet2")
		{
			if (sm_enemySet2 == null)
			{
				sm_enemySet2 = GameObject.Find("SM_EnemySet2").GetComponent<SpriteManager>();
			}
			return sm_enemySet2;
		}
		else if (name == "SM_EnemySet3")
		{
			if (sm_enemySet3 == null)
			{
				sm_enemySet3 = GameObject.Find("SM_EnemySet3").GetComponent<SpriteManager>();
			}
			return sm_enemySet3;
		}
		else if (name == "SM_EnemySet4")
		{
			if (sm_enemySet4 == null)
			{
				sm_enemySet4 = GameObject.Find("SM_EnemySet4").GetComponent<SpriteManager>();
			}
			return sm_enemySet4;
		}
		else if (name == "SM_UI")
		{
			if (sm_UI == null)
			{
				sm_UI = GameObject.Find("SM_UI").GetComponent<SpriteManager>();
			}
			return sm_UI;
		}
		else if (name == "SM_Explosion")
		{
			if (sm_Explosion == null)
			{
				sm_Explosion = GameObject.Find("SM_Explosion").GetComponent<SpriteManager>();
			}
			return sm_Explosion;
		}
		// Unknown names return null instead of throwing.
		return null;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
}
