/*
 * Runs the results screen. It counts up the win points, the life bonus and the total one after
 * another while a counter sound plays, then animates the medals and shows the best-score label.
 * Start places the medals, and Initialize finds the text objects and adds this play's star rating
 * to the stored medal total. Every frame Update starts a new UpdateScore coroutine, which waits
 * briefly and then advances whichever stage flag is set. The stages share valueToDisplay and
 * tempValue, and each stage resets both before it sets the next stage's flag.
 */
using UnityEngine;
using System.Collections;
using Object = System.Object;

public class ScoreDisplay : MonoBehaviour {
	
	public GameObject medal1;
	public GameObject medal2;
	public GameObject medal3;
	public GameObject bestScoreLabel;
		
	// Audio clips
	public AudioClip cashCounterSound;
	public AudioClip bestScoreSound;
	
	private Game game;
	private GUIText missionStatusGT;
	
	private GUIText winPointsGT;
	private GUIText cashBonusGT;
	private GUIText lifeBonusGT;
	private GUIText totalPointsGT;
	private GUIText starRatingGT;
	
	private GameObject winPointsLabel;
	private GameObject cashBonusLabel;
	private GameObject lifeBonusLabel;
	private GameObject totalPointsLabel;
	
	// Displaying counter used to count the points displayed after the game over.
	private int valueToDisplay = -1;
	
	/// <summary>
	/// The step added per update; 0 means the current stage has not yet set its step.
	/// </summary>
	private int tempValue;
	
	// Points achieved.
	private int winPoints;
	private int cashBonus;
	private int lifeBonus;
	private int totalPoints;
	/// <summary>
	/// Replaced in Initialize by the rating worked out from the remaining lives.
	/// </summary>
	private int rating = 1;
	
	// flags
	private bool isWinPointsProcessing = false;
	private bool isCashBonusProcessing = false;
	private bool isLifeBonusProcessing = false;
	private bool isTotalPointsProcessing = false;
	private bool isMedalsProcessing = false;
	
	// Sound flags
	private bool HasAudioStarted = false;
	private bool IsTimeToStopCounterAudio = false;
	
	// Medal Animation Flags
	private bool isTimeToDisplayMedals = false;
	private bool hasAllMedalsAnimated = false;
	private bool medalOnePlayed = false;
	private bool medalTwoPlayed = false;
	
	// Best Score displaying flag
	private bool hasBestScoreUpdated = false;

	// dividing factor used in the display digiting counter
	private int divisionFactor = 50;
	
	/**
	 * Initialize the values
	 */
	private void Initialize() {
		game = GameObject.Find("Game").GetComponent<Game>();
		Debug.Log ("Loading Level :" + game.selectedLevel +", Status:" + game.levelStatus );
		
		missionStatusGT= GameObject.Find("MissionStatus").GetComponent<GUIText>();

		// The total lives passed here are MAX_ALLOWED_ENEMIES_TO_ESCAPE, so the rating compares
		// the lives left against that limit.
		rating = PointSystem.GetStarRating(ScoreBoard.GetLife(), ScoreBoard.MAX_ALLOWED_ENEMIES_TO_ESCAPE, game.levelStatus);
		UpdateMedalRating(rating, game.selectedLevel);
		
		winPointsLabel = GameObject.Find("WinPoints/Key");
		cashBonusLabel = GameObject.Find("CashBonus/Key");
		lifeBonusLabel = GameObject.Find("LifeBonus/Key");
		totalPointsLabel = GameObject.Find("TotalPoints/Key");
		
		winPointsGT = GameObject.Find("WinPoints/Value").GetComponent<GUIText>();
		lifeBonusGT = GameObject.Find("LifeBonus/Value").GetComponent<GUIText>();
		totalPointsGT = GameObject.Find("TotalPoints/Value").GetComponent<GUIText>();
		
		// Initialize the flags
		isWinPointsProcessing = true;
	}
	
	void Start() {
		
		// Set medal positions
		SetMedalPositions();
		
		Initialize();	
	}
	
