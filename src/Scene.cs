/*
 * Drives one battle scene. Initialize registers this instance as the static scene and starts a
 * setup coroutine. The coroutine reads the selected level and difficulty from the "Game" object,
 * then sets up the background, the wave limit, the radar endpoints, the level blocks, any restored
 * towers and the pools. It finds the enemy path and counts down before asking the wave controller
 * to create waves. Each frame, Update starts the next wave once cleared, checks for mission end
 * and refreshes the texts. SetCurrentWaveCompleted commits the wave's pending life and cash into
 * ScoreBoard, retunes enemy strength and saves state.
 */
using System;
using UnityEngine;
using System.Collections;

public class Scene : MonoBehaviour
{
	public GameObject enemySphere;				// used to create a sphere
	public GameObject lineObject;				// prefab used to create lines
	public GameObject wavePlayButton;			// the button that launches waves of enemies 
	
	/// <summary>
	/// Set true when processWaves starts a wave and false when SetCurrentWaveCompleted runs; other
	/// objects can read or set it through the accessors.
	/// </summary>
	private bool isCurrentWaveInProgress = false;
	private BulletPool bulletPool;
	private EnemyPool enemyPool;
	
	// Texts
	public GameObject healthDisplay;					// Number of lives left
	public GameObject cashDisplay;						// money to spend in dynamites
	public GameObject waveCountDisplay;					// number of waves of enemies
	
	public GameObject healthDisplayGT;					// Number of lives left
	public GameObject cashGT;							// money to spend in dynamites
	public GameObject waveCountDisplayGT;				// number of waves of enemies
	public GameObject timerGT;							// count down before starting the next level
	public AudioClip tickSound;
	public AudioClip alarmSound;
	public bool isAlarmPlaying;
	
	/// <summary>
	/// Holds the instance that last ran Initialize, so GetScene returns null before that.
	/// ScoreBoard's setters notify through it, so they need it set.
	/// </summary>
	private static Scene scene;
	private WaveController waveController;
	private LevelBlockHandler levelBlockHandler;
	/// <summary>
	/// Starts true so the first wave can begin. processWaves clears it when a wave starts, and
	/// SetCurrentWaveCompleted sets it again only when the mission goes on.
	/// </summary>
	private bool isClearForNextWave = true;
	/// <summary>
	/// The single path-finding grid, shared by the level blocks, the restored towers and the sell
	/// plates.
	/// </summary>
	private Radar radar = new Radar();
	private EventNotifier notifier = new EventNotifier();
	
	/// <summary>
	/// These defaults hold until findLevelAndDifficulty copies the values chosen on the "Game"
	/// object.
	/// </summary>
	private int level = 1;
	private int difficultyLevel = Common.DIFFICULTY_EASY;
	/*
	 * One background material (and top layer) per level, field1 for level 1 up to field9 for level 9
	 */
	public Material field1;
	public Material field1_topLayer;
	public Material field2;
	public Material field2_topLayer;
	public Material field3;
	public Material field3_topLayer;
	public Material field4;
	public Material field4_topLayer;
	public Material field5;
	public Material field5_topLayer;
	public Material field6;
	public Material field6_topLayer;
	public Material field7;
	public Material field7_topLayer;
	public Material field8;
	public Material field8_topLayer;
	public Material field9;
	
	private ExplosionPool explosionPool;
	/// <summary>
	/// Update does nothing until the setup coroutine sets this, just before the countdown.
	/// </summary>
	private bool isInitialized = false;
	
	public static Scene GetScene()
	{
		return scene;
	}
	
	void Start ()
	{
	}
	
	/// <summary>
	/// Start is empty, so the scene stays idle until this is called. It shows the three status
	/// texts and begins setup with a 15 second countdown.
	/// </summary>
	public void Initialize()
	{
		enableUIText();
		Initiate(15);
	}
	
	private void enableUIText()
	{
		healthDisplayGT.guiText.enabled = true;
		cashGT.guiText.enabled = true;
		waveCountDisplayGT.guiText.enabled = true;
	}

	private void Initiate(int initialWaitSeconds)
	{
		// Must be assigned before the coroutine runs, because ScoreBoard setters called during
		// setup, such as on the resume path, notify through GetScene.
		scene = this;
		StartCoroutine(initiateScene(initialWaitSeconds));
	}
	
	private void findLevelAndDifficulty()
	{
		GameObject g = GameObject.Find("Game");
		Game game = g.GetComponent<Game>();
		level = game.selectedLevel;
		difficultyLevel = game.difficultyLevel;
	}

