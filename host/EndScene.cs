// Builder of the mission's end screen (LevelEndScene): the score counters, the medals and the best-score label.
using System.Text.RegularExpressions;
using UnityEngine;

namespace Host
{
	static partial class Scenes
	{
		static void LevelEndScene()
		{
			Build.MainCamera();
			Build.Text("MissionStatus");
			string[] rows = { "WinPoints", "CashBonus", "LifeBonus", "TotalPoints" };
			foreach (string row in rows) {
				GameObject parent = new GameObject(row);
				// The regex puts a space before each capital that follows another character, so
				// "WinPoints" shows as "Win Points" and "TotalPoints" as "Total Points".
				Build.Text("Key", Regex.Replace(row, "(?<=.)([A-Z])", " $1"), parent.transform).enabled = false;
				// The CashBonus row gets only a key text, with no value.
				if (row != "CashBonus") {
					Build.Text("Value", "", parent.transform).enabled = false;
				}
			}
			GameObject board = new GameObject("ScoreDisplay");
			AudioSource audio = board.AddComponent<AudioSource>();
			audio.playOnAwake = false;
			// The board's source loops and does not play on load.
			audio.loop = true;
			ScoreDisplay score = board.AddComponent<ScoreDisplay>();
			score.cashCounterSound = Build.Clip("cashCounter");
			score.bestScoreSound = Build.Clip("bestScore");
			// The medals wait where their slide starts (ScoreDisplay.SetMedalPositions).
			float[] medalX = { 3.009133f, 5.16048f, 7.201495f };
			GameObject[] medals = new GameObject[3];
			// Builds medals 1 to 3 at the x values above. All share y = 1.740775 and z =
			// -8.723115, and each MedalAnimation is told its medal number.
			for (int i = 0; i < 3; i++) {
				medals[i] = Build.Button("medal" + (i + 1), 0, 0, null, 1, 1);
				medals[i].transform.position = new Vector3(medalX[i], 1.740775f, -8.723115f);
				medals[i].AddComponent<MedalAnimation>().medal = i + 1;
				AudioSource sound = medals[i].AddComponent<AudioSource>();
				sound.playOnAwake = false;
				sound.clip = Build.Clip("medal");
			}
			score.medal1 = medals[0];
			score.medal2 = medals[1];
			score.medal3 = medals[2];
			score.bestScoreLabel = Build.Button("bestScoreLabel", 0, -2);
			// The best-score label is built hidden.
			score.bestScoreLabel.renderer.enabled = false;
			MainMenuButton();
		}
	}
}
