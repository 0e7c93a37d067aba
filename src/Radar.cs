using UnityEngine;
using System.Collections;

/// <summary>
/// Maps Unity positions onto the path grid, tracks blocked cells and finds enemy paths with A*.
/// </summary>
public class Radar : EventListener
{

	//Native: the coordinates we use in UNITY field. (0.0,0.0) is the center
	//Generic: the coordinates that ASTAR uses (0,0) is the lowest left
	//Battle Field is about 26.72 X 25.9
	//Each BLOCK is 1.335 X 1.727, which will separate battle field into 20 X 15 block
	public static float NATIVE_TO_GENERIC_RATIO_WIDTH = 1.335f;
	/// <summary>
	/// Cell size in native units; half the field width 13.36 divided by 1.335 gives 10 columns each
	/// side.
	/// </summary>
	public static float NATIVE_TO_GENERIC_RATIO_HEIGHT = 1.727f;

	public static float HALF_CELL_WIDTH = 0.6675f;
	public static float HALF_CELL_HEIGHT = 0.8635f;
	public static float NATIVE_FIELD_WIDTH_HALF = 13.36f;
	public static float NATIVE_FIELD_HEIGHT_HALF = 12.95f;
	public static float TOWER_Z_LOC = 2.6f;
	public static float ENEMY_Z_LOC = 2.8f;
	public static float ENEMY_AIR_Z_LOC = ENEMY_Z_LOC;

	private Vector2 iStartLoc;
	private Vector2 iTargetLoc;

	private Vector2[] bestPath;

	private Scene scene;

	public EventNotifier notifier = new EventNotifier();

	private AStarSetup aStarSetup = new AStarSetup();
	private Node[] bestPathGeneric;

	public Vector2 startLoc {
		get {
			return iStartLoc;
		}
		set {
			iStartLoc = value;
		}
	}

	public Vector2 targetLoc {
		get {
			return iTargetLoc;
		}
		set {
			iTargetLoc = value;
		}
	}

	//Convert from native to grid
	public Vector2 ConvertFromNativeToGeneric(Vector2 nativeVector) {
		Vector2 generic = new Vector2();
		// Shifts so the lower left corner is 0, then divides by cell size and floors; e.g. x = 0
		// gives 13.36 / 1.335 = 10.007, cell 10.
		generic.x = (nativeVector.x+NATIVE_FIELD_WIDTH_HALF) / NATIVE_TO_GENERIC_RATIO_WIDTH;
		generic.y = (nativeVector.y+NATIVE_FIELD_HEIGHT_HALF) / NATIVE_TO_GENERIC_RATIO_HEIGHT;
		generic.x = Mathf.Floor(generic.x);
		generic.y = Mathf.Floor(generic.y);
		return generic;
	}
	
	//Convert from grid to native
	public Vector2 ConvertFromGenericToNative(Vector2 genericVector) {
		Vector2 nativeVector = new Vector2 ();
		// Adds half a cell so the result is the cell centre; cell 10 gives 10.5 * 1.335 - 13.36 =
		// 0.6575.
		nativeVector.x = ((genericVector.x + 0.5f) * NATIVE_TO_GENERIC_RATIO_WIDTH) - NATIVE_FIELD_WIDTH_HALF;
		nativeVector.y = ((genericVector.y + 0.5f) * NATIVE_TO_GENERIC_RATIO_HEIGHT) - NATIVE_FIELD_HEIGHT_HALF;
		return nativeVector;
	}

	public void Initialize(Scene scene) {
		this.scene = scene;
		aStarSetup.Initiate();
		scene.GetEventNotifier().RegisterListener(this);
	}
	
	public void Destroy() {
		if (scene != null) {
			scene.GetEventNotifier().UnRegisterListener(this);
		}
		scene = null;
	}

	public Vector2[] FindBestPath(bool isTemp) {
		return FindBestPath(iStartLoc, isTemp);
	}

	//Best path could be null
	public Vector2[] GetBestPath() {
		return bestPath;
	}

	public System.Collections.IList GetNonWalkablePositions() {
		System.Collections.IList nonWalkablePositions = new System.Collections.ArrayList();
		Node[,] battleField = aStarSetup.GetBattleField();
		for (int x = 0; x < battleField.GetLength(0); x++) {
			for (int y = 0; y < battleField.GetLength(1); y++) {
				if(! battleField[x,y].isWalkable) {
					nonWalkablePositions.Add(battleField[x,y].location);
				}
			}
		}
		return nonWalkablePositions;
	}

