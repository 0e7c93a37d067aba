/*
 * Holds one wave as a fixed-size array of enemy groups, which CreateEnemyGroup fills in call
 * order.
 */
using UnityEngine;

public class Wave {

	public EnemyGroup[] enemyGroupArray;
	private int index;

	public Wave (int enemyGroupSize)
	{
		enemyGroupArray = new EnemyGroup[enemyGroupSize];
	}
	
	public void CreateEnemyGroup (int type, int number, float interval)
	{
		EnemyGroup enemyGroup = new EnemyGroup();
		enemyGroup.type = type;
		enemyGroup.no = number;
		enemyGroup.interval = interval;
		// index starts at 0. A call past the constructor's size throws IndexOutOfRangeException.
		enemyGroupArray[index++] = enemyGroup;
	}
}
