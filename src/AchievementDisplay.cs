/*
 * Shows a list of achievement rows that can be scrolled by touch, using Unity's immediate-mode
 * GUI. Update turns a one-finger drag into a vertical scroll offset. After a fast release it keeps
 * the list moving, at a speed that fades to zero over half a second. OnGUI then draws every row of
 * the static table inside a scroll view at that offset. Start fills AchievementSystem's list when
 * the component starts.
 */
using UnityEngine;

public class AchievementDisplay : MonoBehaviour
{
	/// <summary>
	/// Seconds over which the release speed fades to zero; Update divides the time since release by
	/// this value to get the fade factor.
	/// </summary>
	private const float inertiaDuration = 0.5f;
	
	public GUISkin guiSkin;
	public GUIStyle titleStyle;
	public GUIStyle descStyle;
	public GUIStyle iconStyle;
	public Texture enabledIcon;
	public GUITexture disabledIcon;
	
	/// <summary>
	/// Vertical speed in pixels per second left by a fast release; 0 means no inertial scrolling is
	/// under way.
	/// </summary>
	private float scrollVelocity;
	private float timeTouchPhaseEnded;
	private Vector2 scrollPosition = Vector2.zero;
	/// <summary>
	/// -1 means no row is selected, and every branch in Update that writes it sets it back to -1.
	/// </summary>
	private int selected = -1;
	private string innerText = "test string";
	
	private const string WINNER_DESC = "Finish any map.";
	private const string FIGHTER_DESC = "Finish any map with 3 stars.";
	private const string DIE_HARD_DESC = "Finsh a map with only one life left.";
	
	// Rows of title, description and icon shown in the list
	private static string[,] achievementRows = new string[,] {
		{"1Winner", WINNER_DESC, "icon1"},
		{"2Fighter", FIGHTER_DESC, "icon2"},
		{"3Die Hard", DIE_HARD_DESC, "icon3"},
		{"4Winner", WINNER_DESC, "icon4"},
		{"5Fighter", FIGHTER_DESC, "icon5"},
		{"6Die Hard", DIE_HARD_DESC, "icon6"},
		{"7Winner", WINNER_DESC, "icon7"},
		{"8Fighter", FIGHTER_DESC, "icon8"},
		{"9Die Hard", DIE_HARD_DESC, "icon9"},
		{"1011Winner", WINNER_DESC, "icon10"},
		{"1122Fighter", FIGHTER_DESC, "icon11"},
		{"12333Die Hard", DIE_HARD_DESC, "icon12"},
		{"13Die Hard", DIE_HARD_DESC, "icon13"},
		{"14Winner", WINNER_DESC, "icon14"},
		{"15Fighter", FIGHTER_DESC, "icon15"},
		{"16Die Hard", DIE_HARD_DESC, "icon16"},
		{"17Winner", WINNER_DESC, "icon17"},
		{"18Fighter", FIGHTER_DESC, "icon18"},
		{"19Die Hard", DIE_HARD_DESC, "icon19"},
		{"2011Winner", WINNER_DESC, "icon20"},
		{"2122Fighter", FIGHTER_DESC, "icon21"},
		{"2233Die Hard", DIE_HARD_DESC, "icon22"},
		{"23Die Hard", DIE_HARD_DESC, "icon3"},
		{"24Winner", WINNER_DESC, "icon4"},
		{"25Fighter", FIGHTER_DESC, "icon5"},
		{"26Die Hard", DIE_HARD_DESC, "icon6"},
		{"27Winner", WINNER_DESC, "icon7"},
		{"28Fighter", FIGHTER_DESC, "icon8"},
		{"29Die Hard", DIE_HARD_DESC, "icon9"},
		{"30Die Hard", DIE_HARD_DESC, "icon9"},
		{"31Winner", WINNER_DESC, "icon1"},
		{"32Fighter", FIGHTER_DESC, "icon2"},
		{"33Die Hard", DIE_HARD_DESC, "icon3"},
		{"34Winner", WINNER_DESC, "icon4"},
		{"35Fighter", FIGHTER_DESC, "icon5"},
		{"36Die Hard", DIE_HARD_DESC, "icon6"},
		{"37Winner", WINNER_DESC, "icon7"},
		{"38Fighter", FIGHTER_DESC, "icon8"},
		{"39Die Hard", DIE_HARD_DESC, "icon9"},
		{"4011Winner", WINNER_DESC, "icon10"},
	};
	
