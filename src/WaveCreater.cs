/// <summary>
/// Builds an enemy wave from a count for each enemy kind and stores it in the caller's array of
/// waves. Create turns each count above zero into one enemy group, taking its spawn interval from
/// GetInterval. It then writes the wave into the next free slot and advances waveCount, so
/// successive calls fill the array from index 0 upward.
/// </summary>
public class WaveCreater{
	/// <summary>
	/// Holds the same array object the caller passed, so each wave written here can be seen through
	/// the caller's array.
	/// </summary>
	private Wave[] waves;
	/// <summary>
	/// Starts at 0 and advances by one on each Create; a call after the array is full throws
	/// IndexOutOfRangeException.
	/// </summary>
	private int waveCount;
		
	public WaveCreater (ref Wave[] wavesArray) {
		waves = wavesArray;
	}
	
	public void Create(int jeeps, int hummers, int hummerBlues, int openTrucks, int brownAircrafts, 
						int truckOnes, int truckOneBlues, int strykerLites, int truckTwos, int blueAircrafts, 
						int strykerHeavys, int greenTanks, int redTanks, int stealthAircrafts, int brownTanks){
			
		int enemyTypeCount = 0;
		
		// List order sets group order in the wave, from brown tanks first to brown aircraft last,
		// whatever the parameter order; counts of zero or below add no group. For example, jeeps=3
		// and greenTanks=2 give [TYPE5, TYPE6], so the wave has two groups.
		System.Collections.ArrayList enemyTypes = new System.Collections.ArrayList();
		if(brownTanks > 0){
			enemyTypeCount++;
			enemyTypes.Add(Enemy.TYPE8);
		}
		if(greenTanks > 0){
			enemyTypeCount++;
			enemyTypes.Add(Enemy.TYPE5);
		}
		if(redTanks > 0){
			enemyTypeCount++;
			enemyTypes.Add(Enemy.TYPE15);
		}
		if(truckTwos > 0){
			enemyTypeCount++;
			enemyTypes.Add(Enemy.TYPE3);
		}
		if(openTrucks > 0){
			enemyTypeCount++;
			enemyTypes.Add(Enemy.TYPE7);
		}
		if(truckOnes > 0){
			enemyTypeCount++;
			enemyTypes.Add(Enemy.TYPE2);
		}
		if(truckOneBlues > 0){
			enemyTypeCount++;
			enemyTypes.Add(Enemy.TYPE14);
		}
		if(strykerLites > 0){
			enemyTypeCount++;
			enemyTypes.Add(Enemy.TYPE4);
		}
		if(hummers > 0){
			enemyTypeCount++;
			enemyTypes.Add(Enemy.TYPE1);
		}
		if(jeeps > 0){
			enemyTypeCount++;
			enemyTypes.Add(Enemy.TYPE6);
		}
		if(hummerBlues > 0){
			enemyTypeCount++;
			enemyTypes.Add(Enemy.TYPE12);
		}
		if(strykerHeavys > 0){
			enemyTypeCount++;
			enemyTypes.Add(Enemy.TYPE13);
		}
		if(blueAircrafts > 0){
			enemyTypeCount++;
			enemyTypes.Add(Enemy.TYPE10);
		}
		if(stealthAircrafts > 0){
			enemyTypeCount++;
			enemyTypes.Add(Enemy.TYPE11);
		}
		if(brownAircrafts > 0){
			enemyTypeCount++;
			enemyTypes.Add(Enemy.TYPE9);
		}

		Wave aWave = new Wave(enemyTypeCount);
		int aType = -1;
		for(int i = 0; i<enemyTypeCount; i++){
			// The ArrayList holds boxed ints, so each entry is unboxed by this cast.
			aType = (int)enemyTypes[i];
			int aCount = -1;
			if(aType == Enemy.TYPE6){
				aCount = jeeps;
			}else if(aType == Enemy.TYPE1){
				aCount = hummers;
			}else if(aType == Enemy.TYPE12){
				aCount = hummerBlues;
			}else if(aType == Enemy.TYPE7){
				aCount = openTrucks;
			}else if(aType == Enemy.TYPE9){
				aCount = brownAircrafts;
			}else if(aType == Enemy.TYPE2){
				aCount = truckOnes;
			}else if(aType == Enemy.TYPE14){
				aCount = truckOneBlues;
			}else if(aType == Enemy.TYPE3){
				aCount = truckTwos;
			}else if(aType == Enemy.TYPE4){
				aCount = strykerLites;
			}else if(aType == Enemy.TYPE10){
				aCount = blueAircrafts;
			}else if(aType == Enemy.TYPE13){
				aCount = strykerHeavys;
			}else if(aType == Enemy.TYPE5){
				aCount = greenTanks;
			}else if(aType == Enemy.TYPE15){
				aCount = redTanks;
			}else if(aType == Enemy.TYPE11){
				aCount = stealthAircrafts;
			}else if(aType == Enemy.TYPE8){
				aCount = brownTanks;
			}
			// For example, jeeps=3 gives CreateEnemyGroup(TYPE6, 3, 0.7f).
			aWave.CreateEnemyGroup(aType, aCount, GetInterval(aType));
		}
			
		// Post-increment stores at the current index, then moves to the next slot.
		waves[waveCount++] = aWave;
			
			
	}
	
	/// <summary>
	/// Returns -1 for a type not listed, but Create only passes the fifteen listed types.
	/// </summary>
	private float GetInterval(int enemyType){
		if(enemyType == Enemy.TYPE6)
			return 0.7f;
		if(enemyType == Enemy.TYPE1)
			return 0.8f;
		if(enemyType == Enemy.TYPE12)
			return 0.6f;
		if(enemyType == Enemy.TYPE7)
			return 1.0f;
		if(enemyType == Enemy.TYPE9)
			return 0.8f;
		if(enemyType == Enemy.TYPE2)
			return 1.2f;
		if(enemyType == Enemy.TYPE14)
			return 1.2f;
		if(enemyType == Enemy.TYPE3)
			return 1.8f;
		if(enemyType == Enemy.TYPE4)
			return 1.0f;
		if(enemyType == Enemy.TYPE10)
			return 1.0f;
		if(enemyType == Enemy.TYPE13)
			return 1.6f;
		if(enemyType == Enemy.TYPE5)
			return 2.4f;
		if(enemyType == Enemy.TYPE15)
			return 2.4f;
		if(enemyType == Enemy.TYPE11)
			return 0.7f;
		if(enemyType == Enemy.TYPE8)
			return 3.6f;
		return -1;
	}
	
}
