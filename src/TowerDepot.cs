/*
 * Holds static per-type tuning numbers for the towers: seconds between shots, strength values and
 * two bomber bullet speeds. Tower.Fire reads the INTERVAL values and multiplies them by
 * Tower.fire_interval_factor before storing them as the tower's firing interval. The fields are
 * static and writable, so changing one at runtime affects every tower of that type from its next
 * shot.
 */
using UnityEngine;
public class TowerDepot : MonoBehaviour {

	/// <summary>
	/// Seconds between shots at factor 1. Tiers of one family share a value, except surface-to-air,
	/// where heavy waits 1 s against medium's 1.5 s.
	/// </summary>
	public static float INTERVAL_MACHINE_GUN_BASIC = 0.4f;
	public static float INTERVAL_MACHINE_GUN_MEDIUM = 0.4f;
	public static float INTERVAL_MACHINE_GUN_HEAVY = 0.4f;
	public static float INTERVAL_FLAME_THROWER_MEDIUM = 0.4f;
	public static float INTERVAL_FLAME_THROWER_HEAVY = 0.4f;
	public static float INTERVAL_CANON_BASIC = 2.5f;
	public static float INTERVAL_CANON_MEDIUM = 2.5f;
	public static float INTERVAL_CANON_HEAVY = 2.5f;
	public static float INTERVAL_BOMBER_MEDIUM = 6f;
	public static float INTERVAL_BOMBER_HEAVY = 6f;
	public static float INTERVAL_ML_BASIC = 4f;
	public static float INTERVAL_ML_MEDIUM = 4f;
	public static float INTERVAL_ML_HEAVY = 4f;
	public static float INTERVAL_S2A_MEDIUM = 1.5f;
	public static float INTERVAL_S2A_HEAVY = 1f;
	public static float INTERVAL_EMP_BASIC = 1.5f;
	public static float INTERVAL_EMP_MEDIUM = 1.5f;
	public static float INTERVAL_EMP_HEAVY = 1.5f;

	/// <summary>
	/// Strength per type, rising with tier within each family, e.g. canon 25, 275, 1650.
	/// </summary>
	public static int STRENGTH_MACHINE_GUN_BASIC = 2;
	public static int STRENGTH_MACHINE_GUN_MEDIUM = 12;
	public static int STRENGTH_MACHINE_GUN_HEAVY = 52;
	public static int STRENGTH_FLAME_THROWER_MEDIUM = 225;
	public static int STRENGTH_FLAME_THROWER_HEAVY = 675;
	public static int STRENGTH_CANON_BASIC = 25;
	public static int STRENGTH_CANON_MEDIUM = 275;
	public static int STRENGTH_CANON_HEAVY = 1650;
	public static int STRENGTH_BOMBER_MEDIUM = 3000;
	public static int STRENGTH_BOMBER_HEAVY = 7500;
	public static int STRENGTH_ML_BASIC = 67;
	public static int STRENGTH_ML_MEDIUM = 733;
	public static int STRENGTH_ML_HEAVY = 4400;
	public static int STRENGTH_S2A_MEDIUM = 150;
	public static int STRENGTH_S2A_HEAVY = 600;
	public static int STRENGTH_EMP_BASIC = 1;
	public static int STRENGTH_EMP_MEDIUM = 2;
	public static int STRENGTH_EMP_HEAVY = 3;
	
	public static float SPEED_BULLET_BOMBER_MEDIUM = 8;
	public static int SPEED_BULLET_BOMBER_HEAVY = 8;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	internal static void Initialize(int level) {
	}
}