	private void informSceneControllerHasLoaded()
	{
		GameObject g = GameObject.Find("Game");
		Game game = g.GetComponent<Game>();
		game.NotifySceneControllerIsLoaded();
	}

	private void initiateWaveController()
	{
		GameObject gameObj = GameObject.Find("WaveController");
		waveController = gameObj.GetComponent<WaveController>();
		waveController.SetScene(this);
	}
	
	// coroutine
	private IEnumerator initiateScene(int initialWaitSeconds)
	{
		// The order of setup matters. Level and difficulty must be read before the background,
		// wave limit, radar endpoints and blocks are chosen from them. findBestPath runs last, so
		// the path sees the cells marked non-walkable by the level blocks and by restored towers.
		informSceneControllerHasLoaded();
		initiateWaveController();
		isClearForNextWave = true;
		
		findLevelAndDifficulty();
		notifyLevelAndDiffcultyChange();
		initiateSceneBackground();
		initiateWaveCount();
		GameDepot.Initialize(level, difficultyLevel);
		
		initiateBestPathAlgorithm();
		initiateBlocksInScene();
		// if the user decides to resume a mission in progress
		initiateSceneIfResumed();
		initiateMemoryPools();
		initiateWavePlayButton();
		findBestPath();
		
		// Update begins polling from here, so mission-end checks and the text updates also run
		// during the countdown.
		isInitialized = true;
		timerGT.guiText.enabled = true;
		// The AudioSource's playOnAwake and volume are saved here and restored after the
		// countdown, so the ticks play at full volume without leaving the settings changed.
		bool playOnAwakeState = audio.playOnAwake;
		float vol = audio.volume;
		audio.playOnAwake = false;
		audio.volume = 1f;
		audio.clip = tickSound;
		
		// Ticks once per second from initialWaitSeconds down to 1, for example 15 ticks when
		// started from Initialize. A value of 0 or less skips straight to wave creation.
		for(int i=initialWaitSeconds; i>0; i--)
		{
			// While paused the count does not advance: the timer text is hidden and the pause is
			// rechecked every 0.1 s, then the text is shown again once play resumes.
			while(PauseButton.IsPaused)
			{
				yield return new WaitForSeconds(0.1f);
				timerGT.guiText.enabled = false;
			}
			timerGT.guiText.enabled = true;
			timerGT.guiText.text = ""+i;
			audio.clip = tickSound;
			audio.Play();
			yield return new WaitForSeconds(1f);
		}
		audio.playOnAwake = playOnAwakeState;
		audio.volume = vol;
		timerGT.guiText.enabled = false;
		// Waves are created only after the countdown; from then on processWaves can start one
		// whenever HasMoreWaves returns true.
		waveController.CreateWaves(level);
	}
	
