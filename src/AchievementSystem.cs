/*
 * Keeps a static array of Achievement records, built from a flat list of alternating title and
 * description strings. LoadAchievementsForFirstTime must run before achievements is read, because
 * the array is null until then.
 */
using UnityEngine;

public class Achievement
{
	public string id;
	public string achievement;
	public string description;
	public bool enabled;
}

public class AchievementSystem {

	private static string[] achievementStrings = new string[]{
							"Winner", "Finish any map",
							"Fighter", "Finish a map with 3 medals",
							"Die Hard Man", "Finish a map with only one life",
							"Immortal", "Finiah a map without loosing any life",
							"Cursed", "Loose a map in last wave",
							"Conservative", "Win a map with only machine guns",
							"Promotionist", "Win a map with no machine guns",
							"Rookie", "Kill 1000 enemies",
							"Killer", "Kill 10000 enemies",
							"Blood Thirsty", "Kill 1,00,000 enemies",
							};

	
	
	public static Achievement[] achievements;
	
	
	public static void   Initiate()
	{
	}		

	public static void LoadAchievementsForFirstTime()
	{
		// There are two strings per record, so the twenty strings give ten records.
		int length = achievementStrings.Length/2;
		
		achievements = new Achievement[length];
		int index = 0;
		
		for (int i=0;i < achievementStrings.Length; i= i + 2)
		{
			Achievement achievement = new  Achievement();
			
			// index is advanced here, before the id is formed, so ids run from "A1" upward. Each
			// call replaces the whole array with new records, all disabled.
			achievements[index++] = achievement;
			
			achievement.achievement = achievementStrings[i];
			achievement.description = achievementStrings[i+1];
			achievement.id = "A" + index;
			achievement.enabled = false;
		
		}
		
	}
	
	

}