	//Convert native to generic to determine if it is nonWalkable
	public bool IsNonWalkable(Vector2 location) {
		bool isNonWalkable = false;
		Vector2 genericLocation = ConvertFromNativeToGeneric (location);
		Node[,] battleField = aStarSetup.GetBattleField();		
		int x = (int)genericLocation.x;
		int y = (int)genericLocation.y;

		//Bug fix out of bound
		if(x >= 0 && y >= 0 && x < battleField.GetLength(0) && y < battleField.GetLength(1) ) {
			if (battleField [x, y].isWalkable == false) {
				isNonWalkable = true;
			}
		}
		return isNonWalkable;
	}

	//Generic existing code(Might not need this one)
	public bool IsNonWalkableGeneric(int x, int y) {
		bool isNonWalkable = false;
		Node[,] battleField = aStarSetup.GetBattleField();
		//Bug fix out of bound
		if(x < battleField.GetLength(0) && y < battleField.GetLength(1) ) {
			if (battleField [x, y].isWalkable == false) {
				isNonWalkable = true;
			}
		}
		return isNonWalkable;
	}
	
	//Convert native to generic to determine set isWalkable to false
	public void SetAsNonWalkable(Vector2 location) {
		Vector2 genericLocation = ConvertFromNativeToGeneric (location);
		Node[,] battleField = aStarSetup.GetBattleField();		
		int x = (int)genericLocation.x;
		int y = (int)genericLocation.y;
		
		//Bug fix out of bound
		if(x >= 0 && y >= 0 && x < battleField.GetLength(0) && y < battleField.GetLength(1) ) {
			battleField [x, y].isWalkable = false;
		}
	}
	
	//Generic existing code(Might not need this one)
	public void SetAsNonWalkableGeneric(Vector2 genericLocation) {
		Node[,] battleField = aStarSetup.GetBattleField();		
		int x = (int)genericLocation.x;
		int y = (int)genericLocation.y;
		
		if(x < battleField.GetLength(0) && y < battleField.GetLength(1) ) {
			battleField [x, y].isWalkable = false;
		}
	}

	public Vector2[] FindBestPath (Vector2 startLocation, bool isTemp)
	{
		return FindBestPath (startLocation, iTargetLoc, isTemp);
	}

	//Native to GenericVector3 Converter
	public Vector2[] FindBestPath (Vector2 startLocation, Vector2 targetLocation, bool isTemp)
	{
		// Both ends are converted to grid cells before running A*; a null result means no path
		// exists.
		Node[] path = aStarSetup.RunAStar (ConvertFromNativeToGeneric(startLocation), ConvertFromNativeToGeneric(targetLocation), isTemp);
			
		Vector2[] finalPath = null;
		//Node to native / or just node[], and do completly in external
		if (path != null) {
			finalPath = new Vector2[path.Length];
			int index = 0;
			foreach (var node in path) {
				finalPath [index++] = ConvertFromGenericToNative (node.location);
			}
		}
		// Temporary searches leave the stored best path unchanged, so placement checks do not
		// disturb enemies.
		if(!isTemp) {
			this.bestPathGeneric = path;
			this.bestPath = finalPath;
		}
		return finalPath;
	}

	private void notifyPathIsModified ()
	{
		Event eventOccurred = new Event ();
		eventOccurred.type = Event.PATH_MODIFIED;
		notifier.notify (eventOccurred);
	}
	
	public void EventOccurred (Event eventOccurred)
	{
		if (eventOccurred.type == Event.TOWER_ADDED) {
			TowerLocationModified (eventOccurred);
		} else if (eventOccurred.type == Event.TOWER_REMOVED) {
			TowerLocationModified (eventOccurred);
		}
	}
	
	private void TowerLocationModified (Event eventOccurred)
	{
		if (eventOccurred.type == Event.TOWER_ADDED) {
			aStarSetup.TowerAdded (ConvertFromNativeToGeneric((Vector2)eventOccurred.position));
		} else if (eventOccurred.type == Event.TOWER_REMOVED) {
			aStarSetup.TowerRemoved (ConvertFromNativeToGeneric((Vector2)eventOccurred.position));
		}
	}

	//Use native here
	public void TowerAdded(Vector2 towerLoc) {
		aStarSetup.TowerAdded (ConvertFromNativeToGeneric(towerLoc));
	}

	public void TowerRemoved(Vector2 towerLoc) {
		aStarSetup.TowerRemoved (ConvertFromNativeToGeneric(towerLoc));
	}

	//Native
	public void PrintPath (string str, Vector2[] path)
	{
		string p = str;
		if (path != null) {
			for (int i = 0; i < path.Length; i++) {
				p += " (" + path [i].x + ", " + path [i].y + ")";
			}
		} else {
			p += " empty";
		}
		Debug.Log(p);
	}

