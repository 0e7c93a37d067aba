/*
 * Spawns enemy waves into a scene and detects when each wave has been cleared. CreateWaves fills
 * two alternative wave tables, and StartWave then runs the SpawnEnemies coroutine. That coroutine
 * picks one of the two tables at random, records how many enemies the wave holds, and instantiates
 * each group's prefab at timed intervals. Every spawned enemy is wired to this controller, to the
 * scene's radar and to the scene's event notifier. EnemyDestroyed counts kills, and when the tally
 * equals the wave's enemy count the scene is told the wave is complete and the tally resets.
 * SetScene must be called before a wave starts, because spawning reads the radar and the notifier
 * from the scene.
 */
using UnityEngine;
using System;
using System.Collections;


public class WaveController : MonoBehaviour 
{
	
	public const int TYPE_FIXED_TIME = 0;
	public const int TYPE_RANDOM_TIME = 1;
	public const int TYPE_WAVE_INTERVAL = 3;

	public int noOfEnemies = 0;
	private Vector3 enemyStartLocation = Common.ENEMY_START_LOC; 
	public int type = 0;
	public GameObject enemyType1;
	public GameObject enemyType2;
	public GameObject enemyType3;
	public GameObject enemyType4;
	public GameObject enemyType5;
	public GameObject enemyType6;
	public GameObject enemyType7;
	public GameObject enemyType8;
	public GameObject enemyType9;
	public GameObject enemyType10;
	public GameObject enemyType11;
	public GameObject enemyType12;
	public GameObject enemyType13;
	public GameObject enemyType14;
	public GameObject enemyType15;


	/// <summary>
	/// Tally of kills in the current wave. It is compared for exact equality against noOfEnemies,
	/// which is why it goes back to zero each time that match fires.
	/// </summary>
	public float noOfEnemiesDestroyed = 0;
	
	private float WAIT_TIME_BETWEEN_WAVES = 4;
	private float WAIT_TIME_BETWEEN_ENEMY_GROUPS = 2;
	private float spawningInterval = 3;
	private float minSpawningInterval = 0.5f;
	private float maxSpawningInterval = 1.5f;
	public Scene scene;
	public WaveDesigner waveDesigner = new WaveDesigner();
	/// <summary>
	/// Lets the first SpawnEnemies run skip the delay between waves. Every later wave waits
	/// WAIT_TIME_BETWEEN_WAVES first.
	/// </summary>
	private bool isFirstWave = true;
	private Wave[] waves1;
	private Wave[] waves2;
	/// <summary>
	/// Wave in which an aircraft group has already triggered the pre-aircraft delay, so later
	/// aircraft groups in that same wave spawn without it.
	/// </summary>
	private Wave waveFirstVehicleUse;
	/// <summary>
	/// Multiplier on the between-waves, aircraft and per-spawn delays, but not on the pause poll.
	/// It is static, so every controller shares it.
	/// </summary>
	public static float fastForwardFactor = 1;
	
	void Start () 
	{	
	}
	
	void Update () 
	{	
	}
	
	public void SetScene(Scene sceneObject)
	{
		scene = sceneObject;
	}
	
    public void SetLastEnemyDestroyed()
	{
		scene.SetCurrentWaveCompleted();
		noOfEnemiesDestroyed = 0;
	}
	
	public void EnemyDestroyed()
	{
		noOfEnemiesDestroyed++;
		
		// Checked after each increment, so the wave completes on the kill that brings the tally to
		// noOfEnemies. With 5 enemies, the fifth call notifies the scene.
		if(HasLastEnemyDestroyed())
		{
		   SetLastEnemyDestroyed();			
		}
	}
	
	public bool HasLastEnemyDestroyed()
	{
		return noOfEnemiesDestroyed == GetNoOfEnemies();
	}
	
	public int GetNoOfEnemies()
	{
		return noOfEnemies;
	}
	
	public void SetType(int waveType)
	{
		type = waveType;
	}

	public void SetSpawningInterval(float interval)
	{
		spawningInterval = interval;
	}	

	public void SetMinSpawningInterval(float minInterval)
	{
		minSpawningInterval = minInterval;
	}	

	public void SetMaxSpawningInterval(float maxInterval)
	{
		maxSpawningInterval = maxInterval;
	}	
	
	
	public void StartWave(int waveNumber)
	{
		System.GC.Collect();
		// Spawning runs as a coroutine, so this returns at once while enemies appear over later
		// frames.
		StartCoroutine(SpawnEnemies(waveNumber));	
	}
		
	
	
