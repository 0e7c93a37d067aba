/*
 * Once at start, writes the stored best score and medal rating for the Game object's selected
 * level into the BestScoreValue and MedalsValue texts.
 */
using UnityEngine;

public class BestScoreDisplay : MonoBehaviour
{
	void Start() {
		GameObject g= GameObject.Find("Game");
		Game game = g.GetComponent<Game>();
		
		int bestScore = game.bestScoreHolder.GetBestScore(game.selectedLevel);
		int rating = game.medalsHolder.GetMedalRating(game.selectedLevel);
		
		GameObject bestScoreValue = GameObject.Find("BestScoreValue");
		bestScoreValue.guiText.text = bestScore.ToString();
		
		GameObject medalsValue = GameObject.Find("MedalsValue");
		medalsValue.guiText.text = rating.ToString();
		
	}
	
	void Update() {
		
	}	
}