	/*
	 * Restores the score board and the installed towers when a mission in progress is resumed
	 */
	private void initiateSceneIfResumed()
	{
		GameObject g = GameObject.Find("Game");
		Game game = g.GetComponent<Game>();
		// Runs on every start, whether the mission is resumed or new, before any tower is
		// reinstalled.
		GameState.GetInstance().ResetTemporaryLists();
		// A resumed mission restores the saved score board and rebuilds the saved towers; any
		// other status resets GameState instead.
		if(game.levelStatus == Common.STATUS_INPROGRESS)
		{
			// Clear the score board values and then update their values from
			// GameState class, which was updated as data was restored into GameState
			// from the file.
			ScoreBoard.ClearTempVariables();
			ScoreBoard.SetBankBalance(GameState.GetInstance().cash);
			ScoreBoard.SetBankBalanceNonRedeemable(GameState.GetInstance().cashNonRedeemable);
			ScoreBoard.SetLife(GameState.GetInstance().life);
			ScoreBoard.SetWaveCount(GameState.GetInstance().waveCount);

			// install all basic towers
			installTower(Tower.TYPE11,GameState.GetInstance().gunBasicCounter, 
						 GameState.GetInstance().gunBasicLocationArray , 
						 CommonPrefabs.GetInstance().gunBasic);
			
			installTower(Tower.TYPE12,GameState.GetInstance().gunMediumCounter, 
						 GameState.GetInstance().gunMediumLocationArray , 
						 CommonPrefabs.GetInstance().gunMedium);
			
			installTower(Tower.TYPE13,GameState.GetInstance().gunHeavyCounter, 
						 GameState.GetInstance().gunHeavyLocationArray , 
						 CommonPrefabs.GetInstance().gunHeavy);
			
			installTower(Tower.TYPE14,GameState.GetInstance().flameThrowerMediumCounter, 
						 GameState.GetInstance().flameThrowerMediumLocationArray , 
						 CommonPrefabs.GetInstance().flameThrowerMedium);
			
			installTower(Tower.TYPE15,GameState.GetInstance().flameThrowerHeavyCounter, 
						 GameState.GetInstance().flameThrowerHeavyLocationArray , 
						 CommonPrefabs.GetInstance().flameThrowerHeavy);
			
			installTower(Tower.TYPE16,GameState.GetInstance().canonBasicCounter, 
						 GameState.GetInstance().canonBasicLocationArray , 
						 CommonPrefabs.GetInstance().canonBasic);
			
			installTower(Tower.TYPE17,GameState.GetInstance().canonMediumCounter, 
						 GameState.GetInstance().canonMediumLocationArray , 
						 CommonPrefabs.GetInstance().canonMedium);
			
			installTower(Tower.TYPE18,GameState.GetInstance().canonHeavyCounter, 
						 GameState.GetInstance().canonHeavyLocationArray , 
						 CommonPrefabs.GetInstance().canonHeavy);
			
			installTower(Tower.TYPE19,GameState.GetInstance().bomberMediumCounter, 
						 GameState.GetInstance().bomberMediumLocationArray , 
						 CommonPrefabs.GetInstance().bomberMedium);
			
			installTower(Tower.TYPE20,GameState.GetInstance().bomberHeavyCounter, 
						 GameState.GetInstance().bomberHeavyLocationArray , 
						 CommonPrefabs.GetInstance().bomberHeavy);
			
			installTower(Tower.TYPE21,GameState.GetInstance().mlBasicCounter, 
						 GameState.GetInstance().mlBasicLocationArray , 
						 CommonPrefabs.GetInstance().mlBasic);
			
			installTower(Tower.TYPE22,GameState.GetInstance().mlMediumCounter, 
						 GameState.GetInstance().mlMediumLocationArray , 
						 CommonPrefabs.GetInstance().mlMedium);
			
			installTower(Tower.TYPE23,GameState.GetInstance().mlHeavyCounter, 
						 GameState.GetInstance().mlHeavyLocationArray , 
						 CommonPrefabs.GetInstance().mlHeavy);
			
			installTower(Tower.TYPE24,GameState.GetInstance().s2aMediumCounter, 
						 GameState.GetInstance().s2aMediumLocationArray , 
						 CommonPrefabs.GetInstance().s2aMedium);
			
			installTower(Tower.TYPE25,GameState.GetInstance().s2aHeavyCounter, 
						 GameState.GetInstance().s2aHeavyLocationArray , 
						 CommonPrefabs.GetInstance().s2aHeavy);
			
			installTower(Tower.TYPE26,GameState.GetInstance().empBasicCounter, 
						 GameState.GetInstance().empBasicLocationArray , 
						 CommonPrefabs.GetInstance().empBasic);
			
			installTower(Tower.TYPE27,GameState.GetInstance().empMediumCounter, 
						 GameState.GetInstance().empMediumLocationArray , 
						 CommonPrefabs.GetInstance().empMedium);
			
			installTower(Tower.TYPE28,GameState.GetInstance().empHeavyCounter, 
						 GameState.GetInstance().empHeavyLocationArray , 
						 CommonPrefabs.GetInstance().empHeavy);
			
			// A resumed mission always starts unpaused, whatever the pause flag held before.
			PauseButton.IsPaused = false;
		}
		else
		{
			// temporary statistics variables are set to 0, and the actual statistics variables in GameState
			// are also set to 0.
			GameState.GetInstance().Reset();
		}
	}
	
	/// <summary>
	/// Instantiates counter copies of the prefab, the i-th at weaponPositionArray[i], turned 180
	/// degrees about z. It sets each copy's type, hides its overlays and marks its position
	/// non-walkable in the radar, so the later path search routes around it. The array needs at
	/// least counter entries; a counter of 0 or less places nothing.
	/// </summary>
	private void installTower(int towerType, int counter, Vector3[] weaponPositionArray, 
	                          		GameObject towerGameObject)
	{
		Debug.Log("towerType:"+towerType+", counter: "+counter);
		if(counter > 0)
		{
			for(int i=0; i<counter; i++)
			{
				GameObject tower = (GameObject)GameObject.Instantiate(towerGameObject, 
                         weaponPositionArray[i],
                         Quaternion.Euler(0, 0, 180) );
				Tower towerScript = tower.GetComponent<Tower>();
				towerScript.SetType(towerType);
				
				DisableRange(tower);
				GetRadar().SetAsNonWalkable(weaponPositionArray[i]);
			}
		}
	}
	
