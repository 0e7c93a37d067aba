using UnityEngine;

/// <summary>
/// A game event handed to every EventListener of an EventNotifier. The type says which of the
/// other fields carry its data.
/// </summary>
public class Event
{
	public const int TOWER_ADDED = 1;
	public const int TOWER_UPGRADED = 2;
	public const int TOWER_REMOVED = 3;
	public const int PATH_MODIFIED = 4;
	public const int LEVEL_CHANGED = 5;
	public const int DIFFICULTY = 6;
	public const int LEVEL_UNLOCKED = 7;
	public const int WAVE_CHANGED = 8;
	public const int LIFE_LOST = 9;
	public const int CASH_RECEIVED = 10;
	public const int CASH_NONREDEEMABLE_RECEIVED = 11;
	public const int BEST_SCORE_UPDATED = 12;
	public const int MEDALS_EARNED = 13;
	public const int SCENE_CONTROLLER_LOADED = 14;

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
