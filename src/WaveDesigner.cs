/*
 * Builds the arrays of Wave objects that WaveController draws from. The level-based CreateWaves
 * allocates a fresh 80-slot array in the waves field and has OpenMapWave fill it by reference with
 * layout 4 or 5. The two parameterless builders write fixed waves into that same field array. They
 * therefore need the level-based call to have run first, and they overwrite the slots it filled in
 * the array it returned.
 */
using UnityEngine;


public class WaveDesigner
{
	/// <summary>
	/// WaveController.HasMoreWaves compares the score board's wave count against MAX_WAVE_COUNT.
	/// FULL_WAVE_COUNT sizes each table, so wave numbers used as indexes must stay within 0 to 79.
	/// </summary>
	public static int MAX_WAVE_COUNT = 3;
	public static int FULL_WAVE_COUNT = 80;
	private Wave[] waves;
	
	
	public Wave[] CreateWaves(int level, int waveType)
	{
		waves = new Wave[FULL_WAVE_COUNT];
		
		// Any waveType other than 1 or 2 returns the 80 slots with every entry still null.
		if(waveType == 1)
		   OpenMapWave.Map4(ref waves);
		else if(waveType == 2)
		   OpenMapWave.Map5(ref waves);
		return waves;
	}
    
	public Wave[] CreateWaves()  
	{
		// A fixed three-wave set goes into slots 0 to 2, and every other slot keeps whatever the
		// previous build put there.
		waves[0] = new Wave(1);
		waves[0].CreateEnemyGroup(Enemy.TYPE6, 1, 8.0f);
	
		waves[1] = new Wave(1);
		waves[1].CreateEnemyGroup(Enemy.TYPE1, 3, 0.8f);
	    
		waves[2] = new Wave(1);
		waves[2].CreateEnemyGroup(Enemy.TYPE6, 3, 1.0f);
    
		return waves;
	}

    /// <summary>
    /// Twenty fixed waves go into slots 0 to 19. The number passed to each Wave constructor equals
    /// the count of CreateEnemyGroup calls that follow it; for example, Wave(3) at slot 10 receives
    /// three groups.
    /// </summary>
    public Wave[] CreateWaves_RoboDefense()
	{
		waves[0] = new Wave(1);
		waves[0].CreateEnemyGroup(Enemy.TYPE6, 1, 1.0f);
	
		waves[1] = new Wave(1);
		waves[1].CreateEnemyGroup(Enemy.TYPE6, 2, 1.0f);
    
		waves[2] = new Wave(1);
		waves[2].CreateEnemyGroup(Enemy.TYPE6, 3, 1.0f);
    
 		waves[3] = new Wave(1);
		waves[3].CreateEnemyGroup(Enemy.TYPE6, 4, 1.0f);
			
		waves[4] = new Wave(2);
		waves[4].CreateEnemyGroup(Enemy.TYPE6, 2, 1.0f);
		waves[4].CreateEnemyGroup(Enemy.TYPE1, 2, 1.0f);
			
		waves[5] = new Wave(1);
		waves[5].CreateEnemyGroup(Enemy.TYPE1, 3, 1.0f);


		waves[6] = new Wave(1);
		waves[6].CreateEnemyGroup(Enemy.TYPE6, 7, 1.0f);
		
		waves[7] = new Wave(2);
		waves[7].CreateEnemyGroup(Enemy.TYPE1, 2, 1.0f);
		waves[7].CreateEnemyGroup(Enemy.TYPE6, 4, 1.0f);
    
		waves[8] = new Wave(2);
		waves[8].CreateEnemyGroup(Enemy.TYPE1, 2, 1.0f);
		waves[8].CreateEnemyGroup(Enemy.TYPE6, 4, 1.0f);
			
		waves[9] = new Wave(1);
		waves[9].CreateEnemyGroup(Enemy.TYPE12, 9, 1.0f);
			
		waves[10] = new Wave(3);
		waves[10].CreateEnemyGroup(Enemy.TYPE6, 1, 1.0f);
		waves[10].CreateEnemyGroup(Enemy.TYPE1, 2, 1.0f);
		waves[10].CreateEnemyGroup(Enemy.TYPE12, 3, 1.0f);
		
		waves[11] = new Wave(2);
		waves[11].CreateEnemyGroup(Enemy.TYPE6, 5, 1.0f);
		waves[11].CreateEnemyGroup(Enemy.TYPE12, 4, 1.0f);
		
		waves[12] = new Wave(2);
		waves[12].CreateEnemyGroup(Enemy.TYPE6, 6, 1.0f);
		waves[12].CreateEnemyGroup(Enemy.TYPE1, 3, 1.0f);
			
		waves[13] = new Wave(2);
		waves[13].CreateEnemyGroup(Enemy.TYPE1, 2, 1.0f);
		waves[13].CreateEnemyGroup(Enemy.TYPE12, 3, 1.0f);

		waves[14] = new Wave(2);
		waves[14].CreateEnemyGroup(Enemy.TYPE1, 3, 1.0f);
		waves[14].CreateEnemyGroup(Enemy.TYPE12, 6, 0.5f);
		
		
		waves[15] = new Wave(2);
		waves[15].CreateEnemyGroup(Enemy.TYPE7, 1, 1.0f);
		waves[15].CreateEnemyGroup(Enemy.TYPE12, 7, 0.5f);
		
		waves[16] = new Wave(3);
		waves[16].CreateEnemyGroup(Enemy.TYPE1, 3, 1.0f);
		waves[16].CreateEnemyGroup(Enemy.TYPE6, 3, 0.5f);
		waves[16].CreateEnemyGroup(Enemy.TYPE12, 6, 0.5f);
		
		waves[17] = new Wave(1);
		waves[17].CreateEnemyGroup(Enemy.TYPE1, 7, 0.5f);
		
		waves[18] = new Wave(3);
		waves[18].CreateEnemyGroup(Enemy.TYPE7, 3, 1.0f);
		waves[18].CreateEnemyGroup(Enemy.TYPE6, 4, 0.8f);
		waves[18].CreateEnemyGroup(Enemy.TYPE12, 7, 0.5f);
		
		waves[19] = new Wave(2);
		waves[19].CreateEnemyGroup(Enemy.TYPE1, 4, 1.0f);
		waves[19].CreateEnemyGroup(Enemy.TYPE6, 8, 1.0f);
		
		return waves;	
	}
}
