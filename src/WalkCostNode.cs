/*
 * A grid node for battle pathfinding: per target type it holds a walk cost (distances) and a step
 * count (directDistances), plus three range-specific walk costs, and it links to straight and
 * diagonal neighbours. ResetDistances raises the stored values and zeroes those the contained
 * entity satisfies; CalculateNeighbours then lowers neighbours' values through this node and
 * writes each changed neighbour once into a caller-owned update array. Route methods step from
 * neighbour to neighbour toward lower values, using the shared potentialNextNodes buffer and
 * random straight and continue biases to choose among ties.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class WalkCostNode {
    
	/// <summary>
	/// Number of target-type slots in distances and directDistances; the constructor sizes both
	/// arrays from it and every distance loop runs to it.
	/// </summary>
	public static int numDistances = 6;
	/// <summary>
	/// Direct-distance increment for a diagonal step; straight steps add 1.0.
	/// </summary>
	private const double diagonalDist = 1.4149999618530273;
	/// <summary>
	/// Neighbours sharing a row or column with this node; ConnectNode keeps each one at most once.
	/// </summary>
	private List<WalkCostNode> straightNodes;
	/// <summary>
	/// Neighbours differing in both x and y; every search scans them after the straight ones, so
	/// straight candidates sit at the front of potentialNextNodes.
	/// </summary>
	private List<WalkCostNode> diagonalNodes;
	/// <summary>
	/// Cost of stepping onto this node; it starts at the empty-tile cost and replaces any cheaper
	/// step cost in CalculateNeighbour.
	/// </summary>
	public int traversalCost;
	/// <summary>
	/// Per target type, the cheapest walk cost found so far, indexed by casting EntityType to int.
	/// </summary>
	public int[] distances;
	/// <summary>
	/// Per target type, the step distance (1.0 straight, diagonalDist diagonal) ignoring traversal
	/// costs; it also decides which cost the range-specific distances add.
	/// </summary>
	public double[] directDistances;
	/// <summary>
	/// Range-specific walk costs lowered in CalculateNeighbour and followed by GetRangedNodeRoute;
	/// they add the full step cost only where the neighbour's wall or defence direct distance
	/// exceeds the matching threshold.
	/// </summary>
	public int longRangeDistanceNonWall;
	public int shortRangeDistanceNonWall;
	public int shortRangeDistanceDefence;
	public TilePosition tilePos;
	public UnityEngine.Vector2 tileOffset;
	public float radius;
	/// <summary>
	/// One flag per row of the update array, set when the node is written into that row so it
	/// appears there at most once until CalculateNeighbours or ResetDistances clears it.
	/// </summary>
	public bool[] hasBeenAddedToUpdateArray = new bool[]{
		false,
		false
	};
	public TileEntity containedEntity;
	/// <summary>
	/// Scratch buffer shared by every GetBest search; only the first validCount entries of the
	/// latest search mean anything, so GetBesNodeFromValidSelections must read it before another
	/// search runs.
	/// </summary>
	private WalkCostNode[] potentialNextNodes;

	/// <summary>
	/// Percent chances, each compared against a value from Range(0, 100), of preferring a straight
	/// step and of repeating the previous direction.
	/// </summary>
	private int straightBias;
	private int continueBias;
	private int emptyTileWalkCost;
	private int emptyTileDiagonalWalkCost;
	
	/// <summary>
	/// Direct-distance limits that decide, in CalculateNeighbour, whether the short-range and
	/// long-range distances add the full step cost or only the empty-tile cost.
	/// </summary>
	private int shortRangeMapThreshold;
	private int longRangeMapThreshold;
	
	/// <summary>
	/// Every distance starts at zero and, since relaxation only lowers values, stays there until
	/// ResetDistances raises it.
	/// </summary>
	public WalkCostNode(TilePosition pos, UnityEngine.Vector2 offset, float radius, GlobalSettings settings) {
		this.straightNodes = new List<WalkCostNode>();
		this.diagonalNodes = new List<WalkCostNode>();
		this.traversalCost = settings.emptyTileWalkCost;
		this.emptyTileWalkCost = settings.emptyTileWalkCost;
		this.emptyTileDiagonalWalkCost = settings.emptyTileDiagonalWalkCost;
		this.tilePos = pos;
		this.tileOffset = offset;
		this.radius = radius;
		this.distances = new int[WalkCostNode.numDistances];
		this.directDistances = new double[WalkCostNode.numDistances];
		this.potentialNextNodes = new WalkCostNode[8];
		this.straightBias = settings.aiStraightBias;
		this.continueBias = settings.aiContinueBias;
		this.shortRangeMapThreshold = settings.shortRangeMapThreshold;
		this.longRangeMapThreshold = settings.longRangeMapThreshold;
	}

	/// <summary>
	/// Files the neighbour in the straight or diagonal list by position; a duplicate is ignored,
	/// and with reciprocate the reverse link is made with reciprocate false, which ends the
	/// recursion after one hop.
	/// </summary>
	public void ConnectNode(WalkCostNode node, bool reciprocate = true) {
		List<WalkCostNode> nodeList = this.GetNodeListForThisNode(node);

		if(!nodeList.Contains(node))
		{
			nodeList.Add(node);
			if(reciprocate)
			{
				node.ConnectNode(this, false);
			}
		}
	}

    private List<WalkCostNode> GetNodeListForThisNode(WalkCostNode node)
    {
        List<WalkCostNode> nodeList = this.straightNodes;
        if(this.IsDiagonal(node))
        {
            nodeList = this.diagonalNodes;
        }
        return nodeList;
    }

    /// <summary>
    /// True when both coordinates differ, whatever the gap; e.g. (2,3) to (3,4) is diagonal, (2,3)
    /// to (2,4) is straight.
    /// </summary>
    private bool IsDiagonal(WalkCostNode node)
    {
        return node.tilePos.x != this.tilePos.x && node.tilePos.y != this.tilePos.y;
    }

    /// <summary>
    /// Removes the link both ways: the mirrored call removes this node from the neighbour's list
    /// and calls back here, where the Contains check now fails and ends the recursion.
    /// </summary>
    public void DisconnectNeighbour(WalkCostNode node) {

		List<WalkCostNode> nodeList = this.GetNodeListForThisNode(node);

		if(nodeList.Contains(node))
		{
			nodeList.Remove(node);
			node.DisconnectNeighbour(this);

        }
	}

	/// <summary>
	/// One relaxation pass from this node: each straight neighbour is offered this node's values
	/// plus the empty-tile cost and 1.0, each diagonal one plus the diagonal cost and diagonalDist.
	/// Changed neighbours are written into row baseIndex of arrayToUpdate from column startIndex
	/// onward, and the count written is returned.
	/// </summary>
	public int CalculateNeighbours(int startIndex, int baseIndex, WalkCostNode[,] arrayToUpdate) {
		
		int numChanged = 0;
		// Clearing this node's own flags lets it be written into a row again when a later pass
		// improves it.
		this.hasBeenAddedToUpdateArray[0] = false;
		this.hasBeenAddedToUpdateArray[1] = false;
		// add straight non diagonal nodes
		int numStraightNodes = this.straightNodes.Count;

		for(int i = 0; i < numStraightNodes; i++)
		{
			numChanged = this.CalculateNeighbour(startIndex, baseIndex, arrayToUpdate, this.straightNodes[i], numChanged, this.emptyTileWalkCost, 1.0);
		}

		// add diagonalNodes

		int numDiagonalNodes = this.diagonalNodes.Count;

		for(int i = 0; i < numDiagonalNodes; i++)
		{
			numChanged = this.CalculateNeighbour(startIndex, baseIndex, arrayToUpdate, this.diagonalNodes[i], numChanged, this.emptyTileDiagonalWalkCost, diagonalDist);
		}

		return numChanged;
   	}

    private int CalculateNeighbour(int startIndex, int baseIndex, WalkCostNode[,] arrayToUpdate, WalkCostNode walkCostNode, int numChanged, int walkCostToAdd, double directDistanceToAdd)
    {
        bool changed = false;

        // The step cost is the larger of the base step cost and the neighbour's traversal cost;
        // e.g. base 10 onto a tile costing 30 adds 30.
        if (walkCostToAdd < walkCostNode.traversalCost)
        {
            walkCostToAdd = walkCostNode.traversalCost;
        }

        // Each target type is lowered separately: with this.distances[j] at 20 and step cost 30, a
        // neighbour at 60 drops to 50 and counts as changed, while one at 45 is left alone.
        for(int j = 0 ; j < numDistances ; j ++)
        {
            int distanceFromThis = this.distances[j] + walkCostToAdd;
            if(walkCostNode.distances[j] > distanceFromThis)
            {
                walkCostNode.distances[j] = distanceFromThis;
                changed = true;
            }

            double distanceFromThisD = this.directDistances[j] + directDistanceToAdd;
            if(walkCostNode.directDistances[j] > distanceFromThisD)
            {
                walkCostNode.directDistances[j] = distanceFromThisD;
                changed = true;
            }

        }

        int longRangeDistanceFromThis;

        // This runs after the loop above, so the neighbour's freshly lowered direct distances
        // decide the cost: full step cost only when its direct distance to walls exceeds
        // shortRangeMapThreshold, otherwise just the empty-tile cost.
        if (walkCostNode.directDistances[(int) EntityType.EntityType_Wall] > this.shortRangeMapThreshold)
        {
            longRangeDistanceFromThis = this.shortRangeDistanceNonWall + walkCostToAdd;
        }
        else
        {
            // we are not currently on a building tile so just pretend it has been crossed once
            longRangeDistanceFromThis = this.shortRangeDistanceNonWall + this.emptyTileWalkCost;
        }

        if (walkCostNode.shortRangeDistanceNonWall > longRangeDistanceFromThis)
        {
            walkCostNode.shortRangeDistanceNonWall = longRangeDistanceFromThis;
            changed = true;
        }

        // Same rule for the defence distance, judged by the neighbour's direct distance to
        // defensive buildings.
        if (walkCostNode.directDistances[(int)EntityType.EntityType_DefensiveBuilding] > this.shortRangeMapThreshold)
        {
            longRangeDistanceFromThis = this.shortRangeDistanceDefence + walkCostToAdd;
        }
        else
        {
            // we are not currently on a building tile so just pretend it has been crossed once
            longRangeDistanceFromThis = this.shortRangeDistanceDefence + this.emptyTileWalkCost;
        }
        if (walkCostNode.shortRangeDistanceDefence > longRangeDistanceFromThis)
        {
            walkCostNode.shortRangeDistanceDefence = longRangeDistanceFromThis;
            changed = true;
        }

        // The long-range distance compares the wall direct distance with longRangeMapThreshold
        // instead.
        if (walkCostNode.directDistances[(int)EntityType.EntityType_Wall] > this.longRangeMapThreshold)
        {
            longRangeDistanceFromThis = this.longRangeDistanceNonWall + walkCostToAdd;
        }
        else
        {
            // we are not moving through a building tile so treat it as an empty tile
            longRangeDistanceFromThis = this.longRangeDistanceNonWall + this.emptyTileWalkCost;
        }

        if (walkCostNode.longRangeDistanceNonWall > longRangeDistanceFromThis)
        {
            walkCostNode.longRangeDistanceNonWall = longRangeDistanceFromThis;
            changed = true;
        }

        if (changed)
        {
            // An index outside the flag array or arrayToUpdate is caught and logged; the neighbour
            // keeps its lowered values but is not written into the array.
            try
            {
                // The flag stops a neighbour improved from several nodes in one pass from being
                // written twice into the same row.
                if (!walkCostNode.hasBeenAddedToUpdateArray[baseIndex])
                {
                    walkCostNode.hasBeenAddedToUpdateArray[baseIndex] = true;
                    arrayToUpdate[baseIndex, (startIndex + numChanged)] = walkCostNode;
                    numChanged++;
                }
            }
            catch (System.Exception)
            {
                Logger.ErrorCh("gamelogic", ErrorCode.AI_ERROR, "Couldn't update array with baseIndex " + baseIndex + ", startIndex " + startIndex + ", numChanged " + numChanged);
            }
        }

        return numChanged;
    }

    /// <summary>
    /// Returns a new list with straight neighbours first; changing it leaves the links untouched.
    /// </summary>
    public List<WalkCostNode> GetAllNeighbours() {
		List<WalkCostNode> allNeighbours = new List<WalkCostNode>();

		allNeighbours.AddRange(this.straightNodes);
		allNeighbours.AddRange(this.diagonalNodes);
		return allNeighbours;
	}

	/// <summary>
	/// An out-of-range type logs a warning and yields 999 instead of throwing.
	/// </summary>
	public float GetDirectDistanceToTarget(EntityType targetType) {
		int target = (int)targetType;

		if(target < 0 || target >= this.directDistances.Length)
		{
			Logger.WarnCh("battle", "targetType not on directDistances: " + targetType + " length: " + this.directDistances.Length);
			return 999f;
		}

		return (float)this.directDistances[(int)targetType];
	}
	
	/// <summary>
	/// Bounds are checked against directDistances, which the constructor sizes the same as
	/// distances.
	/// </summary>
	public int GetDistanceToTarget(EntityType targetType) {
		int target = (int)targetType;

		if(target < 0 || target >= this.directDistances.Length)
		{
			Logger.Warn("battle", "targetType not on directDistances: " + targetType + " length: " + this.directDistances.Length);
			return 999;
		}

		return (int)this.distances[(int)targetType];
	}

	public override string ToString() {
		string s = "Walk node position: " + this.tilePos + ", Distances: ";
		for (int i = 0; i < numDistances; i++) {
			s += this.distances[i] + ", ";
		}
		s += "Cost: " + this.traversalCost;
		return s;
	}

	/// <summary>
	/// Only an actual change of entity resets the node, so setting the same entity again keeps its
	/// computed distances.
	/// </summary>
	public void SetEntity(TileEntity entity) {
		if(this.containedEntity != entity) {
			this.containedEntity = entity;
			this.ResetDistances();
			this.ResetPosition();
		}
	}

	/// <summary>
	/// Restores the default standing spot, zero offset and radius 0.4, discarding what the
	/// constructor was given.
	/// </summary>
	public void ResetPosition() {
		this.radius = 0.4f;
		this.tileOffset = new UnityEngine.Vector2(0.0f, 0.0f);
	}

	/// <summary>
	/// Raises every stored distance by 10000, then zeroes the slots the contained entity satisfies,
	/// so relaxation can spread outward from zeroed nodes.
	/// </summary>
	public void ResetDistances() {
		for(int i = 0 ; i < numDistances ; i ++)
		{
			this.distances[i] = 10000 + this.distances[i];
			this.directDistances[i] = 10000 + this.directDistances[i];

			if(this.containedEntity != null)
			{
				// For slot 5 and the wall slot an entity counts when its type value is at or below
				// the slot; every other slot needs an exact type match.
				if(i == 5 || i == (int)EntityType.EntityType_Wall)
				{
					// long range distance when you are sitting on a building is still zero
					if(this.containedEntity.entityType <= (EntityType)i)
					{
						this.distances[i] = 0;
						this.directDistances[i] = 0;
					}
				}
				else if(this.containedEntity.entityType == (EntityType)i)
				{
					this.distances[i] = 0;
					this.directDistances[i] = 0;
				}
			}
		}

		this.longRangeDistanceNonWall += 10000;
		this.shortRangeDistanceDefence += 10000;
		this.shortRangeDistanceNonWall += 10000;

		// Any entity other than a wall zeroes both non-wall distances; only a defensive building
		// zeroes the defence distance.
		if(this.containedEntity != null)
		{
			if(this.containedEntity.entityType != EntityType.EntityType_Wall)
			{
				this.longRangeDistanceNonWall = 0;
				this.shortRangeDistanceNonWall = 0;
			}
			if(this.containedEntity.entityType == EntityType.EntityType_DefensiveBuilding)
			{
				this.shortRangeDistanceDefence = 0;
			}
		}
		
		// Both flags are cleared so the node can be written into either row again.
		this.hasBeenAddedToUpdateArray[0] = false;
		this.hasBeenAddedToUpdateArray[1] = false;

	}

	/// <summary>
	/// Builds the route as the steps taken from this node, leaving this node out unless no step
	/// exists. p1 is tried first, then p2, then p3, and the first type that yields a step is kept
	/// for the whole route; walking stops at a node with no neighbour at least one empty-tile cost
	/// closer.
	/// </summary>
	public List<WalkCostNode> GetNodeRoute(EntityType p1, EntityType p2, EntityType p3)
	{
		List<WalkCostNode> res = new List<WalkCostNode>();
		EntityType type = p1;
		// A zero direction switches off the continue bias for the first step.
		TilePosition prevPos = new TilePosition(0, 0);
		
		// Grab the best tile from the current start tile
		WalkCostNode  bestNode = this.GetBestNode(type, prevPos);
		if(bestNode == null)
		{
			type = p2;
			bestNode = this.GetBestNode(type, prevPos);
		}
		
		if(bestNode == null)
		{
			type = p3;
			bestNode = this.GetBestNode(type, prevPos);
		}
		
		// With no step for any type the route is just this node: the loop adds it, and the next
		// search, using p3, again finds nothing.
		if(bestNode == null)
		{
			bestNode = this;
		}
		
		
		WalkCostNode nextNode;
		while(bestNode != null)
		{
			res.Add(bestNode);
			nextNode = bestNode.GetBestNode(type, prevPos);
			if(nextNode != null)
			{
				// The step's position difference becomes the direction for the next search, where
				// the continue bias may repeat it.
				prevPos = nextNode.tilePos - bestNode.tilePos;
			}
			bestNode = nextNode;
		}
		
		
		return res;
	}

	/// <summary>
	/// Works like GetNodeRoute but follows one range-specific distance for every step: longRange
	/// follows longRangeDistanceNonWall, otherwise a defensive-building priority follows
	/// shortRangeDistanceDefence and any other priority shortRangeDistanceNonWall.
	/// </summary>
	public List<WalkCostNode> GetRangedNodeRoute(EntityType priority, bool longRange)
	{
		List<WalkCostNode> res = new List<WalkCostNode>();
		TilePosition prevPos = new TilePosition(0, 0);
		
		// Grab the best tile from the current start tile
		WalkCostNode bestNode = null;

        if(longRange)
        {
            bestNode = this.GetBestLongRangeNode(prevPos);
        }
        else if(priority == EntityType.EntityType_DefensiveBuilding)
        {
            bestNode = this.GetBestShortRangeDefensiveNode(prevPos);
        }
        else
        {
            bestNode = this.GetBestShortRangeAnyBuildingNode(prevPos);
        }

		// With no first step the route holds only this node, because the loop's search from this
		// node fails the same way.
		if(bestNode == null)
		{
			bestNode = this;
		}
		
		WalkCostNode nextNode;
		while(bestNode != null)
		{
			res.Add(bestNode);

            nextNode = null;

            if(longRange)
            {
                nextNode = bestNode.GetBestLongRangeNode(prevPos);
            }
            else if(priority == EntityType.EntityType_DefensiveBuilding)
            {
                nextNode = bestNode.GetBestShortRangeDefensiveNode(prevPos);
            }
            else
            {
                nextNode = bestNode.GetBestShortRangeAnyBuildingNode(prevPos);
            }

            if(nextNode != null)
			{
				prevPos = nextNode.tilePos - bestNode.tilePos;
			}
			bestNode = nextNode;

        }

		return res;
	}

    /// <summary>
    /// Same selection as GetBestNode, judged by shortRangeDistanceDefence.
    /// </summary>
    private WalkCostNode GetBestShortRangeDefensiveNode(TilePosition direction)
    {
        int bestDistanceForTileExceptWalls = this.shortRangeDistanceDefence - this.emptyTileWalkCost;
        bool checkDirection = (direction.x != 0 || direction.y != 0);

        int validCount = 0;
        int validStraightCount = 0;

        foreach (WalkCostNode node in straightNodes)
        {
            if (node.shortRangeDistanceDefence < bestDistanceForTileExceptWalls)
            {
                bestDistanceForTileExceptWalls = node.shortRangeDistanceDefence;
                potentialNextNodes[0] = node;
                validCount = 1;
                validStraightCount = 1;
            }
            else if (node.shortRangeDistanceDefence == bestDistanceForTileExceptWalls)
            {
                bestDistanceForTileExceptWalls = node.shortRangeDistanceDefence;
                potentialNextNodes[validCount] = node;
                validCount++;
                validStraightCount++;
            }
        }

        foreach (WalkCostNode node in diagonalNodes)
        {
            if (node.shortRangeDistanceDefence < bestDistanceForTileExceptWalls)
            {
                bestDistanceForTileExceptWalls = node.shortRangeDistanceDefence;
                potentialNextNodes[0] = node;
                validCount = 1;
                validStraightCount = 0;
            }
            else if (node.shortRangeDistanceDefence == bestDistanceForTileExceptWalls)
            {
                bestDistanceForTileExceptWalls = node.shortRangeDistanceDefence;
                potentialNextNodes[validCount] = node;
                validCount++;
            }
        }

        return GetBesNodeFromValidSelections(direction, validCount, validStraightCount, checkDirection);
    }

    /// <summary>
    /// Same selection as GetBestNode, judged by shortRangeDistanceNonWall.
    /// </summary>
    private WalkCostNode GetBestShortRangeAnyBuildingNode(TilePosition direction)
    {
        int bestDistance = this.shortRangeDistanceNonWall - this.emptyTileWalkCost;
        bool checkDirection = (direction.x != 0 || direction.y != 0);

        int validCount = 0;
        int validStraightCount = 0;

        foreach (WalkCostNode node in straightNodes)
        {
            if (node.shortRangeDistanceNonWall < bestDistance)
            {
                bestDistance = node.shortRangeDistanceNonWall;
                potentialNextNodes[0] = node;
                validCount = 1;
                validStraightCount = 1;
            }
            else if (node.shortRangeDistanceNonWall == bestDistance)
            {
                bestDistance = node.shortRangeDistanceNonWall;
                potentialNextNodes[validCount] = node;
                validCount++;
                validStraightCount++;
            }
        }

        foreach (WalkCostNode node in diagonalNodes)
        {
            if (node.shortRangeDistanceNonWall < bestDistance)
            {
                bestDistance = node.shortRangeDistanceNonWall;
                potentialNextNodes[0] = node;
                validCount = 1;
                validStraightCount = 0;
            }
            else if (node.shortRangeDistanceNonWall == bestDistance)
            {
                bestDistance = node.shortRangeDistanceNonWall;
                potentialNextNodes[validCount] = node;
                validCount++;
            }
        }

        return GetBesNodeFromValidSelections(direction, validCount, validStraightCount, checkDirection);
    }

    /// <summary>
    /// Same selection as GetBestNode, judged by longRangeDistanceNonWall; the else branches' &lt;=
    /// can only match equal values, since smaller ones take the first branch.
    /// </summary>
    private WalkCostNode GetBestLongRangeNode(TilePosition direction)
	{
		int bestDistanceForTileExceptWalls = this.longRangeDistanceNonWall - this.emptyTileWalkCost;
		bool checkDirection = (direction.x != 0 || direction.y != 0);

		int validCount = 0;
		int validStraightCount = 0;

		foreach(WalkCostNode node in straightNodes)
		{
            if(node.longRangeDistanceNonWall < bestDistanceForTileExceptWalls)
            {
                bestDistanceForTileExceptWalls = node.longRangeDistanceNonWall;
                potentialNextNodes[0] = node;
                validCount = 1;
                validStraightCount = 1;
            }
            else if (node.longRangeDistanceNonWall <= bestDistanceForTileExceptWalls)
			{
				bestDistanceForTileExceptWalls = node.longRangeDistanceNonWall;
				this.potentialNextNodes[validCount] = node;
				validCount++;
				validStraightCount++;
			}
		}

		foreach(WalkCostNode node in diagonalNodes)
		{
            if (node.longRangeDistanceNonWall < bestDistanceForTileExceptWalls)
            {
                bestDistanceForTileExceptWalls = node.longRangeDistanceNonWall;
                potentialNextNodes[0] = node;
                validCount = 1;
                validStraightCount = 0;
            }
            else if (node.longRangeDistanceNonWall <= bestDistanceForTileExceptWalls)
            {
                bestDistanceForTileExceptWalls = node.longRangeDistanceNonWall;
                this.potentialNextNodes[validCount] = node;
                validCount++;
            }
        }

		return GetBesNodeFromValidSelections(direction, validCount, validStraightCount, checkDirection);
	}

	/// <summary>
	/// Collects the neighbours tied at the lowest distance for priority, provided it is at least
	/// emptyTileWalkCost below this node's own; e.g. own 50 with cost 10 admits only neighbours at
	/// 40 or less.
	/// </summary>
	public WalkCostNode GetBestNode(EntityType priority, TilePosition direction)
	{
		int bestDistanceForTileExceptWalls = this.distances[(int)priority] - this.emptyTileWalkCost;
		bool checkDirection = (direction.x != 0 || direction.y != 0);

		int validCount = 0;
		int validStraightCount = 0;

		foreach(WalkCostNode node in this.straightNodes)
		{
			int nodeDistance = node.distances[(int)priority];
			if(nodeDistance < bestDistanceForTileExceptWalls)
			{
				bestDistanceForTileExceptWalls = nodeDistance;
				// A strictly better straight neighbour restarts the candidate list with one
				// straight entry.
				this.potentialNextNodes[0] = node;
				validCount = 1;
				validStraightCount = 1;
			}
			else if(nodeDistance == bestDistanceForTileExceptWalls)
			{
				bestDistanceForTileExceptWalls = nodeDistance;
				this.potentialNextNodes[validCount] = node;
				validCount++;
				validStraightCount++;
			}
		}

		foreach(WalkCostNode node in this.diagonalNodes)
		{
			int nodeDistance = node.distances[(int)priority];
			if(nodeDistance < bestDistanceForTileExceptWalls)
			{
				bestDistanceForTileExceptWalls = nodeDistance;
				this.potentialNextNodes[0] = node;
				validCount = 1;
				// A strictly better diagonal drops all straight candidates, so validStraightCount
				// goes to zero.
				validStraightCount = 0;
			}
			else if(nodeDistance == bestDistanceForTileExceptWalls)
			{
				bestDistanceForTileExceptWalls = nodeDistance;
				this.potentialNextNodes[validCount] = node;
				validCount++;
			}
		}

		return GetBesNodeFromValidSelections(direction, validCount, validStraightCount, checkDirection);
	}

	/// <summary>
	/// Picks among the first validCount entries of potentialNextNodes and returns null when there
	/// are none; straight candidates sit at the front, so reducing the random choice modulo
	/// validStraightCount limits it to them.
	/// </summary>
	private WalkCostNode GetBesNodeFromValidSelections(TilePosition direction, int validCount, int validStraightCount, bool checkDirection)
	{
		if(validCount == 0)
		{
			return null;
		}

		bool needStraight = false;
		// The straight bias is rolled only when straight and diagonal candidates tie; e.g.
		// straightBias 70 forces a straight step when Range(0, 100) returns less than 70.
		if(validStraightCount > 0 && validCount > validStraightCount)
		{
			// check the straight bias tickets
			if(this.straightBias > BattleRandomGenerator.GetInstance().Range(0, 100))
			{
				needStraight = true;
			}
		}
		
		// With a previous direction, a successful continue roll returns the first candidate that
		// repeats that step; if none does, the random pick below runs.
		if(checkDirection && continueBias > BattleRandomGenerator.GetInstance().Range(0, 100))
		{
			for(int i = 0 ; i < validCount ; i ++)
			{
				TilePosition newPos = potentialNextNodes[i].tilePos - this.tilePos;
                if (newPos == direction)
				{
					return potentialNextNodes[i];
				}
			}
		}
		
		// e.g. choice 8 with three candidates, two of them straight: needStraight gives index 8 %
		// 2 = 0, otherwise 8 % 3 = 2.
		int choice = BattleRandomGenerator.GetInstance().Range(0, 10);
		if(needStraight)
		{
			choice %= validStraightCount;
		}
		else
		{
            choice %= validCount;
		}
		return potentialNextNodes[choice];
	}
}