	/// <summary>
	/// Range, Range/SellPlate and Range/UpgradePlate1 must exist under the tower, or the null Find
	/// result fails on .gameObject; UpgradePlate2 is optional. Hiding the sell plate also matters
	/// because Sell acts on a click only while that plate's renderer is enabled.
	/// </summary>
	private void DisableRange(GameObject towerGameObject)
	{
		Transform rangeTransform = towerGameObject.transform.Find("Range");
		GameObject rangeGameObj = rangeTransform.gameObject;
		rangeGameObj.renderer.enabled = false;
		
		Transform sellPlateTransform = towerGameObject.transform.Find("Range/SellPlate");
		GameObject sellPlateGameObj = sellPlateTransform.gameObject;
		sellPlateGameObj.renderer.enabled = false;
		
		Transform upgrade1Transform = towerGameObject.transform.Find("Range/UpgradePlate1");
		GameObject upgrade1GameObj = upgrade1Transform.gameObject;
		upgrade1GameObj.renderer.enabled = false;
		
		upgrade1Transform = towerGameObject.transform.Find("Range/UpgradePlate2");
		if(upgrade1Transform != null)
		{
			upgrade1GameObj = upgrade1Transform.gameObject;
			upgrade1GameObj.renderer.enabled = false;
		}
		
	}
	
	/// <summary>
	/// Sends LEVEL_CHANGED and then DIFFICULTY as two separate events, each a new Event carrying
	/// only its own value.
	/// </summary>
	private void notifyLevelAndDiffcultyChange()
	{
		Event eventOccurred = new Event();
		eventOccurred.type = Event.LEVEL_CHANGED;
		eventOccurred.level = level;
		GetEventNotifier().notify(eventOccurred);

		eventOccurred = new Event();
		eventOccurred.type = Event.DIFFICULTY;
		eventOccurred.difficulty = difficultyLevel;
		GetEventNotifier().notify(eventOccurred);
	}
	
	/// <summary>
	/// Sets 30 waves for easy, 50 for medium and 80 for hard. Any other difficulty value leaves
	/// WaveDesigner.MAX_WAVE_COUNT at whatever it held before.
	/// </summary>
	private void initiateWaveCount()
	{
		if(difficultyLevel == Common.DIFFICULTY_EASY)
			WaveDesigner.MAX_WAVE_COUNT = 30;
		else if(difficultyLevel == Common.DIFFICULTY_MEDIUM)
			WaveDesigner.MAX_WAVE_COUNT = 50;
		else if(difficultyLevel == Common.DIFFICULTY_HARD)
			WaveDesigner.MAX_WAVE_COUNT = 80;
		
	}
	
	/*
	 * Background and top-layer uses a quad object along with a material
	 * which contains a texture selected for the particular level
	 */
	private void initiateSceneBackground()
	{
		// All three objects are looked up by name and must exist; the grid plane is always hidden.
		GameObject backgroundPlane = GameObject.Find("BattleField_prefab");
		GameObject backgroundTopLayer = GameObject.Find("BattleField_topLayer");
		GameObject gridPlane = GameObject.Find(Common.FIELD_GRID);
		gridPlane.renderer.enabled = false;
		
		// Levels 1 to 8 set a base material and a visible top layer, while level 9 has no top
		// layer and hides it. Any other level leaves both materials as they were.
		if(level == 1)
		{
			backgroundPlane.renderer.material = field1;
			backgroundTopLayer.renderer.material = field1_topLayer;
			backgroundTopLayer.renderer.enabled = true;
		}
		else if(level == 2)
		{
			backgroundPlane.renderer.material = field2;
			backgroundTopLayer.renderer.material = field2_topLayer;
			backgroundTopLayer.renderer.enabled = true;
		}
		else if(level == 3)
		{
			backgroundPlane.renderer.material = field3;
			backgroundTopLayer.renderer.material = field3_topLayer;
			backgroundTopLayer.renderer.enabled = true;
		}
		else if(level == 4)
		{
			backgroundPlane.renderer.material = field4;
			backgroundTopLayer.renderer.material = field4_topLayer;
			backgroundTopLayer.renderer.enabled = true;
		}
		else if(level == 5)
		{
			backgroundPlane.renderer.material = field5;
			backgroundTopLayer.renderer.material = field5_topLayer;
			backgroundTopLayer.renderer.enabled = true;
		}
		else if(level == 6)
		{
			backgroundPlane.renderer.material = field6;
			backgroundTopLayer.renderer.material = field6_topLayer;
			backgroundTopLayer.renderer.enabled = true;
		}
		else if(level == 7)
		{
			backgroundPlane.renderer.material = field7;
			backgroundTopLayer.renderer.material = field7_topLayer;
			backgroundTopLayer.renderer.enabled = true;
		}
		else if(level == 8)
		{
			backgroundPlane.renderer.material = field8;
			backgroundTopLayer.renderer.material = field8_topLayer;
			backgroundTopLayer.renderer.enabled = true;
		}
		else if(level == 9)
		{
			backgroundPlane.renderer.material = field9;
			backgroundTopLayer.renderer.enabled = false;
		}
	}
	
