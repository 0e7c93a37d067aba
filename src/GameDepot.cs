/*
 * Sets per-game limits from difficulty and passes level and difficulty on to the enemy and tower
 * depots.
 */
using UnityEngine;

public class GameDepot : MonoBehaviour
{

	public static int LIFE = 1;
	public static int BANK_BALANCE = 800;
	
	private static int difficulty = -1;

	void Start ()
	{
	}

	void Update ()
	{
	}

	internal static void Initialize (int level, int difficulty)
	{
		GameDepot.difficulty = difficulty;
		LIFE = GetLife ();
		ScoreBoard.MAX_ALLOWED_ENEMIES_TO_ESCAPE = LIFE;
		EnemyDepot.Initialize (level, difficulty);
		TowerDepot.Initialize (level);
	}

	public static int GetLife() {
		// Easy, medium and hard give 15, 20 and 25 lives; any other difficulty leaves -1, which is
		// also stored in LIFE.
		int life = -1;
		if(difficulty == Common.DIFFICULTY_EASY) {
			life = 15;
		} else if(difficulty == Common.DIFFICULTY_MEDIUM) {
			life = 20;
		} else if(difficulty == Common.DIFFICULTY_HARD) {
			life = 25;
		}
		LIFE = life;
		return life;
	}
}