	void Update()
	{
		// Each frame's coroutine does one stage step after its wait, so the counts move on roughly
		// once per frame.
		StartCoroutine(UpdateScore());
	}

	
	IEnumerator UpdateScore() {
		
		missionStatusGT.text = GetMissionStatus(game.levelStatus);		

		yield return new WaitForSeconds(.001f);
		
		// The counter sound starts once; it stops looping only when the total finishes counting.
		if(!HasAudioStarted) {
			audio.clip = cashCounterSound;
			audio.Play();
			HasAudioStarted = true;
		}
		
		if(isWinPointsProcessing) {
			DisplayWinPoints();
		}
		
		if(isLifeBonusProcessing) {
			DisplayLifeBonus();
		}		
		
		if(isTotalPointsProcessing) {
			DisplayTotalPoints();
		}
		
		if(IsTimeToStopCounterAudio) {
			audio.loop = false;
		}
		
		if(isTimeToDisplayMedals) {
			AnimateMedals(3);
		}
		
		// The flag is cleared here, so the label and sound fire only once, and only after the
		// medals are done.
		if(hasAllMedalsAnimated && hasBestScoreUpdated) {
			hasBestScoreUpdated = false;
			bestScoreLabel.renderer.enabled = true;
			audio.PlayOneShot(bestScoreSound);			
		}
	}

	private void DisplayWinPoints() {
		winPointsLabel.GetComponent<GUIText>().enabled = true;
		winPointsGT.enabled = true;
		
		if(valueToDisplay == -1) {
			winPoints = PointSystem.GetVictoryPoints(game.selectedLevel, game.difficultyLevel, game.levelStatus);
			valueToDisplay = 0;

		} else if(winPoints > 100 && valueToDisplay < winPoints) {
			if(tempValue == 0) {
				tempValue = winPoints/divisionFactor;
			}
			valueToDisplay = valueToDisplay + tempValue;
			winPointsGT.text = valueToDisplay.ToString();

		} else {
			// Shows the exact value, resets the shared counters and passes on to the life bonus.
			valueToDisplay =  winPoints;
			winPointsGT.text = valueToDisplay.ToString();
			
			isWinPointsProcessing = false;
			isLifeBonusProcessing = true;
			
			valueToDisplay = -1;
			tempValue = 0;

		}
	}	
	
	private void DisplayCashBonus() {
		cashBonusLabel.GetComponent<GUIText>().enabled = true;
		cashBonusGT.enabled = true;
		
		if(valueToDisplay == -1) {
			cashBonus = PointSystem.GetCashBonus(ScoreBoard.GetBankBalance(), game.difficultyLevel, game.levelStatus);
			valueToDisplay = 0;

		} else if(winPoints > 100 && valueToDisplay < cashBonus) {
			if(tempValue == 0) {
				tempValue = cashBonus/divisionFactor;
			}
			valueToDisplay = valueToDisplay + tempValue;
			cashBonusGT.text = valueToDisplay.ToString();
		
		} else {
			valueToDisplay =  cashBonus;
			cashBonusGT.text = valueToDisplay.ToString();
			
			isCashBonusProcessing = false;
			isLifeBonusProcessing = true;
			
			valueToDisplay = -1;
			tempValue = 0;
		}
	}	
	
	private void DisplayLifeBonus() {
		lifeBonusLabel.GetComponent<GUIText>().enabled = true;
		lifeBonusGT.enabled = true;
		
		if(valueToDisplay == -1) {
			// The bonus is based on winPoints, so DisplayWinPoints must have finished first.
			lifeBonus = PointSystem.GetLifeBonus(ScoreBoard.GetLife(), game.difficultyLevel, game.levelStatus, winPoints);
			valueToDisplay = 0;

		} else if(winPoints > 100 && valueToDisplay < lifeBonus) {
			if(tempValue == 0) {
				// At least 1, so a bonus under divisionFactor still counts up.
				tempValue = Mathf.Max(1, lifeBonus/divisionFactor);
			}
			valueToDisplay = valueToDisplay + tempValue;
			lifeBonusGT.text = valueToDisplay.ToString();
		
		} else {
			valueToDisplay =  lifeBonus;
			lifeBonusGT.text = valueToDisplay.ToString();
			
			isLifeBonusProcessing = false;
			isTotalPointsProcessing = true;
			
			valueToDisplay = -1;
			tempValue = 0;
		}
	}
	
	private void DisplayTotalPoints() {
		totalPointsLabel.GetComponent<GUIText>().enabled = true;
		totalPointsGT.enabled = true;
		
		if(valueToDisplay == -1) {
			// This call also stores the total in ScoreBoard. The best score is updated right away,
			// before the count-up starts.
			totalPoints = PointSystem.GetTotalPoints(winPoints, cashBonus, lifeBonus, game.levelStatus);
			
			// Update the best score
			UpdateBestScore(totalPoints, game.selectedLevel);
			
			valueToDisplay = 0;
			
		} else if(winPoints > 100 && valueToDisplay < totalPoints) {
			if(tempValue == 0) {
				tempValue = totalPoints/divisionFactor;
			}
			valueToDisplay = valueToDisplay + tempValue;
			totalPointsGT.text = valueToDisplay.ToString();
			
		} else {
			valueToDisplay =  totalPoints;
			totalPointsGT.text = valueToDisplay.ToString();
			
			isTotalPointsProcessing = false;
			isMedalsProcessing = true;
			
			// Ending the total stage stops the counter sound's loop and starts the medal chain.
			IsTimeToStopCounterAudio = true;
			isTimeToDisplayMedals = true;
			
			valueToDisplay = -1;
			tempValue = 0;
		}
	}
	
