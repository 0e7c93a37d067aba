using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using Random = UnityEngine.Random;
using Debug = UnityEngine.Debug;

public class AStar {
	// This arraylist stores the nodes which are yet to be searched 
	private List<Node> openList =  new List<Node>();
	
	// This arraylist stores nodes which are already searched
	private IList closedList = new ArrayList();
	
	// starting node
	private Node iStartNode;
	
	// ending node
	private Node iTargetNode;
	
	// flags
	private bool isTargetFound = false;	
	
	private int cnt = 0;
	
	private Node[,] iBattleField;
	
	/**
	 * Constructor
	 */
	public AStar() {	
	}
	
	/**
	 * Setter method for the starting node
	 */
	public Node startNode {
		set {
			iStartNode = value;
		}
	}
	
	public Node targetNode {
		set {
			iTargetNode = value;
		}
	}
	/**
	 * Return the success status of the algorithm
	 */
	public bool IsTargetFound() {
		return isTargetFound;
	}


	[MethodImpl(MethodImplOptions.Synchronized)]	
	public void FindPath(Node sNode, Node tNode) {
		this.isTargetFound = false;
		this.iStartNode = sNode;
		this.iTargetNode = tNode;
		
		// The open and closed lists are not cleared, so nodes from an earlier call remain in them.
		this.openList.Add(iStartNode);
		
		while(!this.isTargetFound && this.openList.Count > 0) {
			// Lowest fCost first relies on Node's ordering used by Sort.
			this.openList.Sort();
			Node parent = this.openList[0];
			this.openList.Remove(parent);
			closedList.Add(parent);
			
			
			// The search stops at the first node flagged isTargetNode taken from the open list,
			// not by comparing with tNode.
			if(parent.isTargetNode) {
				this.isTargetFound = true;
			}	else 	{
				cnt++;
				cnt +=parent.adjascentNodes.Count;
				foreach(Node nextNode in parent.adjascentNodes) {
					// Unwalkable, already closed, or corner-cutting diagonal neighbours are
					// skipped.
					if(!nextNode.isWalkable || closedList.Contains(nextNode) || this.HasAdjascentNonWalkableNode(parent, nextNode)) {					
						continue;
					} else if(!openList.Contains(nextNode)) {					
						// If nextNode is not in open list
						// add it and evaluate its costs
						this.openList.Add(nextNode);
						nextNode.parent = parent;
						nextNode.gCost = this.FindGCost(nextNode);
						nextNode.hCost = this.FindHCost(nextNode);
						nextNode.fCost = this.FindFCost(nextNode);
						
					} else if(openList.Contains(nextNode)) {
						// If nextNode is in open list
													
						// Store the nextNode's current G cost and
						// current parent node
						int previousGCost = nextNode.gCost;
						Node previousNode = nextNode.parent;
						
						// Re-evaluate its parent node
						nextNode.parent = parent;
						int gCost = this.FindGCost(nextNode);
						// On an equal cost the new parent is kept.
						if(gCost > previousGCost) {
							// New G cost is greater than the previous one, so
							// previous route is more optimized than the current one 
							// Hence, revert with the older one. 
							nextNode.parent = previousNode;
							nextNode.gCost = previousGCost;
						} else {
							// New G cost is lesser than the previous one, so
							// this route is more optimzed than the older one
							nextNode.gCost = gCost;
							nextNode.fCost = this.FindFCost(nextNode);
							
							// re-sort the open list
							openList.Sort();
						}
					}
				}
			}
		}
		
	
	}
	
	/// <summary>
	/// A diagonal step is refused when either orthogonal cell next to it is blocked, so paths never
	/// cut corners. Straight moves are never refused.
	/// </summary>
	private bool HasAdjascentNonWalkableNode(Node parent, Node nextNode) {
		bool hasAdjascentNonWalkableNode = false;
		
		if(nextNode.location.x != parent.location.x) {
			if(nextNode.location.y != parent.location.y) {
				// Daigonal Neighbors
					Vector2 loc = parent.location;
					Vector2 nextLoc = nextNode.location;
				
					// 1. top left to bottom right
					// 2. bottom left to top right
					//3. bottom right to top left
					//4. top right to bottom left
					if(loc.x < nextLoc.x && loc.y < nextLoc.y) {
						// Cells beside the target are read from battleField by cast coordinates,
						// so it must be set and cover them.
						if(!battleField[((int)nextLoc.x), ((int)nextLoc.y - 1)].isWalkable || !battleField[((int)nextLoc.x -1), ((int)nextLoc.y)].isWalkable) {						
							hasAdjascentNonWalkableNode = true;
						}
					} else if(loc.x < nextLoc.x && loc.y > nextLoc.y) {
						if(!battleField[((int)nextLoc.x), ((int)nextLoc.y + 1)].isWalkable || !battleField[((int)nextLoc.x -1), ((int)nextLoc.y)].isWalkable) {						
							hasAdjascentNonWalkableNode = true;
						}
					} else if(loc.y < nextLoc.y) {
						if(!battleField[((int)nextLoc.x + 1), ((int)nextLoc.y)].isWalkable || !battleField[((int)nextLoc.x), ((int)nextLoc.y -1)].isWalkable) {						
							hasAdjascentNonWalkableNode = true;
						}
					} else {
						if(!battleField[((int)nextLoc.x + 1), ((int)nextLoc.y)].isWalkable || !battleField[((int)nextLoc.x), ((int)nextLoc.y + 1)].isWalkable) {						
							hasAdjascentNonWalkableNode = true;
						}						
					}
			}
		}
		
		return hasAdjascentNonWalkableNode;
	}
	
	private int FindFCost(Node nextNode) {
		return nextNode.gCost + nextNode.hCost;
	}
	
	/// <summary>
	/// Walks the parent chain back to the start, adding 10 for a straight step and 14 for a
	/// diagonal, about 10 times the square root of 2.
	/// </summary>
	private int FindGCost(Node nextNode) {
		int gCost = 0;
		
		Node parent = nextNode.parent;
		Node child = nextNode;
		while(parent != null) {
			if(child.location.x != parent.location.x && child.location.y != parent.location.y) {
				// Child and parent are diagonol to each other
				gCost += 14;
			} else {
				gCost += 10;
			}

			child = parent;
			parent = parent.parent;
		}
		
		return gCost;
	}
	
	private int FindHCost(Node nextNode) {
		// The estimate uses only the signed x distance, times 10; vertical distance is not
		// counted.
		int hcost = (int)(iTargetNode.location.x - nextNode.location.x);
		return hcost * 10;
	}
	
	public Node[,] battleField {
		get{return iBattleField;}
		set{iBattleField = value;}
	}
}
