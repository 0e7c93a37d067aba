/*
 * Exercises game rules directly on script objects, without a host run. Each fact builds its
 * objects, calls them in the order the game would, and asserts the outcome. The path-finding fact
 * uses LevelOneRadar, which sets start and target before Initialize and places the level's houses
 * only afterwards. The pooling fact checks bullet pacing after FastForwardButton.Reset. The save
 * fact points PLAYER_PREFS at a new temporary file, so one GameState writes what a second one
 * reads back.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The rules the scripts carry outside a scene: path finding, grid conversions, events, saving, wave plans.</summary>
public class RulesTests
{
	/// <summary>
	/// Builds a level 1 radar. The start and target x values are given as field coordinates, while
	/// their y values come from grid cells (0, 6) and (19, 8) through the radar's own conversion.
	/// </summary>
	static Radar LevelOneRadar()
	{
		// As Scene.initiateBestPathAlgorithm and initiateBlocksInScene set up level 1.
		Radar radar = new Radar();
		radar.startLoc = new Vector2(-13.2f, radar.ConvertFromGenericToNative(new Vector2(0, 6)).y);
		radar.targetLoc = new Vector2(12.5f, radar.ConvertFromGenericToNative(new Vector2(19, 8)).y);
		// Initialize runs after startLoc and targetLoc are set and before the block handler, bound
		// to this radar, places the six houses.
		radar.Initialize(new Scene());
		LevelBlockHandler blocks = new LevelBlockHandler();
		blocks.SetRadar(radar);
		blocks.SixHouses();
		return radar;
	}

	[Fact]
	public void PathOnLevelOneGoesRoundTheHousesUntilTowersCloseTheWay()
	{
		Radar radar = LevelOneRadar();
		// A search to another cell first leaves no mark on the next one.
		radar.FindBestPath(radar.startLoc, radar.ConvertFromGenericToNative(new Vector2(5, 7)), false);
		// The overload without locations searches between the stored startLoc and targetLoc.
		Vector2[] path = radar.FindBestPath(false);

		Assert.NotNull(path);
		Assert.Equal(new Vector2(0, 6), radar.ConvertFromNativeToGeneric(path[0]));
		Assert.Equal(new Vector2(19, 8), radar.ConvertFromNativeToGeneric(path[path.Length - 1]));
		// Every point must be walkable, and every step must move exactly one grid cell
		// horizontally or vertically (x and y changes summing to 1).
		for (int i = 0; i < path.Length; i++) {
			Assert.False(radar.IsNonWalkable(path[i]));
			if (i > 0) {
				Vector2 step = radar.ConvertFromNativeToGeneric(path[i]) - radar.ConvertFromNativeToGeneric(path[i - 1]);
				Assert.Equal(1, Math.Abs(step.x) + Math.Abs(step.y));
			}
		}
		// The returned array is the very one the radar keeps as its best path.
		Assert.Same(path, radar.GetBestPath());

		// One tower on each row of column 10, from row 0 to MAX_NODE_COUNT_VERT - 1, walls off the
		// column between start column 0 and target column 19.
		for (int y = 0; y < AStarSetup.MAX_NODE_COUNT_VERT; y++) {
			radar.TowerAdded(radar.ConvertFromGenericToNative(new Vector2(10, y)));
		}
		// With true, a search that finds no way returns null, and the stored best path stays the
		// old one.
		Assert.Null(radar.FindBestPath(true));
		Assert.Same(path, radar.GetBestPath());
		// A point near grid cell (0, 0), far from column 10, still counts as walkable.
		Assert.False(radar.IsNonWalkable(new Vector2(-13.4f, -13f)));
	}

	[Fact]
	public void TowerPrefabsAreHeldBeforeAnyScriptStarts()
	{
		// Scene asks for them from whichever object starts first.
		CommonPrefabs prefabs = new GameObject("CommonPrefabs").AddComponent<CommonPrefabs>();
		// GetInstance must hand back this same component, since its gunBasic is the object just
		// assigned.
		prefabs.gunBasic = Engine.Prefab(new GameObject("GunBasic_AlphaPrefab"));
		Assert.Same(prefabs.gunBasic, CommonPrefabs.GetInstance().gunBasic);
	}

	[Fact]
	public void APooledMissileFliesAgainWithItsTrailAndAtNormalPaceOnceFastForwardIsReset()
	{
		// Collider, Bullet, Renderer and TrailRenderer are all added, because the test later reads
		// the bullet and the trail from the pulled missile.
		GameObject prefab = new GameObject("Bullet_ml_prefab");
		prefab.AddComponent<Collider>();
		prefab.AddComponent<Bullet>();
		prefab.AddComponent<Renderer>();
		prefab.AddComponent<TrailRenderer>();
		BulletPool pool = new GameObject("SceneController").AddComponent<BulletPool>();
		pool.bullet_type21 = Engine.Prefab(prefab);

		GameObject missile = pool.Pull(Tower.TYPE21, Vector3.zero, Vector3.right, null);
		// Pushing the missile back before the next Pull lets the pool return this same object, as
		// Assert.Same checks below.
		missile.GetComponent<Bullet>().PushBackToPool(false);
		// A click on FastForwardButton, then a restart's ScoreBoard.Reset.
		Bullet.EnableFastForward2x(true);
		FastForwardButton.Reset();
		Assert.Same(missile, pool.Pull(Tower.TYPE21, Vector3.zero, Vector3.right, null));
		Assert.True(missile.GetComponent<TrailRenderer>().enabled);
		Engine.Frame();
		// After one frame the missile has moved 8 units per second along Vector3.right, so
		// fast-forward no longer doubles its pace; for example, a deltaTime of 0.02 gives x =
		// 0.16.
		Assert.Equal(8 * Time.deltaTime, missile.transform.position.x, 4);
	}

	[Fact]
	public void RadarConvertsBetweenFieldAndGrid()
	{
		Radar radar = new Radar();
		// The field origin falls in grid cell (10, 7), and the lower-left point (-13.3, -12.9)
		// falls in cell (0, 0).
		Assert.Equal(new Vector2(10, 7), radar.ConvertFromNativeToGeneric(new Vector2(0, 0)));
		Assert.Equal(new Vector2(0, 0), radar.ConvertFromNativeToGeneric(new Vector2(-13.3f, -12.9f)));
		// Cell centres don't land on round numbers (cell (10, 7) gives x ≈ 0.6575, y ≈ 0), so
		// these comparisons use a precision.
		Vector2 centre = radar.ConvertFromGenericToNative(new Vector2(10, 7));
		Assert.Equal(0.6575f, centre.x, 4);
		Assert.Equal(0.0, centre.y, 1);
		for (int x = 0; x < 20; x++) {
			// The row is 14 - x % 15; for example, x = 3 gives row 11, x = 14 gives row 0 and x =
			// 17 gives row 12. The loop thus covers columns 0 to 19 and rows 0 to 14, and each
			// cell must survive the round trip unchanged.
			Vector2 cell = new Vector2(x, 14 - x % 15);
			Assert.Equal(cell, radar.ConvertFromNativeToGeneric(radar.ConvertFromGenericToNative(cell)));
		}
	}

	/// <summary>
	/// Counts its notifications and runs an optional callback, so a test can change registrations
	/// while a notify is still in progress.
	/// </summary>
	class Listener : EventListener
	{
		public int told;
		public Action onEvent;

		public void EventOccurred(Event eventOccurred)
		{
			told++;
			if (onEvent != null) {
				onEvent();
			}
		}
	}

	[Fact]
	public void NotifierHoldsEachListenerOnceAndSurvivesChangesDuringNotify()
	{
		EventNotifier notifier = new EventNotifier();
		Listener first = new Listener(), second = new Listener(), late = new Listener();
		notifier.RegisterListener(first);
		// Registering first twice must still give it only one notification per event.
		notifier.RegisterListener(first);
		notifier.RegisterListener(second);
		// During its first notification, first removes itself and registers late. That notify
		// still reaches second but not late, and the next one reaches late but not first.
		first.onEvent = () => { notifier.UnRegisterListener(first); notifier.RegisterListener(late); };

		notifier.notify(new Event());
		Assert.Equal(1, first.told);
		Assert.Equal(1, second.told);
		Assert.Equal(0, late.told);

		notifier.notify(new Event());
		Assert.Equal(1, first.told);
		Assert.Equal(2, second.told);
		Assert.Equal(1, late.told);
	}

	[Fact]
	public void OnlyWinningTheHighestUnlockedLevelUnlocksTheNext()
	{
		Game game = new Game();
		GameState state = new GameState();
		game.GetEventNotifier().RegisterListener(state);
		game.unlockedLevel = 3;
		game.selectedLevel = 2;
		// Winning level 2 while level 3 is unlocked leaves unlockedLevel at 3, and the registered
		// GameState still reads 1.
		game.UnLockNextLevel();
		Assert.Equal(3, game.unlockedLevel);
		Assert.Equal(1, state.unlockedLevel);

		game.selectedLevel = 3;
		// Winning level 3, the highest unlocked level, raises it to 4, and the GameState picks up
		// the 4 through the notifier.
		game.UnLockNextLevel();
		Assert.Equal(4, game.unlockedLevel);
		Assert.Equal(4, state.unlockedLevel);
	}

	[Fact]
	public void GameStateSavedIsGameStateRestored()
	{
		// Each run gets a new temporary file, so restore reads only what this save wrote.
		Environment.SetEnvironmentVariable("PLAYER_PREFS", Path.GetTempFileName());
		GameState saved = new GameState();
		saved.unlockedLevel = 4;
		saved.currentLevel = 3;
		saved.difficulty = Common.DIFFICULTY_HARD;
		saved.cash = 1234;
		saved.bestScoreHolder.UpdateBestScore(987, 2);
		saved.medalsHolder.UpdateMedalRating(3, 2);
		// A y of one third and exact Equals checks require the save to keep floats exactly, not
		// just to display precision.
		Vector3 first = new Vector3(-3.3375f, 1.0f / 3, Radar.TOWER_Z_LOC), second = new Vector3(4.1f, -7.7f, 2.6f);
		saved.EventOccurred(new Event { type = Event.TOWER_ADDED, towerType = Tower.TYPE11, position = first });
		saved.EventOccurred(new Event { type = Event.TOWER_ADDED, towerType = Tower.TYPE11, position = second });
		// Two TYPE11 towers and one TYPE21 must come back as two gunBasic locations and one
		// mlBasic location, in the order they were added.
		saved.EventOccurred(new Event { type = Event.TOWER_ADDED, towerType = Tower.TYPE21, position = second });
		saved.SaveTowerLocationsPermanent();
		saved.SaveState();

		GameState restored = new GameState();
		restored.RestoreState();
		Assert.Equal(4, restored.unlockedLevel);
		Assert.Equal(3, restored.currentLevel);
		Assert.Equal(Common.DIFFICULTY_HARD, restored.difficulty);
		Assert.Equal(1234, restored.cash);
		Assert.True(restored.hasDataToResume);
		Assert.Equal(987, restored.bestScoreHolder.GetBestScore(2));
		Assert.Equal(3, restored.medalsHolder.GetMedalRating(2));
		Assert.Equal(2, restored.gunBasicCounter);
		Assert.True(first.Equals(restored.gunBasicLocationArray[0]));
		Assert.True(second.Equals(restored.gunBasicLocationArray[1]));
		Assert.Equal(1, restored.mlBasicCounter);
		Assert.True(second.Equals(restored.mlBasicLocationArray[0]));
	}

	[Fact]
	public void OpenMapWaveFillsEveryWaveOfBothPlans()
	{
		WaveDesigner designer = new WaveDesigner();
		// Level 1 is asked for with second argument 1 and 2; the first plan holds exactly 80
		// waves.
		Wave[] plan1 = designer.CreateWaves(1, 1);
		Wave[] plan2 = designer.CreateWaves(1, 2);
		Assert.Equal(80, plan1.Length);
		int aircraftFrom = -1;
		for (int w = 0; w < 80; w++) {
			foreach (Wave wave in new[] { plan1[w], plan2[w] }) {
				Assert.NotEmpty(wave.enemyGroupArray);
				foreach (EnemyGroup group in wave.enemyGroupArray) {
					Assert.True(group.no > 0 && group.interval > 0);
					// Records the first wave, in either plan, that holds an air enemy; it must
					// fall between waves 10 and 40.
					if (aircraftFrom < 0 && Enemy.GetMedium(group.type) == Common.MEDIUM_AIR) {
						aircraftFrom = w;
					}
				}
			}
		}
		Assert.InRange(aircraftFrom, 10, 40);
		// In plan 2 the last wave has more enemy groups than the first.
		Assert.True(plan2[79].enemyGroupArray.Length > plan2[0].enemyGroupArray.Length);
	}
}
