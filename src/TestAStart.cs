/*
 * Standalone test of the A* search on an 8 by 6 grid where each cell links to its eight
 * surrounding neighbours. Main builds the grid, links neighbours, marks a target and three blocked
 * cells, and runs FindPath from (0,3) to (7,3). It then logs the path by walking parent links back
 * from the target.
 */
using System;
using System.Collections;
using UnityEngine;

public class TestAStart
{
	public TestAStart()
	{}

	public static void Main()
	{
		TestAStart test = new TestAStart();
		Node[,] field = test.CreateBattleField();
		test.AddAjascentNodes(field);
		field[7, 3].isTargetNode = true;
		
		
		// Blocks three cells on row y=3 between start and target, so the path has to step around
		// them.
		field[3, 3].isWalkable = false;
		field[1, 3].isWalkable = false;
		field[6, 3].isWalkable = false;
		
		AStar aStar = new AStar();
		aStar.battleField = field;
		aStar.FindPath(field[0, 3], field[7, 3]);
		test.PrintBattleField(field, field[7, 3]);

	}	
	
	
	private Node[,] CreateBattleField()
	{
		Node[,] field = new Node[8, 6];
		for (int i = 0; i < 8; i++)
		{
			for (int j = 0; j < 6; j++)
			{
				Node n = new Node();
				n.location = new Vector2(i, j);
				n.isWalkable = true;
				field[i, j] = n;
			}
		}
		return field;
	}

	/// <summary>
	/// Each cell gets up to eight neighbours, diagonals included. A corner such as (0,0) gets 3, an
	/// edge cell such as (0,3) gets 5, and an inner cell gets 8.
	/// </summary>
	private void AddAjascentNodes(Node[,] field)
	{
		int row = field.GetLength(0);
		int col = field.GetLength(1);
		for (int i = 0; i < row; i++)
		{
			for (int j = 0; j < col; j++)
			{
				Node n = field[i, j];
				if ((i - 1 >= 0) && (j - 1 >= 0))
				{
					n.adjascentNodes.Add(field[i - 1, j - 1]);
				}
				if (i - 1 >= 0)
				{
					n.adjascentNodes.Add(field[i - 1, j]);
				}
				if ( (i - 1 >= 0) && (j + 1 < col))
				{
					n.adjascentNodes.Add(field[i - 1, j + 1]);
				}

				if (j - 1 >= 0)
				{
					n.adjascentNodes.Add(field[i, j - 1]);
				}
				if (j + 1 < col)
				{
					n.adjascentNodes.Add(field[i, j + 1]);
				}

				if ((i + 1 < row) && (j - 1 >= 0))
				{
					n.adjascentNodes.Add(field[i + 1, j - 1]);
				}
				if (i + 1 < row)
				{
					n.adjascentNodes.Add(field[i + 1, j]);
				}
				if ((i + 1 < row) && (j + 1 < col))
				{
					n.adjascentNodes.Add(field[i + 1, j + 1]);
				}
			}
		}
	}

	private void PrintBattleField(Node[,] field, Node targetNode)
	{
		ArrayList finalPath = new ArrayList();
		Node current = targetNode;
		// The walk stops at the first node with no parent. If the target was never given a parent,
		// only the target is logged.
		while (current != null)
		{
			finalPath.Add(current);
			current = current.parent;
		}
		// Reversed so the log runs from start to target.
		finalPath.Reverse();
		
		Debug.Log("The path is printed below.");
		foreach (Node n in finalPath)
		{
			Debug.Log(n.location.x + ", " + n.location.y);
		}
	}

}
