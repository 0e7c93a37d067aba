/*
 * Holds static strength and speed tables for each enemy kind. FIXED_STRENGTH values are the base
 * figures, and the STRENGTH values are the working ones that AdjustEnemyStrength rebuilds as base
 * times difficulty_factor. Initialize sets that factor to 0.3 and applies it; before that, the
 * STRENGTH values equal the base figures. None of these methods scale the speeds.
 */
using UnityEngine;

public class EnemyDepot:MonoBehaviour {
	/// <summary>
	/// Multiplier shared by all strength tables; Initialize sets it to 0.3.
	/// </summary>
	public static float difficulty_factor;

	public EnemyDepot()
	{
	}
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {}
	
	public static int
		FIXED_STRENGTH_JEEP =18,
		FIXED_STRENGTH_HUMMER_CREAM =40,
		FIXED_STRENGTH_HUMMER_BLUE =80,
		FIXED_STRENGTH_TRUCK_OPEN =352,
		FIXED_STRENGTH_AIRCRAFT_BROWN =200,
		
		FIXED_STRENGTH_TRUCK1 =1056,
		FIXED_STRENGTH_TRUCK1_BLUE =3168,
		FIXED_STRENGTH_STRYKER_LIGHT =9504,
		FIXED_STRENGTH_TRUCK2 =29160,
		FIXED_STRENGTH_AIRCRAFT_BLUE =600,
		
		FIXED_STRENGTH_STRYKER_HEAVY =25000,
		FIXED_STRENGTH_TANK_GREEN =109090,
		FIXED_STRENGTH_TANK_RED =180280,
		FIXED_STRENGTH_AIRCRAFT_STEALTH =3000,
		FIXED_STRENGTH_TANK_BROWN =257272;
	
	public static int
		STRENGTH_JEEP =18,
		STRENGTH_HUMMER_CREAM =40,
		STRENGTH_HUMMER_BLUE =80,
		STRENGTH_TRUCK_OPEN =352,
		STRENGTH_AIRCRAFT_BROWN =200,
		
		STRENGTH_TRUCK1 =1056,
		STRENGTH_TRUCK1_BLUE =3168,
		STRENGTH_STRYKER_LIGHT =9504,
		STRENGTH_TRUCK2 =29160,
		STRENGTH_AIRCRAFT_BLUE =600,
		
		STRENGTH_STRYKER_HEAVY =25000,
		STRENGTH_TANK_GREEN =109090,
		STRENGTH_TANK_RED =180280,
		STRENGTH_AIRCRAFT_STEALTH =3000,
		STRENGTH_TANK_BROWN = 257272;
	
	public static float
		SPEED_JEEP =1.8f,
		SPEED_HUMMER_CREAM =1.7f,
		SPEED_HUMMER_BLUE =2.2f,
		SPEED_TRUCK_OPEN =1.5f,
		SPEED_AIRCRAFT_BROWN=4f,
		
		SPEED_TRUCK1 =1.5f,
		SPEED_TRUCK1_BLUE =1.5f,
		SPEED_STRYKER_LIGHT =1.5f,
		SPEED_TRUCK2 =1.2f,
		SPEED_AIRCRAFT_BLUE=4f,
		
		SPEED_STRYKER_HEAVY =2.2f,
		SPEED_TANK_GREEN =1.1f,
		SPEED_TANK_RED =1.1f,
		SPEED_TANK_BROWN =1.1f,
		SPEED_AIRCRAFT_STEALTH=6f,
		
		MAX_STRENGTH=0.9f,
		MIN_STRENGTH = 0.1f;

	internal static void Initialize (int level, int difficulty)
	{
		difficulty_factor=0.3f;
		AdjustEnemyStrength();
	}
	