	/// <summary>
	/// Both pools are components on this same GameObject; GetBulletPool and GetEnemyPool return
	/// null until this runs.
	/// </summary>
	private void initiateMemoryPools()
	{
		bulletPool = gameObject.GetComponent<BulletPool>();
		enemyPool = gameObject.GetComponent<EnemyPool>();
	}
	
	/*
	 * A single instance of the button which starts a wave of enemies is looked up here.
	 */
	private void initiateWavePlayButton()
	{
		// The lookup and the SetScene call happen only when no button was assigned, so a button
		// assigned beforehand is not given the scene here.
		if(wavePlayButton == null)
		{
			wavePlayButton = GameObject.Find("PlayButton_prefab");
			PlayButton playButton = wavePlayButton.GetComponent<PlayButton>();
			playButton.SetScene(this);
		}
	}
	
	private void initiateLevelBlockHandler()
	{
		// A new handler is made on each setup and wired to the shared radar, so the blocks it
		// places land in the same grid the path search uses.
		levelBlockHandler = new LevelBlockHandler();
		levelBlockHandler.SetRadar(radar);
	}
	
	private void initiateBlocksInScene()
	{
		initiateLevelBlockHandler();
		// Each level picks one block layout; a level outside 1 to 9 places none.
		if(level == 1)
			levelBlockHandler.SixHouses();
		else if(level == 2)
			levelBlockHandler.FairyLand_WithPond();
		else if(level == 3)
			levelBlockHandler.Forest_HideAndSeek();
		else if(level == 4)
			levelBlockHandler.Carpark();
		else if(level == 5)
			levelBlockHandler.Forest_ButterFly_Field();		
		else if(level == 6)
			levelBlockHandler.DarkHighway();
		else if(level == 7)
			levelBlockHandler.River();
		else if(level == 8)
			levelBlockHandler.Forest_S_Curve_Field();
		else if(level == 9)
			levelBlockHandler.OpenField_Dam();	
	}
	
	private void initiateBestPathAlgorithm()
	{
		// For a level outside 1 to 9 both stay at (0,0), so the endpoints get a y of 0.
		Vector2 startLocation = new Vector2();
		Vector2 targetLocation = new Vector2();
		
		// start and target locations are defined in a "generic grid list"
		// and converted to the in-Game location.
		
		if(level == 1)
		{
			// Every level puts the start in generic column 0 and the target in column 19; only the
			// rows differ between levels.
			startLocation = radar.ConvertFromGenericToNative(new Vector2(0, 6));
			targetLocation = radar.ConvertFromGenericToNative(new Vector2(19, 8));
		}
		else if(level == 2)
		{
			startLocation = radar.ConvertFromGenericToNative(new Vector2(0, 7));
			targetLocation = radar.ConvertFromGenericToNative(new Vector2(19, 4));
		}
		else if(level == 3)
		{
			startLocation = radar.ConvertFromGenericToNative(new Vector2(0, 12));
			targetLocation = radar.ConvertFromGenericToNative(new Vector2(19, 6));
		}
		else if(level == 4)
		{
			startLocation = radar.ConvertFromGenericToNative(new Vector2(0, 8));
			targetLocation = radar.ConvertFromGenericToNative(new Vector2(19, 8));
		}
		else if(level == 5)
		{
			startLocation = radar.ConvertFromGenericToNative(new Vector2(0, 8));
			targetLocation = radar.ConvertFromGenericToNative(new Vector2(19, 3));
		}
		else if(level == 6)
		{
			startLocation = radar.ConvertFromGenericToNative(new Vector2(0, 9));
			targetLocation = radar.ConvertFromGenericToNative(new Vector2(19, 9));
		}
		else if(level == 7)
		{
			startLocation = radar.ConvertFromGenericToNative(new Vector2(0, 11));
			targetLocation = radar.ConvertFromGenericToNative(new Vector2(19, 8));
		}
		else if(level == 8)
		{
			startLocation = radar.ConvertFromGenericToNative(new Vector2(0, 12));
			targetLocation = radar.ConvertFromGenericToNative(new Vector2(19, 2));
		}
		else if(level == 9)
		{
			startLocation = radar.ConvertFromGenericToNative(new Vector2(0, 8));
			targetLocation = radar.ConvertFromGenericToNative(new Vector2(19, 8));
		}
		
		
		// Only the converted y values are kept, and x is fixed at -13.2 for the start and 12.5 for
		// the target. Each level therefore moves the endpoints only vertically; level 4 and level
		// 9, for example, use row 8 at both ends.
		radar.startLoc = new Vector2(-13.2f, startLocation.y);
		radar.targetLoc = new Vector2(12.5f, targetLocation.y);
		
		// Publishes the start point as a static Vector3 at z 0 for other code to read.
		Common.ENEMY_START_LOC = new Vector3(radar.startLoc.x, radar.startLoc.y, 0);
		
		/* Initialize grid with necessary data - mainly the location of all towers setup in the level, so that the 
		 * enemies recognize non-walkable locations 
		 */
		radar.Initialize(this);
	}
	
