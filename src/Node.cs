/*
 * A grid cell for the A* search. It holds its location, its neighbour list, the parent link that
 * path extraction walks back from the target, the f, g and h costs, and the walkable and target
 * flags. Nodes order by fCost alone.
 */
using System;
using System.Collections;
using UnityEngine;

public class Node : IComparable
{
	
	
	
	
	private Vector2 iLocation;
	public Vector2 location
	{
		get { return iLocation; }
		set { iLocation = value; }
	}
	
	/// <summary>
	/// Created once per node and exposed only as a reference, so callers add neighbours to this
	/// list directly.
	/// </summary>
	private IList iAdjascentNodes = new ArrayList();
	public IList adjascentNodes
	{
		get { return iAdjascentNodes; }
	}
	
	private Node iParent;
	public Node parent
	{
		get { return iParent; }
		set { iParent = value; }
	}
	
	private int iFcost;
	public int fCost
	{
		get { return iFcost; }
		set { iFcost = value; }
	}
	
	private int iGcost;
	public int gCost
	{
		get { return iGcost; }
		set { iGcost = value; }
	}
	
	private int iHcost;
	public int hCost
	{
		get { return iHcost; }
		set { iHcost = value; }
	}
	
	private bool iIsWalkable;
	public bool isWalkable
	{
		get { return iIsWalkable; }
		set { iIsWalkable = value; }
	}
	
	
	private bool iIsTargetNode;
	public bool isTargetNode
	{
		get { return iIsTargetNode; }
		set { iIsTargetNode = value; }
	}
	
	public int CompareTo(System.Object obj)
	{
	    // Throws if obj is null or not a Node. Nodes with equal fCost compare as equal.
	    return fCost.CompareTo(((Node)obj).fCost);
	}
}
