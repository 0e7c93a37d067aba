/*
 * Drives one turret: it finds its rotating top part, aims it at a target point in the x-y plane,
 * requests a shot from the scene's bullet pool and sets the delay until the next shot. Start must
 * run before RotateTowardsDirection or Fire, since both use the top-part transform it looks up.
 * Fire is a coroutine that aims (except for bombers), plays an optional muzzle effect, pulls a
 * shot for the current type, and for canons plays a short recoil. It then sets firing_interval
 * from TowerDepot's table scaled by the shared fire_interval_factor. GetMedium, GetName and
 * GetTowerInfo map the numeric type to its target medium, name constant and cached stats.
 */
using UnityEngine;
using System.Collections;

public class Tower : MonoBehaviour {
	public GameObject upgradeTower = null;
	public GameObject upgradeTowerAlternate = null;
	public GameObject bulletGameObject;
	public GameObject bulletGameObject2;
	public GameObject nozzleFire;
	/// <summary>
	/// Tower type code, normally one of TYPE11 to TYPE28; it selects the branch taken in Fire,
	/// GetMedium, GetName and TowerInfo.GetTowerInfo.
	/// </summary>
	public int type;
	/// <summary>
	/// Cached result of GetMedium, refreshed only by SetType, so assigning type directly leaves
	/// this value as it was.
	/// </summary>
	public int medium;
	/// <summary>
	/// Seconds between shots; starts at 2 and is overwritten by every call to Fire through
	/// SetFiringInterval.
	/// </summary>
	public float firing_interval = 2;
	private Transform topPartTransform;
	/// <summary>
	/// Rest position of the top part for the canon recoil; it holds initVector until the first
	/// canon shot records the real position.
	/// </summary>
	private Vector3 topPartActualPos; // important for type 2 animation
	/// <summary>
	/// Sentinel meaning the rest position has not been recorded yet; Fire compares topPartActualPos
	/// against it.
	/// </summary>
	private Vector3 initVector = new Vector3(-99.0f, -99.0f, -99.0f);
	private float rotateSpeed = 100;
	
	private Scene scene;
	
	/// <summary>
	/// TYPE1 to TYPE6 match no branch in Fire, GetName or TowerInfo.GetTowerInfo, so such a tower
	/// fires nothing, gets an empty name and a default info record, while GetMedium gives land.
	/// </summary>
	public static int TYPE1 = 1;
	public static int TYPE2 = 2;
	public static int TYPE3 = 3;
	public static int TYPE4 = 4;
	public static int TYPE5 = 5;
	public static int TYPE6 = 6;
	public static int TYPE11 = 11; // gun basic
	public static int TYPE12 = 12; // gun medium
	public static int TYPE13 = 13; // gun heavy
	public static int TYPE14 = 14; // flame thrower medium
	public static int TYPE15 = 15; // flame thrower heavy
	public static int TYPE16 = 16; // canon basic
	public static int TYPE17 = 17; // canon medium
	public static int TYPE18 = 18; // canon heavy
	public static int TYPE19 = 19; // bomber medium
	public static int TYPE20 = 20; // bomber heavy
	public static int TYPE21 = 21; // missile launcher basic
	public static int TYPE22 = 22; // missile launcher medium
	public static int TYPE23 = 23; // missile launcher heavy
	public static int TYPE24 = 24; // surface to air medium
	public static int TYPE25 = 25; // surface to air heavy
	public static int TYPE26 = 26; // emp basic
	public static int TYPE27 = 27; // emp medium
	public static int TYPE28 = 28; // emp heavy
	/// <summary>
	/// Optional muzzle effect; when it is null, Fire skips it.
	/// </summary>
	public GameObject nozzleExplosion;
	private TowerInfo towerInfo = null;
	private float t;
	private bool isFiring;
	
	/// <summary>
	/// Shared by every tower, e.g. a canon with factor 0.5 gets 2.5 × 0.5 = 1.25 s; a change takes
	/// effect for each tower at its next shot.
	/// </summary>
	public static float fire_interval_factor = 1;
	