	/// <summary>
	/// Builds AchievementSystem's array of achievement records when this component starts.
	/// </summary>
	void Start() {
		AchievementSystem.LoadAchievementsForFirstTime();
	}
	
	void Update() {
		if(Input.touchCount != 1) {
			selected = -1;
			
			// Keep scrolling with decaying velocity after the touch ended
			if(scrollVelocity != 0.0f) {
				// Example: 0.25 s after release t is 0.5, so this frame moves at half the release
				// speed. Mathf.Lerp clamps t, so from t = 1 on the speed is 0, and the speed is
				// then cleared below.
				float t = (Time.time - timeTouchPhaseEnded) / inertiaDuration;
				float frameVelocity = Mathf.Lerp(scrollVelocity, 0.0f, t);
				scrollPosition.y += frameVelocity * Time.deltaTime;
				
				if(t >= 1) {
					scrollVelocity = 0.0f;
				}
			}
			return;
		}
		
		Touch touch = Input.touches[0];
		// A new touch stops any inertia left from an earlier release, so a finger can catch a
		// moving list.
		if(touch.phase == TouchPhase.Began) {
			scrollVelocity = 0.0f;
		} else if(touch.phase == TouchPhase.Canceled) {
			selected = -1;
		} else if(touch.phase == TouchPhase.Moved) {
			selected = -1;
			// Dragging moves the list by the finger's vertical travel since the last frame.
			scrollPosition.y += touch.deltaPosition.y;
		} else if(touch.phase == TouchPhase.Ended) {
			if(selected <= -1) {
				// Only a last-frame move of 10 pixels or more counts as a flick; its speed is
				// deltaPosition divided by deltaTime, cut to a whole number. A slower release
				// leaves the velocity at the 0 set on Began, so the list stops where it is.
				if(Mathf.Abs(touch.deltaPosition.y) >= 10.0f) {
					scrollVelocity = (int)(touch.deltaPosition.y / touch.deltaTime);
				}
				timeTouchPhaseEnded = Time.time;
			}
		}
	}
	
	void OnGUI() {
		// BeginScrollView returns the offset after its own input handling, and Update adds to that
		// value on the next frame. The content area is four screens tall.
		scrollPosition = GUI.BeginScrollView(new Rect(0, 0, Screen.width, Screen.height), scrollPosition, new Rect(0, 0, Screen.width, Screen.height * 4));
		Debug.Log("scrollPosition:" + scrollPosition);
		
		GUILayout.BeginVertical();
		// GetLength(0) gives the number of rows, so the rows are drawn one after another in table
		// order.
		for(int i = 0; i < achievementRows.GetLength(0); i++) {
			DisplayAchievement(achievementRows[i, 0], achievementRows[i, 1], achievementRows[i, 2]);
		}
		GUILayout.EndVertical();
		
		GUI.EndScrollView();
	}
	
	/// <summary>
	/// Lays out one row: the title sits above the description on the left, and the enabledIcon
	/// texture sits beside them; the image shown is always that texture.
	/// </summary>
	private void DisplayAchievement(string name, string desc, string icon) {
		GUILayout.BeginHorizontal();
		
		GUILayout.BeginVertical();
		GUILayout.Box(name, titleStyle);
		GUILayout.Box(desc, descStyle);
		GUILayout.EndVertical();
		
		GUILayout.Box(enabledIcon, iconStyle);
		
		GUILayout.EndHorizontal();
	}
}
