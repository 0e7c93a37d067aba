/*
 * Holds the game's progress and the placement of every tower type, and copies it all to
 * PlayerPrefs. Events from the notifier go through EventOccurred, which updates fields and then
 * writes every value back with SaveStateLocal. Only SaveState also flushes PlayerPrefs to storage.
 * Tower placements first arrive as pending entries in per-type addition and removal lists. Only
 * SaveTowerLocationsPermanent folds them into the fixed-size location arrays and their counters.
 * RestoreState reads everything back and must read each counter before its array, because the
 * counter decides how many vectors to load.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;

/// <summary>
/// One component serves as the shared instance: the first one to run Awake registers with the Game
/// notifier and replaces the static instance.
/// </summary>
public class GameState : MonoBehaviour, EventListener
{

	/// <summary>
	/// Set by LEVEL_CHANGED events and read back by RestoreState; a key that was never written
	/// reads back as 0 from PlayerPrefs.GetInt.
	/// </summary>
	public int currentLevel; //starts at 1
	/// <summary>
	/// The initializer of 1 holds only until RestoreState runs, which replaces it with the stored
	/// value, or 0 if the key was never saved. LEVEL_UNLOCKED events overwrite it with the event's
	/// level rather than raising it step by step.
	/// </summary>
	public int unlockedLevel = 1; //counter variable, to store the highest level unlocked. 
	public int difficulty; //value from 1 to 3 is in the difficulty field. 

	/// <summary>
	/// Like life and cash below, this is copied straight from the event value, and the event that
	/// sets it also marks the game as resumable.
	/// </summary>
	public int waveCount;
	public int life;
	public int cash;
	/// <summary>
	/// Updated by its own event but, unlike cash, it does not set hasDataToResume.
	/// </summary>
	public int cashNonRedeemable;


	/// <summary>
	/// Saved and restored under DATA1 to DATA4 together with the rest, so any value assigned to
	/// these four survives a restart.
	/// </summary>
	public int data1; //not used yet, just for future options
	public int data2; //not used yet, just for future options
	public int data3; //not used yet, just for future options
	public string data4; //not used yet, just for future options


	//gun
	public int gunBasicCounter;
	/// <summary>
	/// Each location array pairs with the counter just above it. Only the first counter entries are
	/// live; entries past it are skipped by saving and overwritten by AddLocation. AddLocation
	/// writes at index counter, so with 230 slots at most 230 towers of one type fit.
	/// </summary>
	public Vector3[] gunBasicLocationArray = new Vector3[230];
	public int gunMediumCounter;
	public Vector3[] gunMediumLocationArray = new Vector3[230];
	public int gunHeavyCounter;
	public Vector3[] gunHeavyLocationArray = new Vector3[230];
	
	//flameThrower
	public int flameThrowerMediumCounter;
	public Vector3[] flameThrowerMediumLocationArray = new Vector3[230];
	public int flameThrowerHeavyCounter;
	public Vector3[] flameThrowerHeavyLocationArray = new Vector3[230];
	
	//canon
 	public int canonBasicCounter;
	public Vector3[] canonBasicLocationArray = new Vector3[230];
 	public int canonMediumCounter;
	public Vector3[] canonMediumLocationArray = new Vector3[230];
 	public int canonHeavyCounter;
	public Vector3[] canonHeavyLocationArray = new Vector3[230];
	
	//bomber
	public int bomberMediumCounter;
	public Vector3[] bomberMediumLocationArray = new Vector3[230];
	public int bomberHeavyCounter;
	public Vector3[] bomberHeavyLocationArray = new Vector3[230];
	
	//machineLaser
	public int mlBasicCounter;
	public Vector3[] mlBasicLocationArray = new Vector3[230];
	public int mlMediumCounter;
	public Vector3[] mlMediumLocationArray = new Vector3[230];
	public int mlHeavyCounter;
	public Vector3[] mlHeavyLocationArray = new Vector3[230];
	
	//s2a
	public int s2aMediumCounter;
	public Vector3[] s2aMediumLocationArray = new Vector3[230];
	public int s2aHeavyCounter;
	public Vector3[] s2aHeavyLocationArray = new Vector3[230];
	
	//emp
	public int empBasicCounter;
	public Vector3[] empBasicLocationArray = new Vector3[230];
	public int empMediumCounter;
	public Vector3[] empMediumLocationArray = new Vector3[230];
	public int empHeavyCounter;
	public	Vector3[] empHeavyLocationArray = new Vector3[230];


	/// <summary>
	/// Set true by tower, wave, life and cash events, and set false here only when RestoreState
	/// reads a stored value other than 1. It is saved as 1 or 0 because PlayerPrefs stores no bool.
	/// </summary>
	public bool hasDataToResume = false;


	/// <summary>
	/// PlayerPrefs keys for the scalar fields. Renaming one means values saved under the old name
	/// are no longer read, and the field comes back as 0.
	/// </summary>
	static string UNLOCKED_LEVEL = "UNLOCKED_LEVEL";
	static string CURRENT_LEVEL = "CURRENT_LEVEL";
	static string WAVE_COUNT = "WAVE_COUNT";
	static string LIFE = "LIFE";
	static string CASH = "CASH";
	static string CASH_NONREDEEMABLE = "CASH_NONREDEEMABLE";
	static string HASDATATORESUME = "HASDATATORESUME";

	static string DIFFICULTY = "DIFFICULTY";
	static string DATA1 = "DATA1";
	static string DATA2 = "DATA2";
	static string DATA3 = "DATA3";
	static string DATA4 = "DATA4";

	/// <summary>
	/// Keys for the counters only. The location arrays themselves are stored under the Common
	/// weapon names, so each tower type uses two keys.
	/// </summary>
	static string COUNTER_GUN_BASIC = "COUNTER_GUN_BASIC";
	static string COUNTER_GUN_MEDIUM = "COUNTER_GUN_MEDIUM";
	static string COUNTER_GUN_HEAVY = "COUNTER_GUN_HEAVY";
	static string COUNTER_FLAMETHROWER_MEDIUM = "COUNTER_FLAMETHROWER_MEDIUM";
	static string COUNTER_FLAMETHROWER_HEAVY = "COUNTER_FLAMETHROWER_HEAVY";
	static string COUNTER_CANON_BASIC = "COUNTER_CANON_BASIC";
	static string COUNTER_CANON_MEDIUM = "COUNTER_CANON_MEDIUM";
	static string COUNTER_CANON_HEAVY = "COUNTER_CANON_HEAVY";
	static string COUNTER_BOMBER_MEDIUM = "COUNTER_BOMBER_MEDIUM";
	static string COUNTER_BOMBER_HEAVY = "COUNTER_BOMBER_HEAVY";
	static string COUNTER_ML_BASIC = "COUNTER_ML_BASIC";
	static string COUNTER_ML_MEDIUM = "COUNTER_ML_MEDIUM";
	static string COUNTER_ML_HEAVY = "COUNTER_ML_HEAVY";
	static string COUNTER_S2A_MEDIUM = "COUNTER_S2A_MEDIUM";
	static string COUNTER_S2A_HEAVY = "COUNTER_S2A_HEAVY";
	static string COUNTER_EMP_BASIC = "COUNTER_EMP_BASIC";
	static string COUNTER_EMP_MEDIUM = "COUNTER_EMP_MEDIUM";
	static string COUNTER_EMP_HEAVY = "COUNTER_EMP_HEAVY";

	/// <summary>
	/// One key per level from 1 to 9, matching the nine branches in UpdateBestScore and
	/// UpdateMedalsEarned.
	/// </summary>
	static string BEST_SCORE_L1 = "BEST_SCORE_L1";
	static string BEST_SCORE_L2 = "BEST_SCORE_L2";
	static string BEST_SCORE_L3 = "BEST_SCORE_L3";
	static string BEST_SCORE_L4 = "BEST_SCORE_L4";
	static string BEST_SCORE_L5 = "BEST_SCORE_L5";
	static string BEST_SCORE_L6 = "BEST_SCORE_L6";
	static string BEST_SCORE_L7 = "BEST_SCORE_L7";
	static string BEST_SCORE_L8 = "BEST_SCORE_L8";
	static string BEST_SCORE_L9 = "BEST_SCORE_L9";

	static string MEDALS_EARNED_L1 = "MEDALS_EARNED_L1";
	static string MEDALS_EARNED_L2 = "MEDALS_EARNED_L2";
	static string MEDALS_EARNED_L3 = "MEDALS_EARNED_L3";
	static string MEDALS_EARNED_L4 = "MEDALS_EARNED_L4";
	static string MEDALS_EARNED_L5 = "MEDALS_EARNED_L5";
	static string MEDALS_EARNED_L6 = "MEDALS_EARNED_L6";
	static string MEDALS_EARNED_L7 = "MEDALS_EARNED_L7";
	static string MEDALS_EARNED_L8 = "MEDALS_EARNED_L8";
	static string MEDALS_EARNED_L9 = "MEDALS_EARNED_L9";
	
	
	
	//best Score/medals
	public BestScoreHolder bestScoreHolder = new BestScoreHolder();
	
	/// <summary>
	/// SaveStateLocal, RestoreState and UpdateMedalsEarned all dereference this field, so it has to
	/// hold an object before any of them runs.
	/// </summary>
	public MedalsHolder medalsHolder;
	
	//Game operations' performance variables
	//gun
	public ArrayList gunBasicLocationTemporaryList_ForAdditions = new ArrayList();
	/// <summary>
	/// Pending tower changes since the last SaveTowerLocationsPermanent: one addition list and one
	/// removal list per type, holding boxed Vector3 positions. A position never sits in both lists
	/// of one type at once, because each add or remove first cancels against the opposite list.
	/// </summary>
	public ArrayList gunBasicLocationTemporaryList_ForRemovals = new ArrayList();
	public ArrayList gunMediumLocationTemporaryList_ForAdditions = new ArrayList();
	public ArrayList gunMediumLocationTemporaryList_ForRemovals = new ArrayList();
	public ArrayList gunHeavyLocationTemporaryList_ForAdditions = new ArrayList();
	public ArrayList gunHeavyLocationTemporaryList_ForRemovals = new ArrayList();
	
	//flameThrower
	public ArrayList ftMediumLocationTemporaryList_ForAdditions = new ArrayList();
	public ArrayList ftMediumLocationTemporaryList_ForRemovals = new ArrayList();
	public ArrayList ftHeavyLocationTemporaryList_ForAdditions = new ArrayList();
	public ArrayList ftHeavyLocationTemporaryList_ForRemovals = new ArrayList();
	
	//canon
	public ArrayList canonBasicLocationTemporaryList_ForAdditions = new ArrayList();
	public ArrayList canonBasicLocationTemporaryList_ForRemovals = new ArrayList();
	public ArrayList canonMediumLocationTemporaryList_ForAdditions = new ArrayList();
	public ArrayList canonMediumLocationTemporaryList_ForRemovals = new ArrayList();
	public ArrayList canonHeavyLocationTemporaryList_ForAdditions = new ArrayList();
	public ArrayList canonHeavyLocationTemporaryList_ForRemovals = new ArrayList();
	
	//bomber
	public ArrayList bomberMediumLocationTemporaryList_ForAdditions = new ArrayList();
	public ArrayList bomberMediumLocationTemporaryList_ForRemovals = new ArrayList();
	public ArrayList bomberHeavyLocationTemporaryList_ForAdditions = new ArrayList();
	public ArrayList bomberHeavyLocationTemporaryList_ForRemovals = new ArrayList();
	
	//machineLaser
	public ArrayList mlBasicLocationTemporaryList_ForAdditions = new ArrayList();
	public ArrayList mlBasicLocationTemporaryList_ForRemovals = new ArrayList();
	public ArrayList mlMediumLocationTemporaryList_ForAdditions = new ArrayList();
	public ArrayList mlMediumLocationTemporaryList_ForRemovals = new ArrayList();
	public ArrayList mlHeavyLocationTemporaryList_ForAdditions = new ArrayList();
	public ArrayList mlHeavyLocationTemporaryList_ForRemovals = new ArrayList();
	
	//s2a
	public ArrayList s2aMediumLocationTemporaryList_ForAdditions = new ArrayList();
	public ArrayList s2aMediumLocationTemporaryList_ForRemovals = new ArrayList();
	public ArrayList s2aHeavyLocationTemporaryList_ForAdditions = new ArrayList();
	public ArrayList s2aHeavyLocationTemporaryList_ForRemovals = new ArrayList();
	
	//emp
	public ArrayList empBasicLocationTemporaryList_ForAdditions = new ArrayList();
	public ArrayList empBasicLocationTemporaryList_ForRemovals = new ArrayList();
	public ArrayList empMediumLocationTemporaryList_ForAdditions = new ArrayList();
	public ArrayList empMediumLocationTemporaryList_ForRemovals = new ArrayList();
	public ArrayList empHeavyLocationTemporaryList_ForAdditions = new ArrayList();
	public ArrayList empHeavyLocationTemporaryList_ForRemovals = new ArrayList();
	

	/// <summary>
	/// Starts as an object created by the static initializer; Awake replaces it with the first
	/// component to wake.
	/// </summary>
	private static GameState instance = new GameState();
	/// <summary>
	/// This is static, so it stays true for the rest of the run: a second GameState that wakes
	/// later neither registers nor becomes the instance.
	/// </summary>
	private static bool isInvoked = false;

	/// <summary>
	/// Returns whatever instance holds at call time, so a caller that runs before the first Awake
	/// gets the statically created object.
	/// </summary>
	public static GameState GetInstance() {
		return instance;
	}
	
	void Awake() {
		if(isInvoked==false) {
			RegisterGameNotifier();
			isInvoked=true;
			instance=this;
		}
	}
	
	// Use this for initialization
	void Start()
	{
	}
	
	void RegisterGameNotifier()
	{
		// GameObject.Find returns null when no active object is named Game, and GetComponent on
		// the next line then throws before any registration happens.
		GameObject game = GameObject.Find("Game");
		EventNotifier gameEventNotifier = game.GetComponent<Game>().GetEventNotifier();
		// Unregistering first means a repeated call does not leave this listener registered twice,
		// provided UnRegisterListener drops an existing entry.
		gameEventNotifier.UnRegisterListener(this);
		gameEventNotifier.RegisterListener(this);
	}

	/// <summary>
	/// Called from EventOccurred when the scene controller reports it has loaded, so an object
	/// named SceneController must exist at that moment. Unlike RegisterGameNotifier, it registers
	/// without unregistering first.
	/// </summary>
	void RegisterSceneControllerNotifier(){
		GameObject sceneController = GameObject.Find("SceneController");
		EventNotifier gameEventNotifier = sceneController.GetComponent<Scene>().GetEventNotifier();
		gameEventNotifier.RegisterListener(this);
	}

	
	// Update is called once per frame
	void Update()
	{
	}
	
	/// <summary>
	/// SaveStateLocal only sets values in PlayerPrefs; PlayerPrefs.Save then writes them to
	/// storage. EventOccurred skips this step after each event.
	/// </summary>
	public void SaveState()
	{
		SaveStateLocal();
		
		PlayerPrefs.Save();
	}	
	
	/// <summary>
	/// Writes the current fields under their keys, including the counters and the live part of each
	/// location array. Positions still waiting in the temporary lists are not part of what gets
	/// saved.
	/// </summary>
	public void SaveStateLocal() 
	{
		PlayerPrefs.SetInt(UNLOCKED_LEVEL, unlockedLevel);
		PlayerPrefs.SetInt(CURRENT_LEVEL, currentLevel);
		PlayerPrefs.SetInt(DIFFICULTY, difficulty);
		PlayerPrefs.SetInt(WAVE_COUNT, waveCount);
		PlayerPrefs.SetInt(LIFE, life);
		PlayerPrefs.SetInt(CASH, cash);
		PlayerPrefs.SetInt(CASH_NONREDEEMABLE, cashNonRedeemable);
		
		PlayerPrefs.SetInt(DATA1, data1);
		PlayerPrefs.SetInt(DATA2, data2);
		PlayerPrefs.SetInt(DATA3, data3);
		PlayerPrefs.SetString(DATA4, data4);
		
		// Stored as 1 or 0, and RestoreState treats only 1 as true.
		if(hasDataToResume) {
			PlayerPrefs.SetInt(HASDATATORESUME, 1);
		} else {
			PlayerPrefs.SetInt(HASDATATORESUME, 0);
		}
		
		// Each counter is stored apart from its array; RestoreState uses it to know how many
		// vectors to read back from that array's key.
		PlayerPrefs.SetInt(COUNTER_GUN_BASIC, gunBasicCounter);
		PlayerPrefs.SetInt(COUNTER_GUN_MEDIUM, gunMediumCounter);
		PlayerPrefs.SetInt(COUNTER_GUN_HEAVY, gunHeavyCounter);
		PlayerPrefs.SetInt(COUNTER_FLAMETHROWER_MEDIUM, flameThrowerMediumCounter);
		PlayerPrefs.SetInt(COUNTER_FLAMETHROWER_HEAVY, flameThrowerHeavyCounter);
		PlayerPrefs.SetInt(COUNTER_CANON_BASIC, canonBasicCounter);
		PlayerPrefs.SetInt(COUNTER_CANON_MEDIUM, canonMediumCounter);
		PlayerPrefs.SetInt(COUNTER_CANON_HEAVY, canonHeavyCounter);
		PlayerPrefs.SetInt(COUNTER_BOMBER_MEDIUM, bomberMediumCounter);
		PlayerPrefs.SetInt(COUNTER_BOMBER_HEAVY, bomberHeavyCounter);
		PlayerPrefs.SetInt(COUNTER_ML_BASIC, mlBasicCounter);
		PlayerPrefs.SetInt(COUNTER_ML_MEDIUM, mlMediumCounter);
		PlayerPrefs.SetInt(COUNTER_ML_HEAVY, mlHeavyCounter);
		PlayerPrefs.SetInt(COUNTER_S2A_MEDIUM, s2aMediumCounter);
		PlayerPrefs.SetInt(COUNTER_S2A_HEAVY, s2aHeavyCounter);
		PlayerPrefs.SetInt(COUNTER_EMP_BASIC, empBasicCounter);
		PlayerPrefs.SetInt(COUNTER_EMP_MEDIUM, empMediumCounter);
		PlayerPrefs.SetInt(COUNTER_EMP_HEAVY, empHeavyCounter);
		
		
		//best score holder
		PlayerPrefs.SetInt(BEST_SCORE_L1, bestScoreHolder.level1);
		PlayerPrefs.SetInt(BEST_SCORE_L2, bestScoreHolder.level2);
		PlayerPrefs.SetInt(BEST_SCORE_L3, bestScoreHolder.level3);
		PlayerPrefs.SetInt(BEST_SCORE_L4, bestScoreHolder.level4);
		PlayerPrefs.SetInt(BEST_SCORE_L5, bestScoreHolder.level5);
		PlayerPrefs.SetInt(BEST_SCORE_L6, bestScoreHolder.level6);
		PlayerPrefs.SetInt(BEST_SCORE_L7, bestScoreHolder.level7);
		PlayerPrefs.SetInt(BEST_SCORE_L8, bestScoreHolder.level8);
		PlayerPrefs.SetInt(BEST_SCORE_L9, bestScoreHolder.level9);
		
		//medals earned
		PlayerPrefs.SetInt(MEDALS_EARNED_L1, medalsHolder.level1);
		PlayerPrefs.SetInt(MEDALS_EARNED_L2, medalsHolder.level2);
		PlayerPrefs.SetInt(MEDALS_EARNED_L3, medalsHolder.level3);
		PlayerPrefs.SetInt(MEDALS_EARNED_L4, medalsHolder.level4);
		PlayerPrefs.SetInt(MEDALS_EARNED_L5, medalsHolder.level5);
		PlayerPrefs.SetInt(MEDALS_EARNED_L6, medalsHolder.level6);
		PlayerPrefs.SetInt(MEDALS_EARNED_L7, medalsHolder.level7);
		PlayerPrefs.SetInt(MEDALS_EARNED_L8, medalsHolder.level8);
		PlayerPrefs.SetInt(MEDALS_EARNED_L9, medalsHolder.level9);
		
		//do vector3 array save
		SaveVector3ArrayLocal(Common.GUN_BASIC, gunBasicLocationArray, gunBasicCounter);
		SaveVector3ArrayLocal(Common.GUN_MEDIUM, gunMediumLocationArray, gunMediumCounter);
		SaveVector3ArrayLocal(Common.GUN_HEAVY, gunHeavyLocationArray, gunHeavyCounter);
		SaveVector3ArrayLocal(Common.FLAME_THROWER_MEDIUM, flameThrowerMediumLocationArray, flameThrowerMediumCounter);
		SaveVector3ArrayLocal(Common.FLAME_THROWER_HEAVY, flameThrowerHeavyLocationArray, flameThrowerHeavyCounter);
		SaveVector3ArrayLocal(Common.CANON_BASIC, canonBasicLocationArray, canonBasicCounter);
		SaveVector3ArrayLocal(Common.CANON_MEDIUM, canonMediumLocationArray, canonMediumCounter);
		SaveVector3ArrayLocal(Common.CANON_HEAVY, canonHeavyLocationArray, canonHeavyCounter);
		SaveVector3ArrayLocal(Common.BOMBER_MEDIUM, bomberMediumLocationArray, bomberMediumCounter);
		SaveVector3ArrayLocal(Common.BOMBER_HEAVY, bomberHeavyLocationArray, bomberHeavyCounter);
		SaveVector3ArrayLocal(Common.ML_BASIC, mlBasicLocationArray, mlBasicCounter);
		SaveVector3ArrayLocal(Common.ML_MEDIUM, mlMediumLocationArray, mlMediumCounter);
		SaveVector3ArrayLocal(Common.ML_HEAVY, mlHeavyLocationArray, mlHeavyCounter);
		SaveVector3ArrayLocal(Common.S2A_MEDIUM, s2aMediumLocationArray, s2aMediumCounter);
		SaveVector3ArrayLocal(Common.S2A_HEAVY, s2aHeavyLocationArray, s2aHeavyCounter);
		SaveVector3ArrayLocal(Common.EMP_BASIC, empBasicLocationArray, empBasicCounter);
		SaveVector3ArrayLocal(Common.EMP_MEDIUM, empMediumLocationArray, empMediumCounter);
		SaveVector3ArrayLocal(Common.EMP_HEAVY, empHeavyLocationArray, empHeavyCounter);
	}
	
	/// <summary>
	/// Writes only the first arraySize vectors. When the counter is 0 nothing is written, so a
	/// float array saved earlier under the same key stays in PlayerPrefs. RestoreState does not
	/// read it back, because the stored counter is then 0.
	/// </summary>
	void SaveVector3ArrayLocal(string key, Vector3[] vector3Array, int arraySize) {
		float[] floatArray = ConvertToFloatArray(vector3Array, arraySize);
		
		if(floatArray != null) {
			PlayerPrefsX.SetFloatArray(key, floatArray);
		}
	}
	
	/// <summary>
	/// Packs the first arraySize entries into arraySize*3 floats in x, y, z order. Example: a
	/// counter of 2 gives 6 floats. A counter of 0 returns null, and then nothing is written under
	/// that key.
	/// </summary>
	float [] ConvertToFloatArray(Vector3[] vector3Array, int arraySize) {
		float[] floatArray= null;
		
		if(arraySize > 0) {
			floatArray = new float[arraySize*3];
			
			// j advances three times per vector, so vector i lands at floats 3i, 3i+1 and 3i+2.
			// For example, the second vector (i = 1) fills indices 3, 4 and 5.
			int j=0;
			for(int i=0; i<arraySize; i++) {
				floatArray[j++] = vector3Array[i].x;
				floatArray[j++] = vector3Array[i].y;
				floatArray[j++] = vector3Array[i].z;
			}
		}
		
		return floatArray;
	}
	
	/// <summary>
	/// Every value is read with PlayerPrefs defaults, so on a first run with no saved keys every
	/// int comes back 0 and hasDataToResume comes back false.
	/// </summary>
	public void RestoreState()
	{
		//UNLOCKED LEVEL AND CURRENT LEVEL
		unlockedLevel = PlayerPrefs.GetInt(UNLOCKED_LEVEL);
		currentLevel = PlayerPrefs.GetInt(CURRENT_LEVEL);
		
		difficulty = PlayerPrefs.GetInt(DIFFICULTY);
		
		waveCount = PlayerPrefs.GetInt(WAVE_COUNT);
		life = PlayerPrefs.GetInt(LIFE);
		cash = PlayerPrefs.GetInt(CASH);
		cashNonRedeemable = PlayerPrefs.GetInt(CASH_NONREDEEMABLE);		
		
		int intHasDataOfTowerToResume = PlayerPrefs.GetInt(HASDATATORESUME);
		// Any stored value other than 1, including the default 0, counts as false.
		if(intHasDataOfTowerToResume==1) {
			hasDataToResume = true;
		} else {
			hasDataToResume=false;
		}
		
		
		data1 = PlayerPrefs.GetInt(DATA1);
		data2 = PlayerPrefs.GetInt(DATA2);
		data3 = PlayerPrefs.GetInt(DATA3);
		data4 = PlayerPrefs.GetString(DATA4);

		//best score holder
		bestScoreHolder.level1 = PlayerPrefs.GetInt(BEST_SCORE_L1);
		bestScoreHolder.level2 = PlayerPrefs.GetInt(BEST_SCORE_L2);
		bestScoreHolder.level3 = PlayerPrefs.GetInt(BEST_SCORE_L3);
		bestScoreHolder.level4 = PlayerPrefs.GetInt(BEST_SCORE_L4);
		bestScoreHolder.level5 = PlayerPrefs.GetInt(BEST_SCORE_L5);
		bestScoreHolder.level6 = PlayerPrefs.GetInt(BEST_SCORE_L6);
		bestScoreHolder.level7 = PlayerPrefs.GetInt(BEST_SCORE_L7);
		bestScoreHolder.level8 = PlayerPrefs.GetInt(BEST_SCORE_L8);
		bestScoreHolder.level9 = PlayerPrefs.GetInt(BEST_SCORE_L9);


		// Uses the same nine-level mapping as the best scores above, read through medalsHolder.
		medalsHolder.level1 = PlayerPrefs.GetInt(MEDALS_EARNED_L1);
		medalsHolder.level2 = PlayerPrefs.GetInt(MEDALS_EARNED_L2);
		medalsHolder.level3 = PlayerPrefs.GetInt(MEDALS_EARNED_L3);
		medalsHolder.level4 = PlayerPrefs.GetInt(MEDALS_EARNED_L4);
		medalsHolder.level5 = PlayerPrefs.GetInt(MEDALS_EARNED_L5);
		medalsHolder.level6 = PlayerPrefs.GetInt(MEDALS_EARNED_L6);
		medalsHolder.level7 = PlayerPrefs.GetInt(MEDALS_EARNED_L7);
		medalsHolder.level8 = PlayerPrefs.GetInt(MEDALS_EARNED_L8);
		medalsHolder.level9 = PlayerPrefs.GetInt(MEDALS_EARNED_L9);
		
		
		//Tower counters
		gunBasicCounter = PlayerPrefs.GetInt(COUNTER_GUN_BASIC);
		gunMediumCounter = PlayerPrefs.GetInt(COUNTER_GUN_MEDIUM);
		gunHeavyCounter = PlayerPrefs.GetInt(COUNTER_GUN_HEAVY);
		flameThrowerMediumCounter = PlayerPrefs.GetInt(COUNTER_FLAMETHROWER_MEDIUM);
		flameThrowerHeavyCounter = PlayerPrefs.GetInt(COUNTER_FLAMETHROWER_HEAVY);
		canonBasicCounter = PlayerPrefs.GetInt(COUNTER_CANON_BASIC);
		canonMediumCounter = PlayerPrefs.GetInt(COUNTER_CANON_MEDIUM);
		canonHeavyCounter = PlayerPrefs.GetInt(COUNTER_CANON_HEAVY);
		bomberMediumCounter = PlayerPrefs.GetInt(COUNTER_BOMBER_MEDIUM);
		bomberHeavyCounter = PlayerPrefs.GetInt(COUNTER_BOMBER_HEAVY);
		mlBasicCounter = PlayerPrefs.GetInt(COUNTER_ML_BASIC);
		mlMediumCounter = PlayerPrefs.GetInt(COUNTER_ML_MEDIUM);
		mlHeavyCounter = PlayerPrefs.GetInt(COUNTER_ML_HEAVY);
		s2aMediumCounter = PlayerPrefs.GetInt(COUNTER_S2A_MEDIUM);
		s2aHeavyCounter = PlayerPrefs.GetInt(COUNTER_S2A_HEAVY);
		empBasicCounter = PlayerPrefs.GetInt(COUNTER_EMP_BASIC);
		empMediumCounter = PlayerPrefs.GetInt(COUNTER_EMP_MEDIUM);
		empHeavyCounter = PlayerPrefs.GetInt(COUNTER_EMP_HEAVY);


		// The counters were read just above because each call here loads exactly that many
		// vectors. Running these calls before the counters are set would load with the old counts.
		RestoreVector3Array(Common.GUN_BASIC, ref gunBasicLocationArray, gunBasicCounter);
		RestoreVector3Array(Common.GUN_MEDIUM, ref gunMediumLocationArray, gunMediumCounter);
		RestoreVector3Array(Common.GUN_HEAVY, ref gunHeavyLocationArray, gunHeavyCounter);
		RestoreVector3Array(Common.FLAME_THROWER_MEDIUM, ref flameThrowerMediumLocationArray, flameThrowerMediumCounter);
		RestoreVector3Array(Common.FLAME_THROWER_HEAVY, ref flameThrowerHeavyLocationArray, flameThrowerHeavyCounter);
		RestoreVector3Array(Common.CANON_BASIC, ref canonBasicLocationArray, canonBasicCounter);
		RestoreVector3Array(Common.CANON_MEDIUM, ref canonMediumLocationArray, canonMediumCounter);
		RestoreVector3Array(Common.CANON_HEAVY, ref canonHeavyLocationArray, canonHeavyCounter);
		RestoreVector3Array(Common.BOMBER_MEDIUM, ref bomberMediumLocationArray, bomberMediumCounter);
		RestoreVector3Array(Common.BOMBER_HEAVY, ref bomberHeavyLocationArray, bomberHeavyCounter);
		RestoreVector3Array(Common.ML_BASIC, ref mlBasicLocationArray, mlBasicCounter);
		RestoreVector3Array(Common.ML_MEDIUM, ref mlMediumLocationArray, mlMediumCounter);
		RestoreVector3Array(Common.ML_HEAVY, ref mlHeavyLocationArray, mlHeavyCounter);
		RestoreVector3Array(Common.S2A_MEDIUM, ref s2aMediumLocationArray, s2aMediumCounter);
		RestoreVector3Array(Common.S2A_HEAVY, ref s2aHeavyLocationArray, s2aHeavyCounter);
		RestoreVector3Array(Common.EMP_BASIC, ref empBasicLocationArray, empBasicCounter);
		RestoreVector3Array(Common.EMP_MEDIUM, ref empMediumLocationArray, empMediumCounter);
		RestoreVector3Array(Common.EMP_HEAVY, ref empHeavyLocationArray, empHeavyCounter);
	}
	
	/// <summary>
	/// With a counter of 0, the stored key is not read and the array keeps its current contents.
	/// Otherwise the loaded vectors overwrite the first arraySize slots in place, and later slots
	/// stay as they were.
	/// </summary>
	void RestoreVector3Array(string key, ref Vector3[] arrayToRestore, int arraySize) {
		if(arraySize>0) {
			Vector3[] tempVector = GetVector3Array(key, arraySize);
			CopyArray(tempVector, ref arrayToRestore);
		}
	}
	
	/// <summary>
	/// Reads exactly arraySize vectors from the stored floats, three per vector. The stored
	/// array must hold at least 3*arraySize floats, or the index throws.
	/// </summary>
	Vector3[] GetVector3Array(string key, int arraySize) {
		float[] tempFloats = PlayerPrefsX.GetFloatArray(key);
		Vector3[] tempVectors = new Vector3[arraySize];
		int j=0;
		
		for(int i=0; i<arraySize; i++) {
			// For arraySize 2, this reads floats 0 to 2 into the first vector and floats 3 to 5
			// into the second, which reverses the layout that ConvertToFloatArray writes.
			tempVectors[i] = new Vector3(tempFloats[j], tempFloats[j+1], tempFloats[j+2]);
			j = j+3;
		}
		
		return tempVectors;
	}
	
	/// <summary>
	/// Copies fromArray.Length entries to the start of toArray, which is never resized, so toArray
	/// must be at least as long. A restored counter of at most 230 fits the location arrays.
	/// </summary>
	void CopyArray(Vector3[] fromArray, ref Vector3[] toArray) {
		for(int i=0; i<fromArray.Length; i++) {
			toArray[i] = fromArray[i];
		}
	}
	
	
	//Updates Temporary Towers Location
	/*****************************************************************/
	void AddLocationTemporary(string weapon, Vector3 location) {
		// Every per-type overload is called, and only the one whose weapon name equals weapon
		// changes anything. A name that matches no Common constant leaves all lists untouched.
		AddLocationTemporary(weapon, Common.GUN_BASIC, location, ref gunBasicLocationTemporaryList_ForAdditions, ref gunBasicLocationTemporaryList_ForRemovals);
		AddLocationTemporary(weapon, Common.GUN_MEDIUM, location, ref gunMediumLocationTemporaryList_ForAdditions, ref gunMediumLocationTemporaryList_ForRemovals);
		AddLocationTemporary(weapon, Common.GUN_HEAVY, location, ref gunHeavyLocationTemporaryList_ForAdditions, ref gunHeavyLocationTemporaryList_ForRemovals);
		
		AddLocationTemporary(weapon, Common.FLAME_THROWER_MEDIUM, location, ref ftMediumLocationTemporaryList_ForAdditions, ref ftMediumLocationTemporaryList_ForRemovals);
		AddLocationTemporary(weapon, Common.FLAME_THROWER_HEAVY, location, ref ftHeavyLocationTemporaryList_ForAdditions, ref ftHeavyLocationTemporaryList_ForRemovals);
		
		AddLocationTemporary(weapon, Common.CANON_BASIC, location, ref canonBasicLocationTemporaryList_ForAdditions, ref canonBasicLocationTemporaryList_ForRemovals);
		AddLocationTemporary(weapon, Common.CANON_MEDIUM, location, ref canonMediumLocationTemporaryList_ForAdditions, ref canonMediumLocationTemporaryList_ForRemovals);
		AddLocationTemporary(weapon, Common.CANON_HEAVY, location, ref canonHeavyLocationTemporaryList_ForAdditions, ref canonHeavyLocationTemporaryList_ForRemovals);
		
		AddLocationTemporary(weapon, Common.BOMBER_MEDIUM, location, ref bomberMediumLocationTemporaryList_ForAdditions, ref bomberMediumLocationTemporaryList_ForRemovals);
		AddLocationTemporary(weapon, Common.BOMBER_HEAVY, location, ref bomberHeavyLocationTemporaryList_ForAdditions, ref bomberHeavyLocationTemporaryList_ForRemovals);
		
		AddLocationTemporary(weapon, Common.ML_BASIC, location, ref mlBasicLocationTemporaryList_ForAdditions, ref mlBasicLocationTemporaryList_ForRemovals);
		AddLocationTemporary(weapon, Common.ML_MEDIUM, location, ref mlMediumLocationTemporaryList_ForAdditions, ref mlMediumLocationTemporaryList_ForRemovals);
		AddLocationTemporary(weapon, Common.ML_HEAVY, location, ref mlHeavyLocationTemporaryList_ForAdditions, ref mlHeavyLocationTemporaryList_ForRemovals);
		
		AddLocationTemporary(weapon, Common.S2A_MEDIUM, location, ref s2aMediumLocationTemporaryList_ForAdditions, ref s2aMediumLocationTemporaryList_ForRemovals);
		AddLocationTemporary(weapon, Common.S2A_HEAVY, location, ref s2aHeavyLocationTemporaryList_ForAdditions, ref s2aHeavyLocationTemporaryList_ForRemovals);
		
		AddLocationTemporary(weapon, Common.EMP_BASIC, location, ref empBasicLocationTemporaryList_ForAdditions, ref empBasicLocationTemporaryList_ForRemovals);
		AddLocationTemporary(weapon, Common.EMP_MEDIUM, location, ref empMediumLocationTemporaryList_ForAdditions, ref empMediumLocationTemporaryList_ForRemovals);
		AddLocationTemporary(weapon, Common.EMP_HEAVY, location, ref empHeavyLocationTemporaryList_ForAdditions, ref empHeavyLocationTemporaryList_ForRemovals);
	}
	
	void RemoveLocationTemporary(string weapon, Vector3 location) {
		// The same fan-out as the addition dispatch, routed to each type's removal overload with
		// that type's pair of lists.
		RemoveLocationTemporary(weapon, Common.GUN_BASIC, location, ref gunBasicLocationTemporaryList_ForAdditions, ref gunBasicLocationTemporaryList_ForRemovals);
		RemoveLocationTemporary(weapon, Common.GUN_MEDIUM, location, ref gunMediumLocationTemporaryList_ForAdditions, ref gunMediumLocationTemporaryList_ForRemovals);
		RemoveLocationTemporary(weapon, Common.GUN_HEAVY, location, ref gunHeavyLocationTemporaryList_ForAdditions, ref gunHeavyLocationTemporaryList_ForRemovals);
		
		RemoveLocationTemporary(weapon, Common.FLAME_THROWER_MEDIUM, location, ref ftMediumLocationTemporaryList_ForAdditions, ref ftMediumLocationTemporaryList_ForRemovals);
		RemoveLocationTemporary(weapon, Common.FLAME_THROWER_HEAVY, location, ref ftHeavyLocationTemporaryList_ForAdditions, ref ftHeavyLocationTemporaryList_ForRemovals);
		
		RemoveLocationTemporary(weapon, Common.CANON_BASIC, location, ref canonBasicLocationTemporaryList_ForAdditions, ref canonBasicLocationTemporaryList_ForRemovals);
		RemoveLocationTemporary(weapon, Common.CANON_MEDIUM, location, ref canonMediumLocationTemporaryList_ForAdditions, ref canonMediumLocationTemporaryList_ForRemovals);
		RemoveLocationTemporary(weapon, Common.CANON_HEAVY, location, ref canonHeavyLocationTemporaryList_ForAdditions, ref canonHeavyLocationTemporaryList_ForRemovals);
		
		RemoveLocationTemporary(weapon, Common.BOMBER_MEDIUM, location, ref bomberMediumLocationTemporaryList_ForAdditions, ref bomberMediumLocationTemporaryList_ForRemovals);
		RemoveLocationTemporary(weapon, Common.BOMBER_HEAVY, location, ref bomberHeavyLocationTemporaryList_ForAdditions, ref bomberHeavyLocationTemporaryList_ForRemovals);
		
		RemoveLocationTemporary(weapon, Common.ML_BASIC, location, ref mlBasicLocationTemporaryList_ForAdditions, ref mlBasicLocationTemporaryList_ForRemovals);
		RemoveLocationTemporary(weapon, Common.ML_MEDIUM, location, ref mlMediumLocationTemporaryList_ForAdditions, ref mlMediumLocationTemporaryList_ForRemovals);
		RemoveLocationTemporary(weapon, Common.ML_HEAVY, location, ref mlHeavyLocationTemporaryList_ForAdditions, ref mlHeavyLocationTemporaryList_ForRemovals);
		
		RemoveLocationTemporary(weapon, Common.S2A_MEDIUM, location, ref s2aMediumLocationTemporaryList_ForAdditions, ref s2aMediumLocationTemporaryList_ForRemovals);
		RemoveLocationTemporary(weapon, Common.S2A_HEAVY, location, ref s2aHeavyLocationTemporaryList_ForAdditions, ref s2aHeavyLocationTemporaryList_ForRemovals);
		
		RemoveLocationTemporary(weapon, Common.EMP_BASIC, location, ref empBasicLocationTemporaryList_ForAdditions, ref empBasicLocationTemporaryList_ForRemovals);
		RemoveLocationTemporary(weapon, Common.EMP_MEDIUM, location, ref empMediumLocationTemporaryList_ForAdditions, ref empMediumLocationTemporaryList_ForRemovals);
		RemoveLocationTemporary(weapon, Common.EMP_HEAVY, location, ref empHeavyLocationTemporaryList_ForAdditions, ref empHeavyLocationTemporaryList_ForRemovals);
	}
	
	/// <summary>
	/// The == test on strings compares content in C#, so the two weapon names only need equal text,
	/// not the same string object.
	/// </summary>
	void AddLocationTemporary(string runtimeWeapon, string weaponType, Vector3 location, ref ArrayList temporaryList_ForAdditions, ref ArrayList temporaryList_ForRemovals) {
		if(runtimeWeapon == weaponType) {
			//remove from removal list, if it exists in that list
			if(temporaryList_ForRemovals.Contains(location)) {
				// Contains and Remove compare the boxed Vector3 values with Equals, so the
				// position must match exactly. ArrayList.Remove drops only the first equal entry.
				temporaryList_ForRemovals.Remove(location);
			} else {
				temporaryList_ForAdditions.Add(location);
			}	
		}
	}
	
	void RemoveLocationTemporary(string runtimeWeapon, string weaponType, Vector3 location, ref ArrayList temporaryList_ForAdditions, ref ArrayList temporaryList_ForRemovals) {
		if(runtimeWeapon == weaponType) {
			//remove from additions list, if it exists in that list
			if(temporaryList_ForAdditions.Contains(location)) {
				temporaryList_ForAdditions.Remove(location);
			} else {
				temporaryList_ForRemovals.Add(location);
			}
		}
	}
	/*****************************************************************/



	//Saves Tower Locations Permanently. Occurs during 'Post'.
	/*****************************************************************/
	public void SaveTowerLocationsPermanent() {
		// Applies and clears the pending lists for every type. Afterwards the arrays and counters
		// reflect all queued changes, and the next SaveStateLocal stores them.
		SaveTowerLocationsPermanent(Common.GUN_BASIC, ref gunBasicLocationTemporaryList_ForAdditions, ref gunBasicLocationTemporaryList_ForRemovals);
		SaveTowerLocationsPermanent(Common.GUN_MEDIUM, ref gunMediumLocationTemporaryList_ForAdditions, ref gunMediumLocationTemporaryList_ForRemovals);
		SaveTowerLocationsPermanent(Common.GUN_HEAVY, ref gunHeavyLocationTemporaryList_ForAdditions, ref gunHeavyLocationTemporaryList_ForRemovals);
		
		SaveTowerLocationsPermanent(Common.FLAME_THROWER_MEDIUM, ref ftMediumLocationTemporaryList_ForAdditions, ref ftMediumLocationTemporaryList_ForRemovals);
		SaveTowerLocationsPermanent(Common.FLAME_THROWER_HEAVY, ref ftHeavyLocationTemporaryList_ForAdditions, ref ftHeavyLocationTemporaryList_ForRemovals);
		
		SaveTowerLocationsPermanent(Common.CANON_BASIC, ref canonBasicLocationTemporaryList_ForAdditions, ref canonBasicLocationTemporaryList_ForRemovals);
		SaveTowerLocationsPermanent(Common.CANON_MEDIUM, ref canonMediumLocationTemporaryList_ForAdditions, ref canonMediumLocationTemporaryList_ForRemovals);
		SaveTowerLocationsPermanent(Common.CANON_HEAVY, ref canonHeavyLocationTemporaryList_ForAdditions, ref canonHeavyLocationTemporaryList_ForRemovals);
		
		SaveTowerLocationsPermanent(Common.BOMBER_MEDIUM, ref bomberMediumLocationTemporaryList_ForAdditions, ref bomberMediumLocationTemporaryList_ForRemovals);
		SaveTowerLocationsPermanent(Common.BOMBER_HEAVY, ref bomberHeavyLocationTemporaryList_ForAdditions, ref bomberHeavyLocationTemporaryList_ForRemovals);
		
		SaveTowerLocationsPermanent(Common.ML_BASIC, ref mlBasicLocationTemporaryList_ForAdditions, ref mlBasicLocationTemporaryList_ForRemovals);
		SaveTowerLocationsPermanent(Common.ML_MEDIUM, ref mlMediumLocationTemporaryList_ForAdditions, ref mlMediumLocationTemporaryList_ForRemovals);
		SaveTowerLocationsPermanent(Common.ML_HEAVY, ref mlHeavyLocationTemporaryList_ForAdditions, ref mlHeavyLocationTemporaryList_ForRemovals);
		
		SaveTowerLocationsPermanent(Common.S2A_MEDIUM, ref s2aMediumLocationTemporaryList_ForAdditions, ref s2aMediumLocationTemporaryList_ForRemovals);
		SaveTowerLocationsPermanent(Common.S2A_HEAVY, ref s2aHeavyLocationTemporaryList_ForAdditions, ref s2aHeavyLocationTemporaryList_ForRemovals);
		
		SaveTowerLocationsPermanent(Common.EMP_BASIC, ref empBasicLocationTemporaryList_ForAdditions, ref empBasicLocationTemporaryList_ForRemovals);
		SaveTowerLocationsPermanent(Common.EMP_MEDIUM, ref empMediumLocationTemporaryList_ForAdditions, ref empMediumLocationTemporaryList_ForRemovals);
		SaveTowerLocationsPermanent(Common.EMP_HEAVY, ref empHeavyLocationTemporaryList_ForAdditions, ref empHeavyLocationTemporaryList_ForRemovals);
	}
	
	void SaveTowerLocationsPermanent(string weaponType, ref ArrayList temporaryList_ForAdditions, ref ArrayList temporaryList_ForRemovals) {
		// Pending additions are appended before pending removals are taken out, one type at a
		// time.
		SaveLocationPermanent_Addition(weaponType, ref temporaryList_ForAdditions);
		SaveLocationPermanent_Removal(weaponType, ref temporaryList_ForRemovals);
	}
	
	void SaveLocationPermanent_Addition(string weapon, ref ArrayList temporaryList) {
		if(temporaryList.Count>0) {
			// Each entry is unboxed back to a Vector3. The list is cleared only after the loop,
			// because changing an ArrayList while foreach enumerates it throws.
			foreach(Vector3 position in temporaryList) {
				AddLocation(weapon, position);
			}
			
			temporaryList.Clear();
		}
	}
	
	void SaveLocationPermanent_Removal(string weapon, ref ArrayList temporaryList) {
		if(temporaryList.Count>0) {
			// Each removal shifts the later live entries down one slot, so the remaining entries
			// keep their relative order.
			foreach(Vector3 position in temporaryList) {
				RemoveLocation(weapon, position);
			}
			
			temporaryList.Clear();
		}
	}
	/*****************************************************************/
	
	//Please note that if you need to update Tower Locations, then use these two methods
	public void AddLocation(string weapon, Vector3 location) {
		// Writes at the current counter, then increments it. For example, with gunBasicCounter at
		// 3 the location goes to index 3 and the counter becomes 4. A name matching no branch is
		// ignored. This writes straight into the arrays, bypassing the temporary lists.
		if(weapon==Common.GUN_BASIC) {
		gunBasicLocationArray[gunBasicCounter++] = location;
		}
		else if(weapon==Common.GUN_MEDIUM) {
			gunMediumLocationArray[gunMediumCounter++] = location;
		}
		else if(weapon==Common.GUN_HEAVY) {
			gunHeavyLocationArray[gunHeavyCounter++] = location;
		}
		
		else if(weapon==Common.FLAME_THROWER_MEDIUM) {
			flameThrowerMediumLocationArray[flameThrowerMediumCounter++] = location;
		}
		else if(weapon==Common.FLAME_THROWER_HEAVY) {
			flameThrowerHeavyLocationArray[flameThrowerHeavyCounter++] = location;
		}

		
		
		
		else if(weapon==Common.CANON_BASIC) {
			canonBasicLocationArray[canonBasicCounter++] = location;
		}
		else if(weapon==Common.CANON_MEDIUM) {
			canonMediumLocationArray[canonMediumCounter++] = location;
		}
			else if(weapon==Common.CANON_HEAVY) {
			canonHeavyLocationArray[canonHeavyCounter++] = location;
		}
		
		
		else if(weapon==Common.BOMBER_MEDIUM) {
			bomberMediumLocationArray[bomberMediumCounter++] = location;
		}
		else if(weapon==Common.BOMBER_HEAVY) {
			bomberHeavyLocationArray[bomberHeavyCounter++] = location;
		}
		
		
		
		else if(weapon==Common.ML_BASIC) {
			mlBasicLocationArray[mlBasicCounter++] = location;
		}
		else if(weapon==Common.ML_MEDIUM) {
			mlMediumLocationArray[mlMediumCounter++] = location;
		}
		else if(weapon==Common.ML_HEAVY) {
			mlHeavyLocationArray[mlHeavyCounter++] = location;
		}
		
		
		else if(weapon==Common.S2A_MEDIUM) {
			s2aMediumLocationArray[s2aMediumCounter++] = location;
		}
		else if(weapon==Common.S2A_HEAVY) {
			s2aHeavyLocationArray[s2aHeavyCounter++] = location;
		}
		
		
		else if(weapon==Common.EMP_BASIC) {
			empBasicLocationArray[empBasicCounter++] = location;
		}
		
		else if(weapon==Common.EMP_MEDIUM) {
			empMediumLocationArray[empMediumCounter++] = location;
		}
		else if(weapon==Common.EMP_HEAVY) {
			empHeavyLocationArray[empHeavyCounter++] = location;
		}
	}
	
	void RemoveLocation(Vector3 location, ref Vector3[] locationArray, ref int counter) {
		// IndexOf scans the whole array for the first equal vector, then the loop shifts
		// everything after it one slot to the left. Example: counter 4 holding A, B, C, D;
		// removing B gives index 1, C moves to 1, D moves to 2, and the counter drops to 3,
		// leaving A, C, D live. Slot 3 still holds D but lies past the counter.
		int index = System.Array.IndexOf(locationArray, location);

		//save
		for(int i=index, j=counter-1; i<j; i++) {
			locationArray[i] = locationArray[i+1];
		}
		
		//reduce the counter
		counter = counter-1;
	}
	
	
	/// <summary>
	/// Passes the array and counter for the named type to the shift-and-decrement helper; a name
	/// matching no branch does nothing.
	/// </summary>
	public void RemoveLocation(string weapon, Vector3 location) {
		if(weapon==Common.GUN_BASIC) {
			RemoveLocation(location, ref gunBasicLocationArray, ref gunBasicCounter);
		}
		else if(weapon==Common.GUN_MEDIUM) {
			RemoveLocation(location, ref gunMediumLocationArray, ref gunMediumCounter);
		}
		else if(weapon==Common.GUN_HEAVY) {
			RemoveLocation(location, ref gunHeavyLocationArray, ref gunHeavyCounter);
		}
		
		else if(weapon==Common.FLAME_THROWER_MEDIUM) {
			RemoveLocation(location, ref flameThrowerMediumLocationArray, ref flameThrowerMediumCounter);
		}
		else if(weapon==Common.FLAME_THROWER_HEAVY) {
			RemoveLocation(location, ref flameThrowerHeavyLocationArray, ref flameThrowerHeavyCounter);
		}
		
		
		
		
		else if(weapon==Common.CANON_BASIC) {
			RemoveLocation(location, ref canonBasicLocationArray, ref canonBasicCounter);
		}
		else if(weapon==Common.CANON_MEDIUM) {
			RemoveLocation(location, ref canonMediumLocationArray, ref canonMediumCounter);
		}
		else if(weapon==Common.CANON_HEAVY) {
			RemoveLocation(location, ref canonHeavyLocationArray, ref canonHeavyCounter);
		}
		
		
		else if(weapon==Common.BOMBER_MEDIUM) {
			RemoveLocation(location, ref bomberMediumLocationArray, ref bomberMediumCounter);
		}
		else if(weapon==Common.BOMBER_HEAVY) {
			RemoveLocation(location, ref bomberHeavyLocationArray, ref bomberHeavyCounter);
		}
		
		
		
		else if(weapon==Common.ML_BASIC) {
			RemoveLocation(location, ref mlBasicLocationArray, ref mlBasicCounter);
		}
		else if(weapon==Common.ML_MEDIUM) {
			RemoveLocation(location, ref mlMediumLocationArray, ref mlMediumCounter);
		}
		else if(weapon==Common.ML_HEAVY) {
			RemoveLocation(location, ref mlHeavyLocationArray, ref mlHeavyCounter);
		}
		
		
		else if(weapon==Common.S2A_MEDIUM) {
			RemoveLocation(location, ref s2aMediumLocationArray, ref s2aMediumCounter);
		}
		else if(weapon==Common.S2A_HEAVY) {
			RemoveLocation(location, ref s2aHeavyLocationArray, ref s2aHeavyCounter);
		}
		
		
		else if(weapon==Common.EMP_BASIC) {
			RemoveLocation(location, ref empBasicLocationArray, ref empBasicCounter);
		}
		
		else if(weapon==Common.EMP_MEDIUM) {
			RemoveLocation(location, ref empMediumLocationArray, ref empMediumCounter);
		}
		else if(weapon==Common.EMP_HEAVY) {
			RemoveLocation(location, ref empHeavyLocationArray, ref empHeavyCounter);
		}
	}
	
	//update best score
	void UpdateBestScore(int score, int level) {
		// Overwrites the stored value for the level without comparing it to the previous one;
		// levels outside 1 to 9 are ignored.
		if(level==1) {
			bestScoreHolder.level1 = score;
		} else if(level==2) {
			bestScoreHolder.level2 = score;
		} else if(level==3) {
			bestScoreHolder.level3 = score;
		} else if(level==4) {
			bestScoreHolder.level4 = score;
		} else if(level==5) {
			bestScoreHolder.level5 = score;
		} else if(level==6) {
			bestScoreHolder.level6 = score;
		} else if(level==7) {
			bestScoreHolder.level7 = score;
		} else if(level==8) {
			bestScoreHolder.level8 = score;
		} else if(level==9) {
			bestScoreHolder.level9 = score;
		}
	}
	
	void UpdateMedalsEarned(int medals, int level) {
		// Uses the same level mapping as UpdateBestScore and assigns the medal count as given,
		// with levels outside 1 to 9 ignored.
		if(level==1) {
			medalsHolder.level1 = medals;
		} else if(level==2) {
			medalsHolder.level2 = medals;
		} else if(level==3) {
			medalsHolder.level3 = medals;
		} else if(level==4) {
			medalsHolder.level4 = medals;
		} else if(level==5) {
			medalsHolder.level5 = medals;
		} else if(level==6) {
			medalsHolder.level6 = medals;
		} else if(level==7) {
			medalsHolder.level7 = medals;
		} else if(level==8) {
			medalsHolder.level8 = medals;
		} else if(level==9) {
			medalsHolder.level9 = medals;
		}
	}
	
	//reset to restart the game, at the current level
	public void Reset()
	{
		// Zeroing the counters empties every location array for saving and for AddLocation,
		// without clearing the arrays. Level, cash, life, wave and hasDataToResume stay as they
		// are, and nothing is written to PlayerPrefs here.
		ResetCounters();
		ScoreBoard.Reset();
		
		// The pending lists are cleared too, so tower changes queued before the reset cannot reach
		// the arrays at the next SaveTowerLocationsPermanent.
		ResetTemporaryLists();
	}
	
	public void ResetTemporaryLists() {
		//Dispose all temporary lists
		gunBasicLocationTemporaryList_ForAdditions.Clear();
		gunBasicLocationTemporaryList_ForRemovals.Clear();
		gunMediumLocationTemporaryList_ForAdditions.Clear();
		gunMediumLocationTemporaryList_ForRemovals.Clear();
		gunHeavyLocationTemporaryList_ForAdditions.Clear();
		gunHeavyLocationTemporaryList_ForRemovals.Clear();
		ftMediumLocationTemporaryList_ForAdditions.Clear();
		ftMediumLocationTemporaryList_ForRemovals.Clear();
		ftHeavyLocationTemporaryList_ForAdditions.Clear();
		ftHeavyLocationTemporaryList_ForRemovals.Clear();
		canonBasicLocationTemporaryList_ForAdditions.Clear();
		canonBasicLocationTemporaryList_ForRemovals.Clear();
		canonMediumLocationTemporaryList_ForAdditions.Clear();
		canonMediumLocationTemporaryList_ForRemovals.Clear();
		canonHeavyLocationTemporaryList_ForAdditions.Clear();
		canonHeavyLocationTemporaryList_ForRemovals.Clear();
		bomberMediumLocationTemporaryList_ForAdditions.Clear();
		bomberMediumLocationTemporaryList_ForRemovals.Clear();
		bomberHeavyLocationTemporaryList_ForAdditions.Clear();
		bomberHeavyLocationTemporaryList_ForRemovals.Clear();
		mlBasicLocationTemporaryList_ForAdditions.Clear();
		mlBasicLocationTemporaryList_ForRemovals.Clear();
		mlMediumLocationTemporaryList_ForAdditions.Clear();
		mlMediumLocationTemporaryList_ForRemovals.Clear();
		mlHeavyLocationTemporaryList_ForAdditions.Clear();
		mlHeavyLocationTemporaryList_ForRemovals.Clear();
		s2aMediumLocationTemporaryList_ForAdditions.Clear();
		s2aMediumLocationTemporaryList_ForRemovals.Clear();
		s2aHeavyLocationTemporaryList_ForAdditions.Clear();
		s2aHeavyLocationTemporaryList_ForRemovals.Clear();
		empBasicLocationTemporaryList_ForAdditions.Clear();
		empBasicLocationTemporaryList_ForRemovals.Clear();
		empMediumLocationTemporaryList_ForAdditions.Clear();
		empMediumLocationTemporaryList_ForRemovals.Clear();
		empHeavyLocationTemporaryList_ForAdditions.Clear();
		empHeavyLocationTemporaryList_ForRemovals.Clear();
	}
	
	/// <summary>
	/// The counters are the only length information the arrays carry, so zeroing these 18 counters
	/// is enough to make every tower type empty.
	/// </summary>
	void ResetCounters() {
		gunBasicCounter  = 0;
		gunMediumCounter  = 0;
		gunHeavyCounter  = 0;
		flameThrowerMediumCounter = 0;
		flameThrowerHeavyCounter = 0;
		canonBasicCounter = 0;
		canonMediumCounter =0;
		canonHeavyCounter = 0;
		bomberMediumCounter =0;
		bomberHeavyCounter = 0;
		mlBasicCounter=0;
		mlMediumCounter=0;
		mlHeavyCounter = 0;
		s2aMediumCounter=0;
		s2aHeavyCounter = 0;
		empBasicCounter = 0;
		empMediumCounter=0;
		empHeavyCounter=0;
	}
	
	/// <summary>
	/// Handles one event per call, chosen by its type. Tower events only queue changes in the
	/// temporary lists, so the arrays and counters written at the end do not yet include them.
	/// </summary>
	public void EventOccurred(Event eventOccurred)
	{
		if(eventOccurred.type == Event.TOWER_ADDED) {
			AddLocationTemporary(Tower.GetName(eventOccurred.towerType), eventOccurred.position);
			hasDataToResume=true;
		} else if(eventOccurred.type == Event.TOWER_UPGRADED) {
			// An upgrade is handled as removing the old type at the position and placing the new
			// type there, and each step cancels against pending entries as usual. For example,
			// placing a basic tower at P and upgrading it before saving leaves only P queued for
			// the upgraded type.
			RemoveLocationTemporary(Tower.GetName(eventOccurred.towerType), eventOccurred.position);
			AddLocationTemporary(Tower.GetName(eventOccurred.towerUpgradeType), eventOccurred.position);
			hasDataToResume=true;
		} else if(eventOccurred.type == Event.TOWER_REMOVED) {
			RemoveLocationTemporary(Tower.GetName(eventOccurred.towerType), eventOccurred.position);
			hasDataToResume=true;
		}
		else if(eventOccurred.type==Event.LEVEL_CHANGED) {
			// Level, difficulty and unlock changes do not set hasDataToResume, and neither do the
			// non-redeemable cash, best score and medal events.
			currentLevel = eventOccurred.level;
		}
		else if(eventOccurred.type==Event.DIFFICULTY) {
			difficulty = eventOccurred.difficulty;
		}
		else if(eventOccurred.type==Event.LEVEL_UNLOCKED) {
			unlockedLevel = eventOccurred.level;
		}
		else if(eventOccurred.type == Event.WAVE_CHANGED) {
			waveCount = eventOccurred.wave;
			hasDataToResume = true;
		}
		else if(eventOccurred.type == Event.LIFE_LOST) {
			life = eventOccurred.life;
			hasDataToResume = true;
		}
		else if(eventOccurred.type == Event.CASH_RECEIVED) {
			cash = eventOccurred.cash;
			hasDataToResume = true;
		}
		else if(eventOccurred.type == Event.CASH_NONREDEEMABLE_RECEIVED) {
			cashNonRedeemable = eventOccurred.cash;
		}
		else if(eventOccurred.type == Event.BEST_SCORE_UPDATED) {
			UpdateBestScore(eventOccurred.data, eventOccurred.level);
		}
		else if(eventOccurred.type == Event.MEDALS_EARNED) {
			UpdateMedalsEarned(eventOccurred.data, eventOccurred.level);
		}
		else if(eventOccurred.type == Event.SCENE_CONTROLLER_LOADED) {
			// Registration with the scene controller's notifier happens only in response to this
			// event.
			RegisterSceneControllerNotifier();
		}

		// Runs after every event, including types that match no branch, and only sets PlayerPrefs
		// values; the flush to storage happens in SaveState.
		SaveStateLocal();	
	}
	
}
