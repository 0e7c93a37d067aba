/*
 * Fills in the mission briefing screen. On start it reads the selected level from the Game object,
 * then writes that level's mission and objective text into the GUIText components of the scene
 * objects named Mission and Objectives.
 */
using UnityEngine;

public class MissionSceneContentLoader : MonoBehaviour {
	private Vector3 fieldLoc = new Vector3(-0.03806973f, 5.385401f, 8.516556f);
	
	
	// Use this for initialization
	void Start () 
	{
		// Needs an object named Game that carries a Game component, or this line throws.
		Game gameScript = GameObject.Find("Game").GetComponent<Game>();
		LoadScreen(GetMission(gameScript.selectedLevel), 
				GetObjective(gameScript.selectedLevel));
	}
	
	// Update is called once per frame
	void Update () 
	{	

	}
	
	private void LoadScreen(string mission, string objective)
	{
		// Both text objects are found by name, so renaming them in the scene breaks this lookup.
		GUIText missionGUI = GameObject.Find("Mission").GetComponent<GUIText>();
		missionGUI.text = mission;
		
		GUIText objectiveGUI = GameObject.Find("Objectives").GetComponent<GUIText>();
		objectiveGUI.text = objective;
	}

	
	/// <summary>
	/// Maps levels 1 to 9 to their mission text in Common; for example, level 3 returns MISSION_3.
	/// </summary>
	private string GetMission(int level)
	{
		if (level == 1)
		{
			return Common.MISSION_1;
		}
		else if (level == 2)
		{
			return Common.MISSION_2;
		}
		else if (level == 3)
		{
			return Common.MISSION_3;
		}
		else if (level == 4)
		{
			return Common.MISSION_4;
		}
		else if (level == 5)
		{
			return Common.MISSION_5;
		}
		else if (level == 6)
		{
			return Common.MISSION_6;
		}
		else if (level == 7)
		{
			return Common.MISSION_7;
		}
		else if (level == 8)
		{
			return Common.MISSION_8;
		}
		else if (level == 9)
		{
			return Common.MISSION_9;
		}
		// Any other level, such as 0 or 10, returns an empty string, which leaves the mission text
		// blank.
		return string.Empty;
	}
	
	/// <summary>
	/// Uses the same level mapping as GetMission, but for the objectives text. The two must be
	/// extended together when levels are added.
	/// </summary>
	private string GetObjective(int level)
	{
		if (level == 1)
		{
			return Common.OBJECTIVES_MISSION1;
		}
		else if (level == 2)
		{
			return Common.OBJECTIVES_MISSION2;
		}
		else if (level == 3)
		{
			return Common.OBJECTIVES_MISSION3;
		}
		else if (level == 4)
		{
			return Common.OBJECTIVES_MISSION4;
		}
		else if (level == 5)
		{
			return Common.OBJECTIVES_MISSION5;
		}
		else if (level == 6)
		{
			return Common.OBJECTIVES_MISSION6;
		}
		else if (level == 7)
		{
			return Common.OBJECTIVES_MISSION7;
		}
		else if (level == 8)
		{
			return Common.OBJECTIVES_MISSION8;
		}
		else if (level == 9)
		{
			return Common.OBJECTIVES_MISSION9;
		}
		// Out-of-range levels leave the objectives blank.
		return string.Empty;
	}

}
