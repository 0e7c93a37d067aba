using UnityEngine;

/// <summary>
/// OnGUI also runs in the editor, so the window previews without entering play mode.
/// </summary>
[ExecuteInEditMode]
public class GUITouchScroll : MonoBehaviour {

	private const float inertiaDuration = 0.5f; // seconds
	public GUISkin optionsSkin;
	public GUIStyle rowSelectedStyle;
	private int selected = -1;
	private float scrollVelocity = 0;
	private float timeTouchPhaseEnded;
	private float previousDelta = 0;
	public Vector2 scrollPosition;
	public int numRows = 0;
	public Vector2 rowSize;
	public Vector2 windowMargin;
	public Vector2 listMargin;
	private Rect windowRect;

	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnGUI()
	{
		GUI.skin = optionsSkin;
		// Recomputed every OnGUI pass so the window follows resolution changes, inset by
		// windowMargin on each side.
		windowRect = new Rect(windowMargin.x, windowMargin.y, Screen.width-2*windowMargin.x, Screen.height-2*windowMargin.y);
		GUI.Window(0,windowRect,DoWindow,"Medal of Honour");
	}

	void DoWindow(int windowID)
	{
		Vector2 listSize = new Vector2(windowRect.width - 2*listMargin.x,windowRect.height - 2*listMargin.y);
		Rect scrollViewPort = new Rect(listMargin.x, listMargin.y, 
		                               listSize.x, listSize.y);

		// The inner height numRows * rowSize.y sets how far the list can scroll.
		Rect scrollInnerDim = new Rect(0,0, rowSize.x, numRows*rowSize.y);
		// Must stay paired with the EndScrollView below.
		scrollPosition = GUI.BeginScrollView(scrollViewPort,scrollPosition,scrollInnerDim,false,false);
		Rect currRow = new Rect(0, 0, rowSize.x, rowSize.y);
		for(int i = 0; i < numRows; i++)
		{
			// Draws a row only if it overlaps the viewport. With rowSize.y 50, scroll 120 and
			// height 200, only rows 2 to 6 are drawn.
			if(currRow.yMax >= scrollPosition.y && currRow.yMin <= scrollPosition.y+scrollViewPort.height) 
			{
				// Laid out inside the row's own rect, so a row keeps its place when the rows above are
				// skipped.
				GUILayout.BeginArea(currRow);
				DisplayAchievement (i + " Winner", "Finish any map.", "icon1");
				GUILayout.EndArea();
			}
			currRow.y += rowSize.y;
		}
		
		
		GUI.EndScrollView();
	}

	/// <summary>
	/// Returns the index of the row which the screen position maps to (doesn't account for size of scroll bar.
	/// </summary>
	/// <returns>The index of row which maps to screen position touchPos.</returns>
	/// <param name="touchPos">Screen coordinate with origin in bottom left corner.</param>
	int TouchToRowIndex(Vector2 touchPos)
	{
		float temp = Screen.height - touchPos.y; //Invert y
		temp += scrollPosition.y;	    	//Account for scrolling
		temp -= windowMargin.y;				//Account for window margin	
		temp -= listMargin.y;				//Account for list margin
		// Screen.height 800, touch y 500, scroll 120, margins 20 and 10, row height 50 gives 390 /
		// 50 = row 7.
		int index = (int)(temp / rowSize.y);
		// Any point below the last row maps to numRows.
		index = Mathf.Min (index, numRows);
		return index;
	}

	public void DisplayCalls()
	{
		DisplayAchievement ("1Winner", "Finish any map.", "icon1");
		DisplayAchievement ("2Fighter", "Finish any map with 3 stars.", "icon2");
		DisplayAchievement ("3Die Hard", "Finsh a map with only one life left.", "icon3");
		DisplayAchievement ("4Winner", "Finish any map.", "icon4");
		DisplayAchievement ("5Fighter", "Finish any map with 3 stars.", "icon5");
		DisplayAchievement ("6Die Hard", "Finsh a map with only one life left.", "icon6");
		DisplayAchievement ("7Winner", "Finish any map.", "icon7");
		DisplayAchievement ("8Fighter", "Finish any map with 3 stars.", "icon8");
		DisplayAchievement ("9Die Hard", "Finsh a map with only one life left.", "icon9");
		DisplayAchievement ("10111Winner", "Finish any map.", "icon10");
		DisplayAchievement ("11222Fighter", "Finish any map with 3 stars.", "icon11");
		DisplayAchievement ("12333Die Hard", "Finsh a map with only one life left.", "icon12");
		DisplayAchievement ("13Die Hard", "Finsh a map with only one life left.", "icon13");
		DisplayAchievement ("14Winner", "Finish any map.", "icon14");
		DisplayAchievement ("15Fighter", "Finish any map with 3 stars.", "icon15");
		DisplayAchievement ("16Die Hard", "Finsh a map with only one life left.", "icon16");
		DisplayAchievement ("17Winner", "Finish any map.", "icon17");
		DisplayAchievement ("18Fighter", "Finish any map with 3 stars.", "icon18");
		DisplayAchievement ("19Die Hard", "Finsh a map with only one life left.", "icon19");
		DisplayAchievement ("20Winner", "Finish any map.", "icon20");
		DisplayAchievement ("21Fighter", "Finish any map with 3 stars.", "icon21");
	}

	private void DisplayAchievement(string name, string desc, string icon)
	{
		// Name and description stack on the left, with the icon to their right.
		GUILayout.BeginHorizontal();
		GUILayout.BeginVertical();
		GUILayout.Box(name);
		GUILayout.Box(desc);
		GUILayout.EndVertical();
		GUILayout.Box(icon);
		GUILayout.EndHorizontal();
	}
}
