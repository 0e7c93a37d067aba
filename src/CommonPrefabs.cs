using UnityEngine;

public class CommonPrefabs : MonoBehaviour {
	
	//Tower prefabs
	public GameObject gunBasic;
	public GameObject gunMedium;
	public GameObject gunHeavy;
	public GameObject flameThrowerMedium;
	public GameObject flameThrowerHeavy;
	public GameObject canonBasic;
	public GameObject canonMedium;
	public GameObject canonHeavy;
	public GameObject bomberMedium;
	public GameObject bomberHeavy;
	public GameObject mlBasic;
	public GameObject mlMedium;
	public GameObject mlHeavy;
	public GameObject s2aMedium;
	public GameObject s2aHeavy;
	public GameObject empBasic;
	public GameObject empMedium;
	public GameObject empHeavy;
	
	private static bool isInvoked = false;
	/// <summary>
	/// Until some instance runs Awake, GetInstance returns this placeholder, whose prefab fields
	/// are unset.
	/// </summary>
	private static CommonPrefabs instance = new CommonPrefabs();
	
	// Use this for initialization
	void Awake () {
		// Only the first instance to wake is kept; later copies never replace it, even after it
		// is destroyed.
		if(!isInvoked){
			isInvoked = true;
			instance = this;
		}
	}
	
	public static CommonPrefabs GetInstance(){
		return instance;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
