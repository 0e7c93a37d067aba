/*
 * Slides a medal from startPosition to endPosition once isAnimate is set, but only if the current
 * star rating reaches this medal's number. The rating is worked out again every frame from
 * ScoreBoard's lives. A medal above the rating is marked complete at once, so that ScoreDisplay's
 * chain of medals can go on.
 */
using UnityEngine;

public class MedalAnimation : MonoBehaviour
{
	public Vector3 startPosition;
	public Vector3 endPosition;	
	public int medal;

	private Game game;
	public bool isAnimate = false ;
	public bool isAnimationCompleted = false;
	private bool isOnce = false;

	/// <summary>
	/// Lerp fraction: it rises by 0.1 per frame until it passes 0.9, then by 0.01 per frame, which
	/// gives a slow settle. The sound starts at that switch, only once.
	/// </summary>
	private float t = 0.01f;
	private float incFactor = 0.1f;
	
	void Start()
	{
		game = GameObject.Find("Game").GetComponent<Game>();
		Debug.Log ("Loading Level :" + game.selectedLevel +", Status:" + game.levelStatus );

	}
	
	void Update() {
		int rating = PointSystem.GetStarRating(ScoreBoard.GetLife(), ScoreBoard.MAX_ALLOWED_ENEMIES_TO_ESCAPE, game.levelStatus);

		if(medal <= rating) {
			Animate();			
		} else {
			// the rating is not enough to earn this medal
			// Hence, animation is considered to completed
			isAnimationCompleted = true;
		}
	} 
	
	void Animate() {
		if(isAnimate) {
			Vector3 pos = Vector3.Lerp(startPosition, endPosition, t);
			gameObject.transform.position = pos;
			
			t = t + incFactor;
			if(t > 0.9f) {
				incFactor = 0.01f;
				
				PlayAudioOnce();
			} 
			if(t > 1) {
				isAnimate = false;
				gameObject.transform.position = endPosition;
				isAnimationCompleted = true;
            } 
        }
    }
	
	void PlayAudioOnce() {
		if(!isOnce) {
			this.audio.Play();
			isOnce = true;
		}
	}
}