	void Start() {
		if (topPartTransform == null) {
			// Looked up by child path, so the prefab needs a BASE/TOP child; if the path is
			// absent, Find returns null and aiming or firing throws.
			topPartTransform = transform.Find("BASE/TOP");
			topPartActualPos = initVector; 
		}
	}

	public int GetMedium() {
		return GetMedium(type);
	}
	/// <summary>
	/// Types 21 to 23 reach land and air, 24 and 25 air only, and every other value, unknown codes
	/// included, falls through to land.
	/// </summary>
	public int GetMedium(int towerType) {
		if (towerType == TYPE21 || towerType == TYPE22 || towerType == TYPE23) { // missile launcher
			return Common.MEDIUM_LAND_AND_AIR;
		} else if (towerType == TYPE24 || towerType == TYPE25) { // surface to air
			return Common.MEDIUM_AIR;
		} else {
			return Common.MEDIUM_LAND;
		}
	}

	void Update() {
	}

	/// <summary>
	/// Points the top part's right vector at the target, dropping z so the turret turns only in the
	/// x-y plane. When the normalized direction has x between -1.05 and -0.95, i.e. the target lies
	/// almost straight along -x, the local rotation is reset to zero instead of assigning right.
	/// </summary>
	public void RotateTowardsDirection(Vector3 direction) {
		Vector3 gunRotation = direction - topPartTransform.position;
		Vector3 enemyDirection = gunRotation.normalized;

		if (enemyDirection.x < -0.95f && enemyDirection.x > -1.05f) {
			topPartTransform.localEulerAngles = new Vector3(0, 0, 0);
		} else {
			Vector3 modifiedDir = new Vector3(enemyDirection.x, enemyDirection.y, 0);
			topPartTransform.right = modifiedDir;
		}
		// for unity crazy rotation bug
		if (topPartTransform.eulerAngles.y == 180) {
			// A rotation read back as y = 180 is replaced by a pure z rotation of 180: right still
			// points along -x, but forward stays on +z instead of flipping to -z.
			topPartTransform.eulerAngles = new Vector3(0, 0, 180);
		}
	}
	
