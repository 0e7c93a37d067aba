/*
 * Holds the static scoring rules for the end-of-level screen. Each rule depends on the level
 * status string, and most of them give 0 for a status that is neither success nor failure.
 * GetTotalPoints also stores its result in ScoreBoard, so that other code can read it.
 */
using UnityEngine;

public class PointSystem
{
	private static int POINTS_SLAB_1 = 10000;
	private static int POINTS_SLAB_2 = 20000;
	private static int POINTS_SLAB_3 = 30000;
	private static int POINTS_SLAB_4 = 40000;
	private static int POINTS_SLAB_5 = 50000;
	
	private static int CASH_BONUS_FACTOR = 3;
	private static int LIFE_BONUS_FACTOR = 20000;
	
	
	/// <summary>
	/// Easy gives 0, medium 0.5 and hard 1; any other difficulty value gives 0, the same as easy.
	/// </summary>
	private static float GetDifficultyFactor(int difficulty) {
		float difficultyFactor = 0.0f;
		
		if(difficulty == Common.DIFFICULTY_EASY) {
			difficultyFactor = 0.0f;
		} else if(	difficulty == Common.DIFFICULTY_MEDIUM) {
			difficultyFactor = 0.5f;
		} else if(	difficulty == Common.DIFFICULTY_HARD) {
			difficultyFactor = 1.0f;
		}
		
		return difficultyFactor;
	}
	
	/**
	 *  Gets victory points calculated from player's non-redeemable bank balance.
	 *  
	 *  The same points are given whether the level is won or lost.
	 */
	public static int GetVictoryPoints(int level, int difficulty, string levelStatus) {
		
		int victoryPoints = 0;
		
		if(levelStatus == Common.STATUS_SUCCESS) {
			// Example: a non-redeemable balance of 10000 gives 500 points, on a win or a loss
			// alike.
			victoryPoints = ScoreBoard.GetBankBalanceNonRedeemable()/20;
		} else if(levelStatus == Common.STATUS_FAILURE) {
			victoryPoints = ScoreBoard.GetBankBalanceNonRedeemable()/20;
		}
		
		return victoryPoints;		
	}
	
	public static int GetCashBonus(int cash, int difficulty, string levelStatus) {
		int cashBonus = 0;
		
		if(levelStatus == Common.STATUS_SUCCESS) {
			cashBonus = CASH_BONUS_FACTOR * cash;
			// Example: cash 1000 on medium gives 3 × 1000 = 3000, plus 3000 × 0.5, for 4500; hard
			// doubles the base.
			cashBonus = (int)(cashBonus  + cashBonus * GetDifficultyFactor(difficulty));
		}		
		return cashBonus;
	}
	
	public static int GetLifeBonus(int life, int difficulty, string levelStatus, int winPoints) {
		int lifeBonus = 0;
		
		// Each remaining life is worth a tenth of the win points. Example: 5000 win points and 3
		// lives give 500 × 3 = 1500, paid only on success.
		int lifeFactor =(int) (winPoints * 0.1f);
		
		if(levelStatus == Common.STATUS_SUCCESS) {
			lifeBonus =  lifeFactor * life;
		}		
		return lifeBonus;
	}
	
	
	public static int GetTotalPoints(int winPoints, int cashBonus, int lifeBonus, string levelStatus) {
		
		int totalPoints = 0;
		
		// A success adds up all three parts; a failure counts the win points alone.
		if(levelStatus == Common.STATUS_SUCCESS) {
			totalPoints = winPoints + cashBonus + lifeBonus;
			
			// Setting the total score to the scoreboard. 
			// So that it will be used by others. For example: to update the best score.
			ScoreBoard.SetTotalPoints(totalPoints);
		} else if(levelStatus == Common.STATUS_FAILURE) {
			totalPoints = winPoints;
			ScoreBoard.SetTotalPoints(totalPoints);
		}
		
		return totalPoints;
	}
	
	
	public static int GetStarRating(int remainingLives, int totalLives, string levelStatus) {
		if(levelStatus == Common.STATUS_SUCCESS) {
			// Example with 10 total lives: 8 or more give 3 stars, 5 to 7 give 2, and 1 to 4 give
			// 1. A failure gives 0.
			if(remainingLives >= 0.8f * totalLives) {
				return 3;
			} else if( remainingLives >= 0.5f * totalLives) {
				return 2;
			} else if(remainingLives >= 1) {
				return 1;
			}
		}
		
		return 0;
	}
	
}