	/// <summary>
	/// Returns an empty string when the status is neither success nor failure.
	/// </summary>
	private string GetMissionStatus(string levelStatus) {
		string missionStatus = string.Empty;
		
		if(game.levelStatus == Common.STATUS_SUCCESS) {
			missionStatus = Common.MISSION_SUCCESS;			
		} else if(game.levelStatus == Common.STATUS_FAILURE) {
			missionStatus = Common.MISSION_FAILURE;			
		}

		return missionStatus;
	}
	
	/// <summary>
	/// Each medal starts only after the one before it has completed and the rating allows it. The
	/// flag is set when the last medal that was started completes. Called with 3, it starts all
	/// three in turn; a medal above the real star rating completes at once inside MedalAnimation.
	/// </summary>
	private void AnimateMedals(int rating) {
		if(!hasAllMedalsAnimated) {

			MedalAnimation animation1 = medal1.GetComponent<MedalAnimation>();
			animation1.isAnimate = true;

	
	
			if(rating >= 2 && animation1.isAnimationCompleted) {
			
				MedalAnimation animation2 = medal2.GetComponent<MedalAnimation>();
				animation2.isAnimate = true;
				
				if(rating >= 3 && animation2.isAnimationCompleted) {
					
					MedalAnimation animation3 = medal3.GetComponent<MedalAnimation>();
					animation3.isAnimate = true;
				
					if(animation3.isAnimationCompleted) {
						hasAllMedalsAnimated = true;
					}					
				} else if(animation2.isAnimationCompleted) {
					hasAllMedalsAnimated = true;
				}
			} else if(animation1.isAnimationCompleted) {
				hasAllMedalsAnimated = true;
			}
		}

	}
	
	/// <summary>
	/// The three medals share the same start and end heights and depths and differ only in x, so
	/// they drop in a row.
	/// </summary>
	private void SetMedalPositions() {
		
		MedalAnimation animation1 = medal1.GetComponent<MedalAnimation>();
		animation1.startPosition = new Vector3(3.009133f, 1.740775f, -8.723115f);
		animation1.endPosition = new Vector3(3.009133f, -0.7349941f, -5.77261f);
		
		MedalAnimation animation2 = medal2.GetComponent<MedalAnimation>();
		animation2.startPosition = new Vector3(5.16048f, 1.740775f, -8.723115f);
		animation2.endPosition = new Vector3(5.16048f, -0.7349941f, -5.77261f);
		
		MedalAnimation animation3 = medal3.GetComponent<MedalAnimation>();
		animation3.startPosition = new Vector3(7.201495f, 1.740775f, -8.723115f);
		animation3.endPosition = new Vector3(7.201495f, -0.7349941f, -5.77261f);
	}
	
	private void UpdateBestScore(int totalPoints, int level) {
		
		int bestScore = game.bestScoreHolder.GetBestScore(level);
				
		// The stored score is replaced only by a strictly higher total; a tie keeps it and sends
		// no event.
		if(bestScore < totalPoints) {
			game.bestScoreHolder.UpdateBestScore(totalPoints, level);
			
			NotifyEvent(Event.BEST_SCORE_UPDATED, totalPoints, level);
			
			hasBestScoreUpdated = true;
		}
	}
	
	private void UpdateMedalRating(int currentMedalRating, int level) {
		// Medals add up across plays. Example: 4 stored plus 2 earned now gives 6, which is both
		// stored and sent. A rating of 0 changes nothing.
		if(currentMedalRating > 0) {
			int ratingSoFar = game.medalsHolder.GetMedalRating(level);
			game.medalsHolder.UpdateMedalRating(currentMedalRating+ratingSoFar, level);
			
			NotifyEvent(Event.MEDALS_EARNED, currentMedalRating+ratingSoFar, level);
		}
	}
	
	private void NotifyEvent(int eventType, int data, int level) {
		Event eventSend = new Event();
		eventSend.type = eventType;

		// Only these two event types carry a level and data; any other type is sent with just its
		// type set.
		if(eventType == Event.BEST_SCORE_UPDATED) {
			eventSend.level = level;
			eventSend.data = data;			
		} else if(eventType == Event.MEDALS_EARNED) {
			eventSend.level = level;
			eventSend.data = data;
		}
		
		game.GetEventNotifier().notify(eventSend);
	}
}
