/*
 * Runs a looping patrol script for a unit until an opponent comes within its attack radius. The
 * script is split into instructions when the component is built. Wait and win count down a timer,
 * waitforbattle holds until StartBattle, and walk moves the unit. Walking is steered through
 * velocity and recomputed on each ArrivedAtTile. On every update, in both pre-battle and battle,
 * an opponent in range (or an empty script) turns the unit into a defender: defensive and attack
 * components are added and patrolling stops for good.
 */
using System.Collections.Generic;
using UnityEngine;

public class PatrollerEntityComponent : TileEntityComponent
{
	private float speed;

	/// <summary>
	/// Copy of the instruction at currentInstructionIndex, read by DoUpdate and SetVelocity.
	/// </summary>
	private PatrolInstruction currentInstruction;

	private List<PatrolInstruction> patrolInstructions;

	private float range;

	private int currentInstructionIndex;

	private float waitTimer;

	private bool donePatrolling;

	private bool battleStarted;

	/// <summary>
	/// Nesting depth of back-to-back walk instructions that are already satisfied; see SetVelocity.
	/// </summary>
	private int skippedInstructions;

	public PatrollerEntityComponent(string patrolScript, float attackRadius)
	{
		patrolInstructions = ParseScript(patrolScript);
		range = attackRadius;
	}

	public override void StartBattle()
	{
		base.StartBattle();
		battleStarted = true;
	}

	private List<PatrolInstruction> ParseScript(string script)
	{
		List<PatrolInstruction> instructions = new List<PatrolInstruction>();
		string[] entries = StringUtils.SplitByPipe(script);
		for (int i = 0; i < entries.Length; i++)
		{
			PatrolInstruction item = ParseInstruction(entries[i]);
			instructions.Add(item);
		}
		return instructions;
	}

	private PatrolInstruction ParseInstruction(string instruction)
	{
		PatrolInstruction result = default(PatrolInstruction);
		result.type = PatrolType.invalid;
		string[] parts = StringUtils.SplitByColon(instruction);
		// Each entry needs exactly one colon, such as "walk:3,4" or "wait:2". Waitforbattle also
		// needs the colon, but its argument is ignored and its time stays 0.
		if (parts.Length == 2)
		{
			string command = parts[0];
			if (command.ToLower() == "walk")
			{
				List<int> list = StringUtils.SplitToIntByComma(parts[1]);
				if (list.Count == 2)
				{
					result.type = PatrolType.walk;
					result.target = new TilePosition(list[0], list[1]);
				}
			}
			else if (command.ToLower() == "wait")
			{
				List<float> times = StringUtils.SplitToFloatByComma(parts[1]);
				if (times.Count == 1)
				{
					result.type = PatrolType.wait;
					result.time = times[0];
				}
			}
			else if (command.ToLower() == "win")
			{
				List<float> times = StringUtils.SplitToFloatByComma(parts[1]);
				if (times.Count == 1)
				{
					result.type = PatrolType.win;
					result.time = times[0];
				}
			}
			else if (command.ToLower() == "waitforbattle")
			{
				result.type = PatrolType.waitForBattle;
			}
		}
		// Unparsed entries are logged but still added, with type invalid.
		if (result.type == PatrolType.invalid)
		{
			Logger.ErrorCh("battle", ErrorCode.GAMELOGIC_ERROR, "Failed to parse patrol instruction " + instruction);
		}
		return result;
	}

	public override void Init()
	{
		speed = parent.Parameters.moveTilePerSec;
		// Starts at index 0 without incrementing.
		GoToNextInstruction(false);
	}

	private void GoToNextInstruction(bool increment = true)
	{
		if (increment)
		{
			currentInstructionIndex++;
		}
		if (patrolInstructions.Count > 0)
		{
			// Past the last instruction the script wraps to the first, so a patrol never ends by
			// itself.
			if (currentInstructionIndex >= patrolInstructions.Count)
			{
				currentInstructionIndex = 0;
			}
			currentInstruction = patrolInstructions[currentInstructionIndex];
			ProcessStartOfNewInstruction();
		}
		else
		{
			// An empty script goes straight to attack mode.
			GoToAttackMode();
		}
	}

	private void ProcessStartOfNewInstruction()
	{
		switch (currentInstruction.type)
		{
		case PatrolType.walk:
			parent.SetState(TileEntityStateType.TileEntityState_Walking);
			SetVelocity();
			break;
		case PatrolType.wait:
			parent.SetState(TileEntityStateType.TileEntityState_Idle);
			waitTimer = currentInstruction.time;
			parent.velocity = Vector2.zero;
			break;
		case PatrolType.win:
			parent.SetState(TileEntityStateType.TileEntityState_Celebrate);
			waitTimer = currentInstruction.time;
			parent.velocity = Vector2.zero;
			break;
		case PatrolType.waitForBattle:
			parent.SetState(TileEntityStateType.TileEntityState_Idle);
			waitTimer = currentInstruction.time;
			parent.velocity = Vector2.zero;
			break;
		}
	}

	private void ConsiderGoingToAttackMode()
	{
		List<TileEntity> allOpponentsForEntityWithinExactRange = parent.parentTileMap.GetAllOpponentsForEntityWithinExactRange(parent, range, parent.GetTilePos(), parent.GetFullTilePositionForCentre());
		if (allOpponentsForEntityWithinExactRange.Count > 0)
		{
			GoToAttackMode();
		}
	}