	public void PrintPath (string str, Node[] path)
	{
		string p = str;
		if (path != null) {
			for (int i = 0; i < path.Length; i++) {
				p += " (" + path [i].location.x + ", " + path [i].location.y + ")";
			}
		} else {
			p += " empty";
		}
		Debug.Log(p);
	}

	//Tower have to change to native
	public bool IsPartOfBestPath (Vector3 vector3)
	{
		Vector2 towerNativePos = new Vector2 (vector3.x, vector3.y);
		//Bug fix, if tower is in start LOC, the btn will disappear forever
		if (! IsStartLoc (towerNativePos)) {
			//Native
			scene.GetRadar ().TowerAdded (towerNativePos);
			Vector2[] tempPath = scene.GetRadar ().FindBestPath (true);		
			scene.GetRadar ().TowerRemoved (towerNativePos);
			if (tempPath == null) {
				return true;
			}
		} else {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Compares grid cells, not raw positions, so any point inside the start cell matches.
	/// </summary>
	private bool IsStartLoc(Vector2 loc) {
		//Convert it to generic
		Vector2 genStartLoc = ConvertFromNativeToGeneric (loc);
		Vector2 genLoc = ConvertFromNativeToGeneric (iStartLoc);
		if(genLoc.x == genStartLoc.x && genLoc.y == genStartLoc.y) {
			return true;
		}
		
		return false;
	}

	public bool IsBestPathBlocked ()
	{
		bool isBlocked = false;
		if (bestPathGeneric != null) {
			foreach (Node node in bestPathGeneric) {
				if(IsNonWalkableGeneric((int)node.location.x, (int)node.location.y)) {
					isBlocked = true;
				}
			}
		}
		Debug.Log ("IsBestPathBlocked" + isBlocked + ", Size:" + (bestPathGeneric != null ? bestPathGeneric.GetLength(0) : 0));
		return isBlocked;
	}

	//location is native
	public bool IsOnBestPath(Vector2 loc) {
		Debug.Log ("loc" + loc);
		Vector2 genericLoc = ConvertFromNativeToGeneric (loc);
		Debug.Log ("genericLoc" + genericLoc);
		bool isOnBestPath = false;
		// Throws when no best path has been stored yet.
		foreach(Node node in bestPathGeneric) {
			if(node.location.x == genericLoc.x) {
				if(node.location.y == genericLoc.y) {	
					isOnBestPath = true;
					Debug.Log ("node.location" + node.location);
				}
			}
		}
		Debug.Log ("isOnBestPath" + isOnBestPath);
		return isOnBestPath;
	}

	//EnemyPath is native
	public bool IsStillOnBestPath (Vector2[] enemyPath, int enemyPathIndex)
	{
		bool isEqual = true;

		bool isSameLength = false;
		// Counts waypoints after the current index; e.g. length 10 at index 3 leaves 6.
		int enemyPathRemainLength = enemyPath.Length-(enemyPathIndex+1);
		// Needs at least one waypoint after the index, or the lookup goes out of range.
		Vector2 enemyNextTarget = enemyPath[enemyPathIndex+1];
		int i = 0;

		//Check how many units left before it USES new path
		for (i = 0; i < bestPath.Length; i++) {
			//First find where it is start on new path
			if(enemyNextTarget.x == bestPath[i].x) {
				if(enemyNextTarget.y == bestPath[i].y) {
					//Check how many unit is left on each path
					//IF same length
					if(bestPath.Length - i == enemyPathRemainLength) {
						isSameLength = true;
					} else {
						isEqual = false;
					}
					break;
				}
			}
		}
		
		//IF same length
		if(isSameLength) {
			// Starts at the matching point and walks both paths in step.
			for(int i2=i; i2<bestPath.Length; i2++) {
				enemyPathIndex++;
				if((enemyPath[enemyPathIndex].x != bestPath[i2].x) || (enemyPath[enemyPathIndex].y != bestPath[i2].y)) {
					isEqual = false;
					break;
				}
			}
		} else { //IF NOT same length
			isEqual = false;
		}

		Debug.Log ("isStillOnBestPath:"+isEqual);
		return isEqual;
	}

	//newPath is native
	public bool IsSameAsBestPath (Vector2[] newPath)
	{
		PrintPath ("BestPath:", bestPath);
		PrintPath ("NewPath :", newPath);
		//If they are same
		bool isEqual = true;
		if (bestPath.Length == newPath.Length) {
			for (int i = 0; i < bestPath.Length; i++) {
				if ((bestPath [i].x != newPath [i].x) || (bestPath [i].y != newPath [i].y)) {
					isEqual = false;
					break;
				}
			}
		} else {
			isEqual = false;
		}
		Debug.Log ("isSame:"+isEqual);
		return isEqual;
	}
}
