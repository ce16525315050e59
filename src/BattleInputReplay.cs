/*
 * Holds a recorded battle: the attacker's and defender's starting states and a list of inputs,
 * each stamped with a frame number. It rebuilds inputs from transfer objects by type and can write
 * them back out. During playback it queues each input on the battle when that input's frame comes
 * up. StartReplay must run before ProcessInputs, which expects the inputs sorted by frame and must
 * be called with every frame in turn.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class BattleInputReplay
{
	public PlayerStateTO initialAttackState;
	public PlayerStateTO initialDefenseState;
	
	public List<BattleInput> inputs;
	
	/// <summary>
	/// Frame of the next input to play, or -1 once all inputs have been queued.
	/// </summary>
	public int nextFrame;
	public int nextFrameIndex;
	
	public BattleInputReplay()
	{
		// do nothing
	}
	
	public BattleInputReplay(List<BattleInput> pInputs, PlayerStateTO pInitialAttackState, PlayerStateTO pInitialDefenderState)
	{
		inputs = pInputs;
		initialAttackState = pInitialAttackState;
		initialDefenseState = pInitialDefenderState;
	}
	
	public void StartReplay()
	{
		nextFrameIndex = 0;
		CalculateNextFrame();
	}
	
	private void CalculateNextFrame()
	{
		if(nextFrameIndex < inputs.Count)
		{
			nextFrame = inputs[nextFrameIndex].frameNumber;	
		}
		else
		{
			nextFrame = -1;	
		}
	}
	
	public void ProcessInputs(int frame, BattleManager battle)
	{
		// A loop rather than a single check lets several inputs share one frame: with inputs at
		// frames 5, 5 and 9, both frame-5 inputs are queued when frame 5 arrives and nextFrame
		// becomes 9. An input whose frame is earlier than the current one is never reached, and
		// playback stops advancing there.
		while(frame == nextFrame)
		{
			battle.QueueInput(inputs[nextFrameIndex]);
			nextFrameIndex++;	
			CalculateNextFrame();
		}
	}
	
	public bool HasInputsRemaining()
	{
		// Stays true until the index passes the end of the list, since only CalculateNextFrame
		// sets -1.
		return !(nextFrame == -1);
	}
	
	public BattleReplayTO PopulateToTransferObject(bool includeDefender = true)
	{
		BattleReplayTO to = new BattleReplayTO();
		foreach(BattleInput i in inputs)
		{
			to.battleInputs.Add(i.PopulateToTransferObject());
		}
		to.attackerState = initialAttackState;
		// Passing false leaves defenderState unset in the output.
		if(includeDefender)
		{
			to.defenderState = initialDefenseState;
		}
		return to;
	}

	public void PopulateFromTransferObject(BattleReplayTO replayTO)
	{
		// A null replay clears both states and adds no inputs.
		initialAttackState = replayTO != null ? replayTO.attackerState : null;
		initialDefenseState = replayTO != null ? replayTO.defenderState : null;

		// Existing inputs are kept, so a second call appends the new replay's inputs after the
		// earlier ones.
		if (inputs == null)
		{
			inputs = new List<BattleInput>();
		}

		if(replayTO != null)
		{
			AddBattleInputTOs(replayTO.battleInputs);
		}
	}

	public void PopulateFromBattleInputToList(List<BattleInputTO> replay)
	{
		if (inputs == null)
		{
			inputs = new List<BattleInput>();
		}

		if (replay == null)
		{
			Logger.ErrorCh("battle", ErrorCode.GAMELOGIC_ERROR, "Trying to import null replay!");
			return;
		}

		AddBattleInputTOs(replay);
	}
	
	private void AddBattleInputTOs(List<BattleInputTO> replay)
	{
		foreach(BattleInputTO bi in replay)
		{
			BattleInput input = null;
			if(bi.type == BattleInputTypeTO.AddUnit)
			{
				AddUnitTO unitDetails = bi.addUnit;
				// Only position, id, variation and free flag are read; the spend pool is always
				// Regular and no direction is set.
				input = new AddUnitBattleInput (unitDetails.unitID, unitDetails.variationId, new TilePosition(unitDetails.x, unitDetails.y), unitDetails.freeUnit, SpendTroopType.Regular);
				input.frameNumber = unitDetails.frameNumber;
			}
			else if(bi.type == BattleInputTypeTO.AddDonatedUnits)
			{
				AddDonatedUnitsTO addDonatedUnits = bi.addDonatedUnits;

				// Records that carry units with variations use them; when that list is null or
				// empty, the plain unitIDs list is used instead.
				if (addDonatedUnits.units != null && addDonatedUnits.units.Count > 0)
				{
					input = new AddDonatedTroopsToBattleInput(addDonatedUnits.units, new TilePosition(addDonatedUnits.x, addDonatedUnits.y));
				}
				else
				{
					input = new AddDonatedTroopsToBattleInput(addDonatedUnits.unitIDs, new TilePosition(addDonatedUnits.x, addDonatedUnits.y));
				}
				input.frameNumber = addDonatedUnits.frameNumber;
			}
			else if(bi.type == BattleInputTypeTO.AddBonusUnits)
			{
				AddBonusUnitsTO addBonusUnits = bi.addBonusUnits;
				// Same choice as for donated troops, with the camp's building id passed along.
				if (addBonusUnits.units != null && addBonusUnits.units.Count > 0)
				{
					input = new AddBonusTroopsToBattleInput(addBonusUnits.buildingId, addBonusUnits.units, new TilePosition(addBonusUnits.x, addBonusUnits.y));
				}
				else
				{
					input = new AddBonusTroopsToBattleInput(addBonusUnits.buildingId, addBonusUnits.unitIDs, new TilePosition(addBonusUnits.x, addBonusUnits.y));
				}
				input.frameNumber = addBonusUnits.frameNumber;
			}
			else if(bi.type == BattleInputTypeTO.EndBattle)
			{
				EndBattleTO endBattle = bi.endBattle;
				// An end-battle record is replayed as a retreat at its frame.
				input = new RetreatBattleInput();
				input.frameNumber = endBattle.frameNumber;
			}
			else if(bi.type == BattleInputTypeTO.PlayerSelectedCollectableToCongratulate)
			{
				SelectCollectableTO collect = bi.selectCollectable;
				input = new SelectStolenCollectableBattleInput(collect.collectableId);
				// A collectable selection has no stored frame and is always replayed at frame 1.
				input.frameNumber = 1;
			}
			else if(bi.type == BattleInputTypeTO.AddHero)
			{
				AddHeroTO addHero = bi.addHero;
				input = new AddHeroBattleInput(addHero.heroId, new TilePosition(addHero.x, addHero.y));
				input.frameNumber = addHero.frameNumber;
			}
			// Record types not handled above, including Interval, are skipped.
			if(input != null)
			{
				inputs.Add(input);
			}
		}
	}
}