	private void GoToAttackMode()
	{
		// The new components are added and initialised in order, and donePatrolling then stops
		// DoUpdate and HandleMessage from steering again.
		parent.SetState(TileEntityStateType.TileEntityState_Idle);
		DefensiveUnitEntityComponent component = new DefensiveUnitEntityComponent();
		parent.AddComponent(component);
		component.Init();
		AttackTileEntityComponent attackComponent = new AttackTileEntityComponent();
		parent.AddComponent(attackComponent);
		attackComponent.Init();
		donePatrolling = true;
	}

	public override void PreBattleUpdate(float timeDelta)
	{
		DoUpdate(timeDelta);
	}

	public override void Update(float timeDelta)
	{
		DoUpdate(timeDelta);
	}

	private void DoUpdate(float timeDelta)
	{
		// Walk instructions do not advance here; they advance in SetVelocity when the target tile
		// is reached.
		if (!donePatrolling && parent.IsAlive())
		{
			switch (currentInstruction.type)
			{
			case PatrolType.wait:
			case PatrolType.win:
				waitTimer -= timeDelta;
				if (waitTimer <= 0f)
				{
					GoToNextInstruction();
				}
				break;
			case PatrolType.waitForBattle:
				if (battleStarted)
				{
					GoToNextInstruction();
				}
				break;
			}
			// The range check runs on every live tick, including one where the instruction just
			// changed.
			ConsiderGoingToAttackMode();
		}
	}

	public override void Destroy()
	{
	}

	public override void HandleMessage(TileEntityMessageType msg, object payload)
	{
		if (parent.IsAlive() && !donePatrolling && msg == TileEntityMessageType.ArrivedAtTile && payload != null && payload is TileEntityMoveResult)
		{
			SetVelocity();
		}
	}

	private bool IsPositionValid(TilePosition tilePos)
	{
		bool result = true;
		// Only an in-bounds blocked tile that holds an entity counts as invalid; out-of-bounds
		// tiles count as valid and are clamped below.
		if (parent.parentTileMap.IsPositionBlocked(tilePos) && parent.parentTileMap.IsTileWithinBounds(tilePos.x, tilePos.y))
		{
			TileEntity containedEntity = parent.parentTileMap.GetNodeAtPosition(tilePos).containedEntity;
			if (containedEntity != null)
			{
				result = false;
			}
		}
		return result;
	}

	public void SetVelocity()
	{
		if (currentInstruction.type != PatrolType.walk)
		{
			return;
		}
		TilePosition target = currentInstruction.target;
		TilePosition tilePos = parent.GetTilePos();
		if (tilePos == target)
		{
			// Reaching the target advances the script, which re-enters SetVelocity if the next
			// step is a walk. The counter stops runs of walks already met. With two walks both at
			// the current tile, the count goes 0 to 1 to 2, and the third nested call sees 2 >= 2
			// and idles the unit. The counter is reset once the chain returns.
			if (skippedInstructions >= patrolInstructions.Count)
			{
				parent.SetState(TileEntityStateType.TileEntityState_Idle);
				parent.velocity = Vector2.zero;
				return;
			}
			skippedInstructions++;
			GoToNextInstruction();
			skippedInstructions = 0;
			return;
		}
		TilePosition value = tilePos;
		bool found = false;
		float bestDistanceSq = 0f;
		// Of the eight neighbours, the valid one nearest the target by squared distance wins; on a
		// tie the first one checked wins.
		for (int i = -1; i <= 1; i++)
		{
			for (int j = -1; j <= 1; j++)
			{
				if (j != 0 || i != 0)
				{
					TilePosition neighbour = new TilePosition(i, j);
					neighbour += tilePos;
					bool free = IsPositionValid(neighbour);
					if (free)
					{
						Vector2 toTarget = target.ToVector2() - neighbour.ToVector2();
						float sqrMagnitude = toTarget.sqrMagnitude;
						if (!found || sqrMagnitude < bestDistanceSq)
						{
							bestDistanceSq = sqrMagnitude;
							found = true;
							value = neighbour;
						}
					}
				}
			}
		}
		// Aims straight at the target if no neighbour is valid.
		Vector2 direction = target.ToVector2() - parent.GetFullTilePositionForCentre();
		if (found)
		{
			if (value.x < 0)
			{
				value.x = 0;
			}
			if (value.y < 0)
			{
				value.y = 0;
			}
			if (value.x >= parent.parentTileMap.size.x)
			{
				value.x = parent.parentTileMap.size.x - 1;
			}
			if (value.y >= parent.parentTileMap.size.y)
			{
				value.y = parent.parentTileMap.size.y - 1;
			}
			WalkCostNode nodeAtPosition = parent.parentTileMap.GetNodeAtPosition(value);
			// Aims at the chosen node's centre, tile position plus offset, measured from the
			// unit's own centre.
			direction = nodeAtPosition.tilePos.ToVector2() + nodeAtPosition.tileOffset - parent.GetFullTilePositionForCentre();
		}
		// The direction is normalised, so the unit moves at speed tiles per second whatever the
		// distance.
		Vector2 moveDirection = direction.normalized;
		parent.velocity = moveDirection * speed;
	}
}