	/// <summary>
	/// Maps an Enemy type constant to its prefab field, and any unmatched type gives null.
	/// </summary>
	private GameObject GetEnemyInstance(int type)
	{
		
		if(type == Enemy.TYPE1)
		  return enemyType1;
		if(type == Enemy.TYPE2)
		  return enemyType2;
		if(type == Enemy.TYPE3)
		  return enemyType3;
		if(type == Enemy.TYPE4)
		  return enemyType4;
		if(type == Enemy.TYPE5)
		  return enemyType5;
		if(type == Enemy.TYPE6)
		  return enemyType6;
		if(type == Enemy.TYPE7)
		  return enemyType7;
		if(type == Enemy.TYPE8)
		  return enemyType8;
		if(type == Enemy.TYPE9)
		  return enemyType9;
		if(type == Enemy.TYPE10)
		  return enemyType10;
		if(type == Enemy.TYPE11)
		  return enemyType11;
		if(type == Enemy.TYPE12)
		  return enemyType12;
		if(type == Enemy.TYPE13)
		  return enemyType13;
		if(type == Enemy.TYPE14)
		  return enemyType14;
		if(type == Enemy.TYPE15)
		  return enemyType15;
				  
		return null;	  
	}
	
	
	/// <summary>
	/// Any unmatched type gives -1, as in GetEnemySpeed, and the value goes straight to the spawned
	/// Enemy.
	/// </summary>
	private int GetEnemyStrength(int type)
	{
		if(type == Enemy.TYPE1)
		   return EnemyDepot.STRENGTH_HUMMER_CREAM;
		if(type == Enemy.TYPE2)
		   return EnemyDepot.STRENGTH_TRUCK1;
		if(type == Enemy.TYPE3)
		   return EnemyDepot.STRENGTH_TRUCK2;
		if(type == Enemy.TYPE4)
		   return EnemyDepot.STRENGTH_STRYKER_LIGHT;
		if(type == Enemy.TYPE5)
		   return EnemyDepot.STRENGTH_TANK_GREEN;
		if(type == Enemy.TYPE6)
		   return EnemyDepot.STRENGTH_JEEP;
		if(type == Enemy.TYPE7)
		   return EnemyDepot.STRENGTH_TRUCK_OPEN;
		if(type == Enemy.TYPE8)
		   return EnemyDepot.STRENGTH_TANK_BROWN;
		if(type == Enemy.TYPE9)
		   return EnemyDepot.STRENGTH_AIRCRAFT_BROWN;
		if(type == Enemy.TYPE10)
		   return EnemyDepot.STRENGTH_AIRCRAFT_BLUE;
		if(type == Enemy.TYPE11)
		   return EnemyDepot.STRENGTH_AIRCRAFT_STEALTH;
		if(type == Enemy.TYPE12)
		   return EnemyDepot.STRENGTH_HUMMER_BLUE;
		if(type == Enemy.TYPE13)
		   return EnemyDepot.STRENGTH_STRYKER_HEAVY;
		if(type == Enemy.TYPE14)
		   return EnemyDepot.STRENGTH_TRUCK1_BLUE;
		if(type == Enemy.TYPE15)
		   return EnemyDepot.STRENGTH_TANK_RED;
		
		return -1;
	}

	private float GetEnemySpeed(int type)
	{
		if(type == Enemy.TYPE1)
		   return EnemyDepot.SPEED_HUMMER_CREAM;
		if(type == Enemy.TYPE2)
		   return EnemyDepot.SPEED_TRUCK1;
		if(type == Enemy.TYPE3)
		   return EnemyDepot.SPEED_TRUCK2;
		if(type == Enemy.TYPE4)
		   return EnemyDepot.SPEED_STRYKER_LIGHT;
		if(type == Enemy.TYPE5)
		   return EnemyDepot.SPEED_TANK_GREEN;
		if(type == Enemy.TYPE6)
		   return EnemyDepot.SPEED_JEEP;
		if(type == Enemy.TYPE7)
		   return EnemyDepot.SPEED_TRUCK_OPEN;
		if(type == Enemy.TYPE8)
		   return EnemyDepot.SPEED_TANK_BROWN;
		if(type == Enemy.TYPE9)
		   return EnemyDepot.SPEED_AIRCRAFT_BROWN;
		if(type == Enemy.TYPE10)
		   return EnemyDepot.SPEED_AIRCRAFT_BLUE;
		if(type == Enemy.TYPE11)
		   return EnemyDepot.SPEED_AIRCRAFT_STEALTH;
		if(type == Enemy.TYPE12)
		   return EnemyDepot.SPEED_HUMMER_BLUE;
		if(type == Enemy.TYPE13)
		   return EnemyDepot.SPEED_STRYKER_HEAVY;
		if(type == Enemy.TYPE14)
		   return EnemyDepot.SPEED_TRUCK1_BLUE;
		if(type == Enemy.TYPE15)
		   return EnemyDepot.SPEED_TANK_RED;
		
		return -1;
	}
	
	
	
	/// <summary>
	/// Sums the group sizes, so groups of 2 and 4 give 6, and an empty group array gives 0.
	/// </summary>
	private int FindNoOfEnemies(Wave wave)
	{
		int enemyCount = 0;
		for(int i = 0; i < wave.enemyGroupArray.Length; i++)
		{
		    EnemyGroup  enemyGroup = wave.enemyGroupArray[i];
			enemyCount = enemyCount + enemyGroup.no;
		}
		return enemyCount;
	}
	
