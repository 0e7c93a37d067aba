/*
 * Holds game progress (selected and unlocked level, difficulty, best scores and medals) in one
 * object kept across scene loads, filled from GameState on the first Awake. Level unlocks and
 * scene-controller loading are broadcast to listeners through its own event notifier.
 */
using UnityEngine;

public class Game : MonoBehaviour
{

	public string selectedLevelName = "Nothing";
	public int selectedLevel = 1;
	public int unlockedLevel = 1;
	public string levelStatus = "Start";
	public int difficultyLevel = Common.DIFFICULTY_EASY;

	public BestScoreHolder bestScoreHolder = new BestScoreHolder();

	public MedalsHolder medalsHolder = new MedalsHolder ();

	private EventNotifier gameNotifier = new EventNotifier ();

	public string previousScene = "NONE";

	private static bool isFirst = false;
	void Awake ()
	{
		// The static flag never resets, so only the first instance survives; copies created by
		// later scene loads destroy themselves.
		if (!isFirst) {
			isFirst = true;
			DontDestroyOnLoad (gameObject);
			GameState.GetInstance ().RestoreState ();
			LevelHandling ();
			LoadPoints ();
		} else {
			Destroy (gameObject);
		}
	}

	private void LevelHandling ()
	{
		unlockedLevel = GameState.GetInstance ().unlockedLevel;
		// Force to 3 for testing
		if(unlockedLevel < 1) {
			unlockedLevel = 3;
		}
	}

	private void LoadPoints ()
	{
		bestScoreHolder = GameState.GetInstance ().bestScoreHolder;
		medalsHolder = GameState.GetInstance ().medalsHolder;
	}

	// Use this for initialization
	void Start ()
	{
		Music.Play ();
	}

	// Update is called once per frame
	void Update ()
	{
		
	}

	public void UnLockNextLevel ()
	{
		// Unlocks only when the highest unlocked level was played. Selected 3 with unlocked 3
		// gives 4 and an event carrying level 4; replaying level 2 changes nothing.
		if (selectedLevel == unlockedLevel) {
			unlockedLevel++;
			NotifyLevelUnLockedEvent (Event.LEVEL_UNLOCKED);
		}
	}

	public EventNotifier GetEventNotifier() {
		return gameNotifier;
	}

	private void NotifyLevelUnLockedEvent (int eventType)
	{
		Event eventOccurred = new Event ();
		eventOccurred.type = eventType;
		eventOccurred.level = unlockedLevel;
		GetEventNotifier().notify (eventOccurred);
	}

	public void NotifySceneControllerIsLoaded() {
		Event eventOccurred = new Event ();
		eventOccurred.type = Event.SCENE_CONTROLLER_LOADED;
		GetEventNotifier().notify (eventOccurred);
	}
}