	/// <summary>
	/// Coroutine, so it must be started with StartCoroutine. It ends after the per-type wait, so a
	/// caller that yields on it resumes only once the shot, any recoil and that wait are over.
	/// </summary>
	public IEnumerator Fire(GameObject enemyObject, Vector3 target_direction) {

		if (type != TYPE19 && type != TYPE20)
		{ // bomber turret don't need to initial direction check since always rotate before firing
			Vector3 gunRotation = target_direction - topPartTransform.position;
			Vector3 enemyDirection = gunRotation.normalized;
	
			// Within 5 degrees the turret is left as it is; otherwise the same aiming rules as
			// RotateTowardsDirection apply.
			if (Vector3.Angle(topPartTransform.right, enemyDirection) < 5) { // already aimed
			} else {
				if (enemyDirection.x < -0.95f && enemyDirection.x > -1.05f) {
					topPartTransform.localEulerAngles = new Vector3(0, 0, 0);
				} else {
					Vector3 modifiedDir = new Vector3(enemyDirection.x, enemyDirection.y, 0);
					topPartTransform.right = modifiedDir;
				}
			}
			// for unity crazy rotation bug
			if (topPartTransform.eulerAngles.y == 180) {
				topPartTransform.eulerAngles = new Vector3(0, 0, 180);
			}
		}

		// Looked up on every shot; the prefab needs BASE/TOP/nozzle, and its position is where
		// both the shot and the muzzle effect appear.
		Transform nozzleTransform = transform.Find("BASE/TOP/nozzle");

		if (nozzleExplosion != null) {
			Instantiate (nozzleExplosion, nozzleTransform.position, Quaternion.Euler(0, 0, 180)); // for align fire facing enemy
		}
		
		if (type == TYPE11) {
			// Passes the type code, the nozzle position and the top part's right vector as the
			// direction; null means no target object is given.
			Scene.GetScene().GetBulletPool().Pull(type, nozzleTransform.position, topPartTransform.right, null);
			SetFiringInterval(TowerDepot.INTERVAL_MACHINE_GUN_BASIC * fire_interval_factor);
			// type1_fireTime is never assigned in this class, so it stays 0 and this wait is the
			// shortest possible.
			yield return new WaitForSeconds(type1_fireTime);
			
		} else if (type == TYPE12) {
			Scene.GetScene().GetBulletPool().Pull(type, nozzleTransform.position, topPartTransform.right, null);
			SetFiringInterval(TowerDepot.INTERVAL_MACHINE_GUN_MEDIUM * fire_interval_factor);
			yield return new WaitForSeconds(type1_fireTime);
			
		} else if (type == TYPE13) {
			Scene.GetScene().GetBulletPool().Pull(type, nozzleTransform.position, topPartTransform.right, null);
			SetFiringInterval(TowerDepot.INTERVAL_MACHINE_GUN_HEAVY * fire_interval_factor);
			yield return new WaitForSeconds(type1_fireTime);
		} else if (type == TYPE14) {
			Scene.GetScene().GetBulletPool().Pull(type, nozzleTransform.position, topPartTransform.right, null);
			SetFiringInterval(TowerDepot.INTERVAL_FLAME_THROWER_MEDIUM * fire_interval_factor);
			yield return new WaitForSeconds(type1_fireTime);
		} else if (type == TYPE15) {
			Scene.GetScene().GetBulletPool().Pull(type, nozzleTransform.position, topPartTransform.right, null);
			SetFiringInterval(TowerDepot.INTERVAL_FLAME_THROWER_HEAVY * fire_interval_factor);
			yield return new WaitForSeconds(type1_fireTime);
		} else if (type == TYPE16) {
			Scene.GetScene().GetBulletPool().Pull(type, nozzleTransform.position, topPartTransform.right, null);
			// The rest position is captured at the first canon shot only; every later shot recoils
			// back to that same point.
			if (topPartActualPos == initVector) {
				topPartActualPos = topPartTransform.position; // preset once
			}
			float t = 0.0f;
			// Recoil is one fifth of a unit back along the barrel, e.g. a barrel pointing +x at
			// (3,1,0) kicks to (2.8,1,0).
			Vector3 newPos = topPartTransform.position - topPartTransform.right.normalized/5;
			yield return new WaitForSeconds (0.01f);
			topPartTransform.position = newPos;
			// t takes 0, 0.3, 0.6 and 0.9, giving four 0.02 s steps that lerp back toward rest; at
			// 1.2 the loop ends and the next line snaps exactly to rest, about 0.08 s after the
			// kick.
			while (t < 1) {
				yield return new WaitForSeconds (0.02f);
				topPartTransform.position = Vector3.Lerp(newPos, topPartActualPos, t);
				t += 0.3f; //more gradually
			}
			topPartTransform.position = topPartActualPos;
			
			// The interval is set only after the recoil has played, so the coroutine has already
			// spent roughly 0.09 s here.
			SetFiringInterval(TowerDepot.INTERVAL_CANON_BASIC * fire_interval_factor);
			// type2_fireTime is 1 s, so the coroutine stays alive one second after setting the
			// interval.
			yield return new WaitForSeconds(type2_fireTime);
			
		} else if (type == TYPE17) {
			Scene.GetScene().GetBulletPool().Pull(type, nozzleTransform.position, topPartTransform.right, null);
			if (topPartActualPos == initVector) {
				topPartActualPos = topPartTransform.position; // preset once
			}
			float t = 0.0f;
			Vector3 newPos = topPartTransform.position - topPartTransform.right.normalized/5;
			yield return new WaitForSeconds (0.01f);
			topPartTransform.position = newPos;
			while (t < 1) {
				yield return new WaitForSeconds (0.02f);
				topPartTransform.position = Vector3.Lerp(newPos, topPartActualPos, t);
				t += 0.3f; //more gradually
			}
			topPartTransform.position = topPartActualPos;
			
			SetFiringInterval(TowerDepot.INTERVAL_CANON_MEDIUM * fire_interval_factor);
			yield return new WaitForSeconds(type2_fireTime);
			
		} else if (type == TYPE18) {
			Scene.GetScene().GetBulletPool().Pull(type, nozzleTransform.position, topPartTransform.right, null);
			if (topPartActualPos == initVector) {
				topPartActualPos = topPartTransform.position; // preset once
			}
			float t = 0.0f;
			Vector3 newPos = topPartTransform.position - topPartTransform.right.normalized/5;
			yield return new WaitForSeconds (0.01f);
			topPartTransform.position = newPos;
			while (t < 1) {
				yield return new WaitForSeconds (0.02f);
				topPartTransform.position = Vector3.Lerp(newPos, topPartActualPos, t);
				t += 0.3f; //more gradually
			}
			topPartTransform.position = topPartActualPos;
			
			SetFiringInterval(TowerDepot.INTERVAL_CANON_HEAVY * fire_interval_factor);
			yield return new WaitForSeconds(type2_fireTime);
			
		} else if (type == TYPE19) {
			// Bombers, missile launchers and surface-to-air towers hand the enemy object to the
			// pool along with the direction.
			Scene.GetScene().GetBulletPool().Pull(type, nozzleTransform.position, topPartTransform.right, enemyObject);
			SetFiringInterval(TowerDepot.INTERVAL_BOMBER_MEDIUM * fire_interval_factor);
			yield return new WaitForSeconds(type2_fireTime);
			
		} else if (type == TYPE20) {
			Scene.GetScene().GetBulletPool().Pull(type, nozzleTransform.position, topPartTransform.right, enemyObject);
			SetFiringInterval(TowerDepot.INTERVAL_BOMBER_HEAVY * fire_interval_factor);
			yield return new WaitForSeconds(type2_fireTime);
			
		} else if (type == TYPE21) {
			Scene.GetScene().GetBulletPool().Pull(type, nozzleTransform.position, topPartTransform.right, enemyObject);
			SetFiringInterval(TowerDepot.INTERVAL_ML_BASIC * fire_interval_factor);
			yield return new WaitForSeconds(type2_fireTime);
			
		} else if (type == TYPE22) {
			Scene.GetScene().GetBulletPool().Pull(type, nozzleTransform.position, topPartTransform.right, enemyObject);
			SetFiringInterval(TowerDepot.INTERVAL_ML_MEDIUM * fire_interval_factor);
			yield return new WaitForSeconds(type2_fireTime);

		} else if (type == TYPE23) {
			Scene.GetScene().GetBulletPool().Pull(type, nozzleTransform.position, topPartTransform.right, enemyObject);
			SetFiringInterval(TowerDepot.INTERVAL_ML_HEAVY * fire_interval_factor);
			yield return new WaitForSeconds(type2_fireTime);
			
		} else if (type == TYPE24) {
			Scene.GetScene().GetBulletPool().Pull(type, nozzleTransform.position, topPartTransform.right, enemyObject);
			SetFiringInterval(TowerDepot.INTERVAL_S2A_MEDIUM * fire_interval_factor);
			yield return new WaitForSeconds(type2_fireTime);
		} else if (type == TYPE25) {
			Scene.GetScene().GetBulletPool().Pull(type, nozzleTransform.position, topPartTransform.right, enemyObject);
			SetFiringInterval(TowerDepot.INTERVAL_S2A_HEAVY * fire_interval_factor);
			yield return new WaitForSeconds(type2_fireTime);
		} else if (type == TYPE26) {
			// EMP types, like guns and flame throwers, pass no target object and wait
			// type1_fireTime.
			Scene.GetScene().GetBulletPool().Pull(type, nozzleTransform.position, topPartTransform.right, null);
			SetFiringInterval(TowerDepot.INTERVAL_EMP_BASIC * fire_interval_factor);
			yield return new WaitForSeconds(type1_fireTime);
		} else if (type == TYPE27) {
			Scene.GetScene().GetBulletPool().Pull(type, nozzleTransform.position, topPartTransform.right, null);
			SetFiringInterval(TowerDepot.INTERVAL_EMP_MEDIUM * fire_interval_factor);
			yield return new WaitForSeconds(type1_fireTime);
		} else if (type == TYPE28) {
			Scene.GetScene().GetBulletPool().Pull(type, nozzleTransform.position, topPartTransform.right, null);
			SetFiringInterval(TowerDepot.INTERVAL_EMP_HEAVY * fire_interval_factor);
			yield return new WaitForSeconds(type1_fireTime);
		}
	}
	