	/// <summary>
	/// Passes false through unchanged; it runs only after blocks and restored towers have been
	/// marked.
	/// </summary>
	private void findBestPath()
	{
		radar.FindBestPath(false);
	}
	
	/*
	 * Main body of game recognizing states and making necessary progress.
	 */
	void Update ()
	{
		if(isInitialized)
		{
			// While paused no new wave starts, but the end check and the text refresh below still
			// run.
			if(!(PauseButton.IsPaused))
			{
				processWaves();
			}
			// Called with false, so only the failure branch can fire here; success is checked only
			// when a wave completes.
			bool hasGameEnded = checkIfGameEnded(false);
			if(!hasGameEnded)
			{
				updateGameStatistics();
			}
		}
	}
	
	/// <summary>
	/// Shown life means committed life minus the lives lost in the running wave. Failure: shown
	/// life is 0 or less while the zero-based wave count is below the limit. Success:
	/// isWaveComplete is true, shown life is above 0 and the count is at least MAX_WAVE_COUNT - 1.
	/// For example, with a limit of 30, finishing wave index 29 (shown as 30/30) succeeds. Both
	/// outcomes clear hasDataToResume, save state and load the end scene.
	/// </summary>
	private bool checkIfGameEnded(bool isWaveComplete)
	{
		bool gameOver = false;
		if((ScoreBoard.GetLife() - ScoreBoard.tempLife)  <= 0 && ScoreBoard.GetWaveCount() < WaveDesigner.MAX_WAVE_COUNT)
		{
			GameState.GetInstance().hasDataToResume = false;
			GameState.GetInstance().SaveState();
			LoadMissionEndScreen(Common.STATUS_FAILURE);
			gameOver = true;
		}
		else if(isWaveComplete && (ScoreBoard.GetLife() - ScoreBoard.tempLife) > 0 && ScoreBoard.GetWaveCount() >= WaveDesigner.MAX_WAVE_COUNT -1)
		{
			UnLockNextLevel();
			GameState.GetInstance().hasDataToResume = false;
			GameState.GetInstance().SaveState();
			LoadMissionEndScreen(Common.STATUS_SUCCESS);
			gameOver = true;
		}
		
		return gameOver;
	}
	
	private void UnLockNextLevel()
	{
		// Called only on success, before the end scene loads.
		Game game = GameObject.Find("Game").GetComponent<Game>();
		game.UnLockNextLevel();
	}
	
	/// <summary>
	/// Stores the outcome on the "Game" object, then loads the end scene and plays the music.
	/// </summary>
	private static void LoadMissionEndScreen(string missionStatus)
	{
		Game game = GameObject.Find("Game").GetComponent<Game>();
		game.levelStatus = missionStatus;
		Application.LoadLevel(Common.LEVEL_END_SCENE);
		Music.Play();
	}
	
	/// <summary>
	/// Shown life and cash include the running wave's pending losses and earnings. The wave number
	/// is shown one-based, so waveCount 0 with a limit of 30 reads "1/30".
	/// </summary>
	private void updateGameStatistics()
	{
		healthDisplayGT.guiText.text = (ScoreBoard.GetLife() - ScoreBoard.tempLife).ToString();
		waveCountDisplayGT.guiText.text = "" + (ScoreBoard.GetWaveCount() + 1) + "/" +  WaveDesigner.MAX_WAVE_COUNT;
		cashGT.guiText.text = "$" + (ScoreBoard.GetBankBalance() + ScoreBoard.tempBankBalance);
	}
	
