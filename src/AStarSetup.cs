using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Owns the grid used for enemy pathing. Call Initiate before any other member, since every other
/// method indexes battleField.
/// </summary>
public class AStarSetup
{
    private Node[,] battleField;

	private Vector2 iStartLoc;
	public Vector2 startLoc
	{
		get { return iStartLoc; }
		set { iStartLoc = value; }
	}
	
	
	private Vector2 iTargetLoc;
	public Vector2 targetLoc
	{
		get { return iTargetLoc; }
		set { iTargetLoc = value; }
	}
	
	/// <summary>
	/// Grid size in nodes; a tower or start or target location outside 0..19 by 0..14 throws
	/// IndexOutOfRangeException.
	/// </summary>
	public static int MAX_NODE_COUNT_HORIZ = 20;
	public static int MAX_NODE_COUNT_VERT = 15;
	
	
	
	
	private static int count = 0;

     /// <summary>
     /// Use this method to get segments (Node) of the paths returned by RunAStar.
     /// </summary>
     /// <returns>battlefield (Node array)</returns>
    public Node[,] GetBattleField() {return battleField;}

    // This must be called whenever tower is added.
    public void TowerAdded(Vector2 towerLoc)
    {
        // Locations are truncated to ints, so 3.9 lands on column 3. Call RunAStar again
        // afterwards so paths go around the tower.
        battleField[(int)towerLoc.x, (int)towerLoc.y].isWalkable = false;
    }

    // This must be called whenever tower is removed.
    public void TowerRemoved(Vector2 towerLoc)
    {
        battleField[(int)towerLoc.x, (int)towerLoc.y].isWalkable = true;
    }


    /// <summary>
    /// The target flag is set from iTargetLoc as it is now, so set targetLoc before calling this.
    /// </summary>
    public void Initiate()
    { 
        battleField = CreateBattleField();
        AddAjascentNodes(battleField);
        battleField[(int)iTargetLoc.x, (int)iTargetLoc.y].isTargetNode = true;

	}
	 
	
	
	
	
	
	///<summary>
	/// Runs algorithm to find out the best path from start location to target location.
	/// </summary>
	/// <param name="startLoc">Start node location</param>
	/// <param name="targetLoc">Target node location</param>
	/// <param name="isTemp">Is temporary request to run AStar from a different spot. 
	/// When true, the startlocation and targetloc are not assigned.</param>
	/// <returns>An array of path found (shortest distance). Returns null if there were
	/// no path possible (obstacles).</returns>
	///
    public Node[] RunAStar(Vector2 startLoc, Vector2 targetLoc, bool isTemp)
    {
        // Parents from the last search would otherwise chain into this path through GetPathArray.
        ResetBattleField();
        AStar aStar = new AStar();
        aStar.battleField = battleField;
		
		// A temporary run leaves the stored start and target unchanged, so the plain RunAStar
		// overload still uses them.
		if (!isTemp)
		{
			iStartLoc = startLoc;
			iTargetLoc = targetLoc;
		}
		battleField[(int)targetLoc.x, (int)targetLoc.y].isTargetNode = true;
		
        aStar.FindPath(battleField[(int)startLoc.x, (int)startLoc.y], battleField[(int)targetLoc.x, (int)targetLoc.y]);

        // GetPathArray follows parent links, which are only meaningful when the target was
        // reached.
        if (aStar.IsTargetFound())
        {
            return GetPathArray(battleField[(int)targetLoc.x, (int)targetLoc.y]);                
        }
       	return null; 		
	}
	
	
	/// <summary>
	/// Overload method for calling AStar algorithm without parameters
	/// </summary>
	/// <returns>The path found, or null if there is none.</returns>
    public Node[] RunAStar()
    {
        // Passing false re-marks the stored target node as the target each time.
        return RunAStar(iStartLoc, iTargetLoc, false);
    }




    /// <summary>
    /// Creates battlefield , a collection of Node.
    /// </summary>
    /// <returns>
    /// Battlefield node array</returns>
    private Node[,] CreateBattleField()
    {
        // Indexed [x, y], with x in 0..19 and y in 0..14; every node starts walkable.
        Node[,] battleField = new Node[MAX_NODE_COUNT_HORIZ, MAX_NODE_COUNT_VERT];
        for (int i = 0; i < MAX_NODE_COUNT_HORIZ; i++)
        {
            for (int j = 0; j < MAX_NODE_COUNT_VERT; j++)
            {
                Node n = new Node();
                n.location = new Vector2(i, j);
                n.isWalkable = true;
                battleField[i, j] = n;
            }
        }
        return battleField;
    }

    /// <summary>
    /// Adds the ajascent nodes for each node in the battlefield. This is a pre-process
    /// step for running the AStar algorithm. 
    /// </summary>
    /// <param name="field">Node array of battlefield</param>

    private void AddAjascentNodes(Node[,] field)
    {
        int row = field.GetLength(0);
        int col = field.GetLength(1);
        for (int i = 0; i < row; i++)
        {
            for (int j = 0; j < col; j++)
            {
                Node n = field[i, j];
                if (i + 1 < row)
                {
                    n.adjascentNodes.Add(field[i + 1, j]);
                }
                if (j - 1 >= 0)
                {
                    n.adjascentNodes.Add(field[i, j - 1]);
                }
                if (j + 1 < col)
                {
                    n.adjascentNodes.Add(field[i, j + 1]);
                }
                if (i - 1 >= 0)
                {
                    n.adjascentNodes.Add(field[i - 1, j]);
                }
            }
        }
    }

    /// <summary>
    /// Converts the node array into set (array) of nodes (start to end). 
    /// This info is used to move artifacts to follow the path. It assumes 
    /// that the target node was always found by the AStar.
    /// </summary>
    /// <returns>
    /// Returns a node array representing each node in order: from start to the end.
    /// </returns>
    /// <param name='targetNode'>
    /// Target node.
    /// </param>
    private Node[] GetPathArray(Node targetNode)
    {
        ArrayList finalPath = new ArrayList();
        Node current = targetNode;
        // The start node has no parent, so the walk ends after adding it. For a path of 5 nodes,
        // this loop runs 5 times.
        while (current != null)
        {
            finalPath.Add(current);
            current = current.parent;
        }
        // The list was built from target to start; reversing it puts the start first.
        finalPath.Reverse();

        Node[] pathArray = new Node[finalPath.Count];
        int i = 0;
        foreach (Node n in finalPath)
        {
            pathArray[i++] = n;
        }
        return pathArray;
    }

    /// <summary>
    /// Clears the previous path data (parents and the target flag) in all the nodes.
    /// </summary>
    public void ResetBattleField()
    {
        int row = battleField.GetLength(0);
        int col = battleField.GetLength(1);

        for (int i = 0; i < row; i++)
        {
            for (int j = 0; j < col; j++)
            {
                Node n = battleField[i, j];
                n.parent = null;
                n.isTargetNode = false;
            }
        }
    }

}