	private float type1_fireTime;
	private float type2_fireTime = 1.0f;
	private GameObject lid1, lid2;

	private static int counter = 0;
	private static int missedCounter = 0;
	
	/// <summary>
	/// Fire calls this after every shot, so a value set from outside lasts only until the tower's
	/// next shot.
	/// </summary>
	public void SetFiringInterval(float interval) {
		this.firing_interval = interval;
	}
	/// <summary>
	/// Keeps medium in step with type; it does not rebuild a TowerInfo already cached by
	/// GetTowerInfo.
	/// </summary>
	public void SetType(int towerType) {
		type = towerType;
		medium = GetMedium();
	}
	/// <summary>
	/// Returns the int code; through a reference typed as object, GetType() resolves to
	/// System.Object's method instead.
	/// </summary>
	public int GetType() {
		return type;
	}
	/// <summary>
	/// Unknown codes, TYPE1 to TYPE6 included, return string.Empty.
	/// </summary>
	public static string GetName(int type) {
		if (TYPE11 == type) {
			return Common.GUN_BASIC;
		} else if (TYPE12 == type) {
			return Common.GUN_MEDIUM;
		} else if (TYPE13 == type) {
			return Common.GUN_HEAVY;
		} else if (TYPE14 == type) {
			return Common.FLAME_THROWER_MEDIUM;
		} else if (TYPE15 == type) {
			return Common.FLAME_THROWER_HEAVY;
		} else if (TYPE16 == type) {
			return Common.CANON_BASIC;
		} else if (TYPE17 == type) {
			return Common.CANON_MEDIUM;
		} else if (TYPE18 == type) {
			return Common.CANON_HEAVY;
		} else if (TYPE19 == type) {
			return Common.BOMBER_MEDIUM;
		} else if (TYPE20 == type) {
			return Common.BOMBER_HEAVY;
		} else if (TYPE21 == type) {
			return Common.ML_BASIC;
		} else if (TYPE22 == type) {
			return Common.ML_MEDIUM;
		} else if (TYPE23 == type) {
			return Common.ML_HEAVY;
		} else if (TYPE24 == type) {
			return Common.S2A_MEDIUM;
		} else if (TYPE25 == type) {
			return Common.S2A_HEAVY;
		} else if (TYPE26 == type) {
			return Common.EMP_BASIC;
		} else if (TYPE27 == type) {
			return Common.EMP_MEDIUM;
		} else if (TYPE28 == type) {
			return Common.EMP_HEAVY;
		} else {
			return string.Empty;
		}
	}
	/// <summary>
	/// Built on first call from the type current at that moment and then reused; its tower field is
	/// set to this GameObject.
	/// </summary>
	public TowerInfo GetTowerInfo() {
		if (towerInfo == null) {
			towerInfo = TowerInfo.GetTowerInfo(type);
			towerInfo.tower = gameObject;
		}
		return towerInfo;
	}
}