	IEnumerator SpawnEnemies(int waveNumber)
	{
		if(!isFirstWave)
		{
          yield return new WaitForSeconds(WAIT_TIME_BETWEEN_WAVES * fastForwardFactor);
		}
		else
		{
		   isFirstWave = false;	
		}
		
		// noOfEnemies is set only here, after the between-waves delay, so until then it still
		// holds the previous wave's total.
		Wave wave = GetNextWave(waveNumber);
		noOfEnemies = FindNoOfEnemies(wave);
		
		for(int g = 0; g < wave.enemyGroupArray.Length; g++)
		{
		    EnemyGroup  enemyGroup = wave.enemyGroupArray[g];
			
			// Wave 40 matches none of the branches and keeps the initial 7 seconds. Wave 45 waits
			// 11 and wave 55 waits 15, each scaled by fastForwardFactor.
			if(isFirstAircraft(wave, enemyGroup))
			{	
			   float aircraftWaitSecs = 7;
			   if(waveNumber < 40)
				  aircraftWaitSecs = 7;
			   else if(waveNumber > 40 && waveNumber <= 50)
				  aircraftWaitSecs = 11;
			   else if(waveNumber > 50)
				  aircraftWaitSecs = 15;
			   
			   yield return new WaitForSeconds(aircraftWaitSecs * fastForwardFactor);
			}
		
		   for(int i = 0; i < enemyGroup.no; i++)
		   {
			   // While paused, spawning checks once a second instead of instantiating, so no enemy
			   // is created until the pause ends.
			   while(PauseButton.IsPaused)
					 yield return new WaitForSeconds(1);
			
				// Air-medium types start at the air-unit location and all others at the ground
				// start location.
				enemyStartLocation = FindEnemyStartLoc(enemyGroup.type);
				GameObject enemy = Instantiate(GetEnemyInstance(enemyGroup.type), enemyStartLocation, Quaternion.Euler(0, 0, 0)) as GameObject;
				Enemy enemyBehaviour = enemy.GetComponent<Enemy>();
				enemyBehaviour.SetWaveController(this);
				enemyBehaviour.SetStrength(GetEnemyStrength(enemyGroup.type));
				enemyBehaviour.SetSpeed(GetEnemySpeed(enemyGroup.type));
				enemyBehaviour.SetType(enemyGroup.type);
				enemyBehaviour.SetRadar(scene.GetRadar());
				scene.GetEventNotifier().RegisterListener(enemyBehaviour);
		        
					
				// The group interval follows every spawn, including a group's last one, so it also
				// separates one group from the next.
				yield return new WaitForSeconds(enemyGroup.interval * fastForwardFactor);
		    }
		}
	}
	
	
	private Wave GetNextWave(int waveNumber)
	{	
		// The integer overload excludes the upper bound, giving 1 to 10. Taking the result modulo
		// 2 turns the five even values into 0 and the five odd values into 1, so each table is
		// chosen half the time. waveNumber then indexes the chosen table directly from zero.
		int random	= UnityEngine.Random.Range(1, 11);    
		Wave[] waveArray = new Wave[1];
		random = random % 2;
		if(random == 0)
		   waveArray = waves1;
		else if(random == 1)
		   waveArray = waves2;
		return waveArray[waveNumber];
	}

	
	/// <summary>
	/// Returns true for the first aircraft group, TYPE9, TYPE10 or TYPE11, in a wave and records
	/// that wave. Later groups in the same wave then return false.
	/// </summary>
	private bool isFirstAircraft(Wave wave, EnemyGroup grp)
	{
		if(waveFirstVehicleUse != null && wave == waveFirstVehicleUse)
		{
			return false;
		}	
		else if(grp.type == Enemy.TYPE9 || grp.type == Enemy.TYPE10 || grp.type == Enemy.TYPE11)
		{
	    	waveFirstVehicleUse = wave;
			return true;
		}
	  	return false;	
	}
	
	
	private Vector3 FindEnemyStartLoc(int enemyType)
	{
		Vector3 loc;
		
		if(Common.MEDIUM_AIR == Enemy.GetMedium(enemyType))
		{
		    loc = Common.ENEMY_AIRUNIT_START_LOC;	
		}
		else
		{
	        loc = Common.ENEMY_START_LOC;
		}
		return loc;
	}

	
	
	public void StartEmptyWave(float seconds)
	{
	    StartCoroutine(RunEmptyWave(seconds));	
	}
	
	public IEnumerator RunEmptyWave(float seconds)
	{
        yield return new WaitForSeconds(seconds);
	}
	
	public void CreateWaves(int level)
	{
		// Both tables are built for the same level, and GetNextWave chooses between them for each
		// wave.
		waves1 = waveDesigner.CreateWaves(level, 1);
		waves2 = waveDesigner.CreateWaves(level, 2);
	}
	
	public bool HasMoreWaves()
	{
		// True only after CreateWaves has filled both tables and while the score board's wave
		// count is below WaveDesigner.MAX_WAVE_COUNT.
		if(waves1 != null && waves2 != null && ScoreBoard.GetWaveCount() < WaveDesigner.MAX_WAVE_COUNT)
		   return true;
		return false;   
	}
    
	public WaveDesigner GetWaveDesigner() {
		return waveDesigner;
	}
}
