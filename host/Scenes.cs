// One builder per scene of the game's scene list: the objects, components, names, tags, inspector
// values and prefabs that the scripts look up or read.
using UnityEngine;

namespace Host
{
	static partial class Scenes
	{
		public static void Register()
		{
			// Each builder is registered under the scene name it is loaded by.
			Engine.AddScene("IntroScene", IntroScene);
			Engine.AddScene("scene1", BattleScene);
			Engine.AddScene("MenuScene", MenuScene);
			Engine.AddScene("LevelSelectionScene", LevelSelectionScene);
			Engine.AddScene("MissionScene", MissionScene);
			Engine.AddScene("LoadingLevelScene", LoadingLevelScene);
			Engine.AddScene("LevelEndScene", LevelEndScene);
			Engine.AddScene("Achievements", Achievements);
			Engine.AddScene("HelpScene", HelpScene);
			Engine.AddScene("CreditScene", CreditScene);
			Engine.AddScene("DummyScene1", DummyScene1);
			Engine.AddScene("DummyScene2", DummyScene2);
		}

		static void IntroScene()
		{
			// The intro builds the "Game" object, which holds the game state, music and Game
			// scripts. The music source loops.
			GameObject game = new GameObject("Game");
			game.AddComponent<AudioSource>().loop = true;
			game.AddComponent<GameState>();
			game.AddComponent<Music>().backgroundScore1 = Build.Clip("backgroundScore1");
			game.AddComponent<Game>();

			Build.MainCamera();
			// The 10 by 6 intro screen is handed to IntroScript as a prefab, together with three
			// materials.
			GameObject introScreen = Build.Button("IntroScreen", 0, 0, null, 10, 6);
			IntroScript intro = new GameObject("Intro").AddComponent<IntroScript>();
			intro.introScreen = Engine.Prefab(introScreen);
			intro.titleCaptionM = Build.Material("titleCaption");
			intro.companyNameM = Build.Material("companyName");
			intro.gameNameM = Build.Material("gameName");
		}

		static void MenuScene()
		{
			Build.MainCamera();
			// The menu buttons form a column at x = 0, from Play at y = 3 down to Dummy2 at y =
			// -3.
			Build.Button<PlayScript>("Play", 0, 3);
			ResumeScript resume = Build.Button<ResumeScript>("Resume", 0, 2);
			// Resume gets an enabled and a disabled material.
			resume.enabledButtonMaterial = Build.Material("resumeEnabled");
			resume.disabledButtonMaterial = Build.Material("resumeDisabled");
			Build.Button<OpenHelpScene>("Help", 0, 1);
			Build.Button<OpenAchievementScript>("Achievements", 0, 0);
			Build.Button<OpenCredits>("Credits", 0, -1);
			Build.Button<OpenDummyScene1>("Dummy1", 0, -2);
			Build.Button<OpenDummyScene2>("Dummy2", 0, -3);
		}
	}
}