	/// <summary>
	/// Rebuilds every value from the FIXED figures, so repeated calls do not compound. The jeep and
	/// cream hummer keep their base strength, and the int cast drops fractions: TRUCK_OPEN 352*0.3
	/// = 105.6 becomes 105, and TANK_BROWN 257272*0.3 becomes 77181.
	/// </summary>
	public static void AdjustEnemyStrength()
	{
		float factor = difficulty_factor;
		float difficultyFactor = difficulty_factor;
		
		STRENGTH_JEEP = FIXED_STRENGTH_JEEP;
		STRENGTH_HUMMER_CREAM = FIXED_STRENGTH_HUMMER_CREAM;
		STRENGTH_HUMMER_BLUE = (int)(FIXED_STRENGTH_HUMMER_BLUE*factor);
		STRENGTH_TRUCK_OPEN =(int)( FIXED_STRENGTH_TRUCK_OPEN*factor);
		
		STRENGTH_TRUCK1 = (int)(FIXED_STRENGTH_TRUCK1*factor);
		STRENGTH_TRUCK1_BLUE = (int)(FIXED_STRENGTH_TRUCK1_BLUE*factor);
		STRENGTH_STRYKER_LIGHT = (int)(FIXED_STRENGTH_STRYKER_LIGHT*factor);
		STRENGTH_TRUCK2 = (int)(FIXED_STRENGTH_TRUCK2*factor);
		
		STRENGTH_STRYKER_HEAVY = (int)(FIXED_STRENGTH_STRYKER_HEAVY*factor);
		STRENGTH_TANK_GREEN = (int)(FIXED_STRENGTH_TANK_GREEN*factor);
		STRENGTH_TANK_RED = (int)(FIXED_STRENGTH_TANK_RED*factor);
		STRENGTH_TANK_BROWN = (int)(FIXED_STRENGTH_TANK_BROWN*factor);
		
		// Aircraft use the same factor through a second local, so AIRCRAFT_BLUE 600*0.3 gives 180.
		STRENGTH_AIRCRAFT_BROWN = (int)(FIXED_STRENGTH_AIRCRAFT_BROWN*difficultyFactor);
		STRENGTH_AIRCRAFT_BLUE = (int)(FIXED_STRENGTH_AIRCRAFT_BLUE*difficultyFactor);
		STRENGTH_AIRCRAFT_STEALTH = (int)(FIXED_STRENGTH_AIRCRAFT_STEALTH*difficultyFactor);
	}

	/// <summary>
	/// Scales the current STRENGTH values rather than the base ones, except HUMMER_BLUE, so each
	/// call compounds on the last. Land units use the level factor times difficulty_factor, and
	/// aircraft use the air level factor plus difficulty_factor; at level 9 with 0.3, these come to
	/// 0.45 and 1.3.
	/// </summary>
	private static void InflatedPriceStrategy(int level, int difficulty)
	{
		float factor = GetLevelFactor(level) * difficulty_factor;
		float difficultyFactor = GetAirLevelFactor(level)+ difficulty_factor;
		
		Debug.Log("###### Selected Level:"+level+"Difficulty:"+difficulty+", Difficulty Factor:"+difficulty_factor+", Level Factor:"+factor+", Air Level Factor:"+difficultyFactor);
		STRENGTH_JEEP = STRENGTH_JEEP;
		STRENGTH_HUMMER_CREAM = STRENGTH_HUMMER_CREAM;
		STRENGTH_HUMMER_BLUE = (int)(FIXED_STRENGTH_HUMMER_BLUE*factor);
		STRENGTH_TRUCK_OPEN =(int)( STRENGTH_TRUCK_OPEN*factor);
		
		STRENGTH_TRUCK1 = (int)(STRENGTH_TRUCK1*factor);
		STRENGTH_TRUCK1_BLUE = (int)(STRENGTH_TRUCK1_BLUE*factor);
		STRENGTH_STRYKER_LIGHT = (int)(STRENGTH_STRYKER_LIGHT*factor);
		STRENGTH_TRUCK2 = (int)(STRENGTH_TRUCK2*factor);
		
		STRENGTH_STRYKER_HEAVY = (int)(STRENGTH_STRYKER_HEAVY*factor);
		STRENGTH_TANK_GREEN = (int)(STRENGTH_TANK_GREEN*factor);
		STRENGTH_TANK_RED = (int)(STRENGTH_TANK_RED*factor);
		STRENGTH_TANK_BROWN = (int)(STRENGTH_TANK_BROWN*factor);
		
		STRENGTH_AIRCRAFT_BROWN = (int)(STRENGTH_AIRCRAFT_BROWN*difficultyFactor);
		STRENGTH_AIRCRAFT_BLUE = (int)(STRENGTH_AIRCRAFT_BLUE*difficultyFactor);
		STRENGTH_AIRCRAFT_STEALTH = (int)(STRENGTH_AIRCRAFT_STEALTH*difficultyFactor);
	}
	
	/// <summary>
	/// Level 9 gets 1.5; every other level gets 1.0.
	/// </summary>
	private static float GetLevelFactor(int level)
	{
		if(level ==9)
		{
			return 1.5f;	
		}
		else
		{
			return 1.0f;
		}
		
	}
	
	private static float GetLevelDifficultyFactor(int level)
	{
		return 0.2f;
	}
	
	private static float GetAirLevelFactor(int level)
	{
		return 1.0f;
	}
	
	/// <summary>
	/// Overwrites four strengths and four speeds with fixed figures, independent of
	/// difficulty_factor.
	/// </summary>
	private static void RoboDefenseConfiguration()
	{
		STRENGTH_JEEP = 20;
		STRENGTH_HUMMER_CREAM = 40;
		STRENGTH_HUMMER_BLUE = 30;
		STRENGTH_TRUCK_OPEN = 100 ;
		
		SPEED_JEEP = 2f;
		SPEED_HUMMER_CREAM = 1.8f;
		SPEED_HUMMER_BLUE = 2.5f;
		SPEED_TRUCK_OPEN = 1.5f;
	}
	
}