	/*
	 * Starts the next wave once the scene is clear for it.
	 */
	private void processWaves()
	{
		// Starts at most one wave per clear flag. The flag is cleared right away, so later frames
		// wait until SetCurrentWaveCompleted or SetIsClearForNextWave sets it again. The
		// zero-based ScoreBoard wave count selects which wave to start.
		if(isClearForNextWave && waveController != null && waveController.HasMoreWaves())
		{
			isCurrentWaveInProgress = true;
			waveController.StartWave(ScoreBoard.GetWaveCount());
			isClearForNextWave = false;
		}
	}
	
	/// <summary>
	/// Maps the mouse to world space at depth 10 and reports whether it lies in the square from -10
	/// to 10 on both axes, edges included.
	/// </summary>
	private bool IsInsideBattleField()
	{
		Vector3 worldPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
		if (worldPosition.x <= 10 && worldPosition.x >= -10 && worldPosition.y <= 10 && worldPosition.y >= -10)
		{
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// The order matters. Pending values are committed first, so the end check sees final life. If
	/// the game goes on, tower locations and state are saved, and the wave count rises only after
	/// the check, so the check sees the index of the wave just finished.
	/// </summary>
	public void SetCurrentWaveCompleted()
	{
		isCurrentWaveInProgress = false;
		UpdateGoodies();
		bool hasGameEnded = checkIfGameEnded(true);
		if(!hasGameEnded)
		{
			GameState.GetInstance().SaveTowerLocationsPermanent();
			GC.Collect();
			ScoreBoard.IncrementWaveCount();
			isClearForNextWave = true;
			GameState.GetInstance().SaveState();
		}
	}
	
	/// <summary>
	/// Moves the wave's pending values into the committed ones and zeroes them. StrengthAdjustment
	/// reads tempLife before it is zeroed. It also runs before the non-redeemable cash is
	/// committed, so that cash is scaled by the newly adjusted factor and truncated to int. For
	/// example, a balance of 100, pending 50 and factor 0.8 give 140.
	/// </summary>
	public void UpdateGoodies()
	{
		ScoreBoard.SetLife(ScoreBoard.GetLife() - ScoreBoard.tempLife);
		StrengthAdjustment(ScoreBoard.tempLife, ScoreBoard.GetLife(), ScoreBoard.GetWaveCount());
		ScoreBoard.tempLife = 0;
		ScoreBoard.SetBankBalance(ScoreBoard.GetBankBalance() + ScoreBoard.tempBankBalance);
		ScoreBoard.SetBankBalanceNonRedeemable((int)(ScoreBoard.GetBankBalanceNonRedeemable() + ScoreBoard.tempBankBalanceNonRedeemable*EnemyDepot.difficulty_factor));
		ScoreBoard.tempBankBalanceNonRedeemable = 0;
		ScoreBoard.tempBankBalance = 0;
	}
	
	/* 
	 * Method attempts to adjust the difficulty factor.
	 * Rules:
	 * If at most 80% of the lives are lost and the share of lives lost is above the share of waves completed:
	 * 1 life lost in this wave loosens the strength a little, 2 lives more, more than 2 lives even more.
	 * If at most 80% of the lives are lost otherwise, the strength is raised a little.
	 * If more than 80% of the lives are lost, any life lost in this wave loosens the strength extensively.
	 */
	private void StrengthAdjustment(int livesLostInThisWave, int newLifeCount, int waveCount)
	{
		// first calculate the percentage of enemies has escaped.
		double percentageEnemiesEscaped = 100 - (float)newLifeCount/(float)ScoreBoard.MAX_ALLOWED_ENEMIES_TO_ESCAPE * 100;
		// Next, calcuate the percentage of waves completed
		float percentageWavesCompleted = (float)(waveCount+1)/(float)WaveDesigner.MAX_WAVE_COUNT * 100;
		
		// The first value is the share of lives lost: with 10 allowed and 7 left it is 30. The
		// second counts the current wave: index 4 with a limit of 30 gives 5/30, about 16.7. Since
		// 30 > 16.7, losing 2 lives in this wave lowers the factor by 0.2, clamped at
		// MIN_STRENGTH.
		if(percentageEnemiesEscaped <= 80)
		{
			// is the percentage of enemies greater than wavecount?
			if(percentageEnemiesEscaped > percentageWavesCompleted)
			{
				if(livesLostInThisWave > 0)
				{
					if(livesLostInThisWave == 1)
					{
						EnemyDepot.difficulty_factor = EnemyDepot.difficulty_factor - 10f/100f;
					}
					else if(livesLostInThisWave == 2)
					{
						EnemyDepot.difficulty_factor = EnemyDepot.difficulty_factor - 20f/100f;
					}
					else if(livesLostInThisWave > 2)
					{
						EnemyDepot.difficulty_factor = EnemyDepot.difficulty_factor - 30f/100f;
					}
					// check to see if the lower bound is breached.
					if(EnemyDepot.difficulty_factor < EnemyDepot.MIN_STRENGTH)
					{
						EnemyDepot.difficulty_factor = EnemyDepot.MIN_STRENGTH;
					}
				}
			}
			else
			{
				// Losses are not ahead of wave progress, so enemies get 0.1 stronger, capped at
				// MAX_STRENGTH. This happens even when no life was lost in this wave.
				EnemyDepot.difficulty_factor = EnemyDepot.difficulty_factor + 10f/100f;
				if(EnemyDepot.difficulty_factor > EnemyDepot.MAX_STRENGTH)
					EnemyDepot.difficulty_factor = EnemyDepot.MAX_STRENGTH;
			}
		}
		else
		{
			// provide some room by lowering the stengths extensively for any lives lost
			if(livesLostInThisWave > 0)
			{
				// Above 80 percent lost, the factor is set rather than reduced: 0.7 or more
				// becomes 0.5, 0.4 up to 0.7 becomes 0.3, and anything lower becomes MIN_STRENGTH.
				// A wave with no lives lost leaves the factor unchanged.
				if(EnemyDepot.difficulty_factor >= 0.7f)
				{
					EnemyDepot.difficulty_factor = 0.5f;
				}
				else if(EnemyDepot.difficulty_factor >= 0.4f)
				{
					EnemyDepot.difficulty_factor = 0.3f;
				}
				else
				{
					EnemyDepot.difficulty_factor = EnemyDepot.MIN_STRENGTH;
				}
			}
		}
		
		// Runs on every call, whichever branch changed the factor, or if none did.
		EnemyDepot.AdjustEnemyStrength();
	}
	
	/// <summary>
	/// Draws 21 vertical and 21 horizontal lines, one at each integer from -10 to 10, at z -1 and
	/// width 0.025. Each line is a new instance of lineObject.
	/// </summary>
	private void DrawGrid()
	{
		GameObject myLine;
		LineRenderer line;
		
		for(int i=-10; i<=10; i++)
		{
			myLine = (GameObject)Instantiate(lineObject, transform.position, Quaternion.Euler(0,0,0) );
			line = myLine.GetComponent<LineRenderer>();
			line.SetWidth(0.025f, 0.025f);
			line.SetVertexCount(2);
			line.SetPosition(0, new Vector3(i, -10, -1));
			line.SetPosition(1, new Vector3(i, 10, -1));
		}
		
		for(int i=-10; i<=10; i++)
		{
			myLine = (GameObject)Instantiate(lineObject, transform.position, Quaternion.Euler(0,0,0) );
			line = myLine.GetComponent<LineRenderer>();
			line.SetWidth(0.025f, 0.025f);
			line.SetVertexCount(2);
			line.SetPosition(0, new Vector3(-10, i, -1));
			line.SetPosition(1, new Vector3(10, i, -1));
		}
	}
	
	public Radar GetRadar()
	{
		return radar;
	}
	
	public EventNotifier GetEventNotifier()
	{
		return notifier;
	}
	
	public bool IsClearForNextWave()
	{
		return isClearForNextWave;
	}
	
	/// <summary>
	/// Both wave flags are writable from outside, so another object can hold back or release the
	/// next wave.
	/// </summary>
	public void SetIsClearForNextWave(bool clearForNextWave)
	{
		isClearForNextWave = clearForNextWave;
	}
	
	public bool IsCurrentWaveInProgress()
	{
		return isCurrentWaveInProgress;
	}
	
	public void SetIsCurrentWaveInProgress(bool currentWaveInProgress)
	{
		isCurrentWaveInProgress = currentWaveInProgress;
	}

	public BulletPool GetBulletPool()
	{
		return bulletPool;
	}
	
	public EnemyPool GetEnemyPool()
	{
		return enemyPool;
	}	
	
	public ExplosionPool GetExplosionPool()
	{
		// Looked up on first request and cached for later calls.
		if(explosionPool == null)
		{
			explosionPool = gameObject.GetComponent<ExplosionPool>();
		}
		return explosionPool;
	}

}
