using UnityEngine;

/// <summary>
/// A game event handed to every EventListener of an EventNotifier. The type says which of the
/// other fields carry its data.
/// </summary>
public class Event
{
	public static int TOWER_ADDED = 1;
	public static int TOWER_UPGRADED = 2;
	public static int TOWER_REMOVED = 3;
	public static int PATH_MODIFIED = 4;
	public static int LEVEL_CHANGED = 5;
	public static int DIFFICULTY = 6;
	public static int LEVEL_UNLOCKED = 7;
	public static int WAVE_CHANGED = 8;
	public static int LIFE_LOST = 9;
	public static int CASH_RECEIVED = 10;
	public static int CASH_NONREDEEMABLE_RECEIVED = 11;
	public static int BEST_SCORE_UPDATED = 12;
	public static int MEDALS_EARNED = 13;
	public static int SCENE_CONTROLLER_LOADED = 14;

	public int type;
	public int level;
	public int difficulty;
	public int wave;
	public int life;
	public int cash;
	public int data;
	public int towerType;
	public int towerUpgradeType;
	public Vector3 position;
}
