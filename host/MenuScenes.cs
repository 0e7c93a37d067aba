// Builders of the screens around the battle: level selection, briefing, loading, help, credits,
// achievements and the two test scenes.
using UnityEngine;

namespace Host
{
	static partial class Scenes
	{
		/// <summary>The way back to the menu, in the lower right corner.</summary>
		static void MainMenuButton()
		{
			Build.Button<MainMenuOpener>("MainMenu", 5, -4);
		}

		static void LevelSelectionScene()
		{
			Build.MainCamera();
			// All nine level buttons share these two material objects.
			Material enabled = Build.Material("levelEnabled"), disabled = Build.Material("levelDisabled");
			for (int level = 1; level <= 9; level++) {
				// Places the buttons in a 3 by 3 grid, filled left to right and then down. Level 1
				// is at (-3, 2), level 2 at (0, 2), level 4 at (-3, 0) and level 9 at (3, -2).
				GameObject button = Build.Button("Level" + level, -3 + 3 * ((level - 1) % 3), 2 - 2 * ((level - 1) / 3));
				LevelDisplay display = button.AddComponent<LevelDisplay>();
				display.thisLevel = level;
				display.enabledMaterial = enabled;
				display.disabledMaterial = disabled;
				// Each level button carries its own LevelDisplay and MissionSceneLoader.
				button.AddComponent<MissionSceneLoader>();
			}
			MainMenuButton();
		}

		static void MissionScene()
		{
			Build.MainCamera();
			// These four texts start empty and are found by name.
			Build.Text("Mission");
			Build.Text("Objectives");
			Build.Text("BestScoreValue");
			Build.Text("MedalsValue");
			GameObject briefing = new GameObject("Briefing");
			briefing.AddComponent<MissionSceneContentLoader>();
			briefing.AddComponent<BestScoreDisplay>();
			string[] names = { "Easy", "Medium", "Hard" };
			// Difficulty 1 is Easy at x = -3, 2 is Medium at x = 0, and 3 is Hard at x = 3, all on
			// y = -2.
			for (int difficulty = 1; difficulty <= 3; difficulty++) {
				Build.Button<NewGame>(names[difficulty - 1], -3 + 3 * (difficulty - 1), -2).difficultyLevel = difficulty;
			}
			MainMenuButton();
		}

		static void LoadingLevelScene()
		{
			Build.MainCamera();
			new GameObject("Loader").AddComponent<LevelLoader>();
		}

		static void HelpScene()
		{
			Build.MainCamera();
			// The help screen is an 8 by 5 area at (0, 1). It shows page1 first, and the Back and
			// Next buttons sit below it.
			GameObject screen = Build.Button("HelpScreen", 0, 1, null, 8, 5);
			HelpScript help = screen.AddComponent<HelpScript>();
			help.page1 = Build.Material("page1");
			help.page2 = Build.Material("page2");
			help.page3 = Build.Material("page3");
			help.page4 = Build.Material("page4");
			screen.renderer.material = help.page1;
			Build.Button<HelpBack>("Back", -3, -3);
			Build.Button<HelpNext>("Next", 3, -3);
			MainMenuButton();
		}

		static void CreditScene()
		{
			Build.MainCamera();
			// The credits text starts at y = -4 and carries MoveText.
			GameObject credits = Build.Object("Credits", 0, -4);
			credits.AddComponent<TextMesh>().text = "Credits";
			credits.AddComponent<MoveText>();
			MainMenuButton();
		}

		static void Achievements()
		{
			Build.MainCamera();
			AchievementDisplay display = new GameObject("AchievementDisplay").AddComponent<AchievementDisplay>();
			// The skin and styles are empty, and the enabled icon carries only its name.
			display.guiSkin = new GUISkin();
			display.titleStyle = new GUIStyle();
			display.descStyle = new GUIStyle();
			display.iconStyle = new GUIStyle();
			display.enabledIcon = new Texture();
			display.enabledIcon.name = "achievementIcon";
			MainMenuButton();
		}

		static void DummyScene1()
		{
			Build.MainCamera();
			Build.Text("Objectives").gameObject.AddComponent<Objectives>();
			new GameObject("SM_UI").AddComponent<SpriteManager>();
			Build.Button<TestRotate>("Rotating", -3, 2);
			GameObject explosions = new GameObject("SM_Explosion");
			explosions.AddComponent<SpriteManager>();
			// The manager gets the empty "Explosion" prefab and the SM_Explosion object as its
			// sprite manager.
			ExplosionManager manager = new GameObject("ExplosionManager").AddComponent<ExplosionManager>();
			manager.explosion = Engine.Prefab(new GameObject("Explosion"));
			manager.sm = explosions;
			new GameObject("Test2").AddComponent<Test2>();
			new GameObject("DummyScript").AddComponent<DummyScript>();
			MainMenuButton();
		}

		static void DummyScene2()
		{
			Build.MainCamera();
			TestCatapult catapult = new GameObject("Catapult").AddComponent<TestCatapult>();
			// The two figures stand at x = -5 and x = 5, each 0.5 by 1.
			catapult.man1 = Build.Button("man1", -5, -3, null, 0.5f, 1);
			catapult.man2 = Build.Button("man2", 5, -3, null, 0.5f, 1);
			GameObject sphere = Build.Button("Sphere", 0, 0, null, 0.3f, 0.3f);
			sphere.AddComponent<TestCatapultMovement>();
			// The sphere becomes a prefab only after its movement script is added, so the prefab
			// holds that script.
			catapult.sphere = Engine.Prefab(sphere);
			Build.Button<Temp>("Temp", -3, 3);
			Build.Button<Temp2>("Temp2", 3, 0);
			GUITouchScroll scroll = new GameObject("TouchScroll").AddComponent<GUITouchScroll>();
			scroll.optionsSkin = new GUISkin();
			// The list shows 5 rows of 300 by 50, with margins of 20 for the window and 10 for the
			// list.
			scroll.numRows = 5;
			scroll.rowSize = new Vector2(300, 50);
			scroll.windowMargin = new Vector2(20, 20);
			scroll.listMargin = new Vector2(10, 10);
			DummyScript2 skins = new GameObject("DummyScript2").AddComponent<DummyScript2>();
			skins.skin1 = Build.Material("skin1");
			skins.skin2 = Build.Material("skin2");
			skins.skin3 = Build.Material("skin3");
			// A plain button with no script.
			Build.Button("Level1Selector", 0, 3);
			new GameObject("NewGameLoader").AddComponent<NewGameLoader>();
			MainMenuButton();
		}
	}
}
