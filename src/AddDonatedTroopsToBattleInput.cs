/*
 * Deploys a player's donated troops as one batch at one tile; they can arrive as unit ids,
 * transfer objects or donation records. Unlike bonus troops, there is no building tie:
 * InputToBattle checks a single battle-wide flag. PopulateToTransferObject serializes the
 * position, frame and units for replays.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class AddDonatedTroopsToBattleInput : BattleInput
{
	public TilePosition position;
	public List<TroopWithVariation> units;

	public AddDonatedTroopsToBattleInput(List<string> ids, TilePosition pos)
	{
		units = ids.ConvertAll(TroopWithVariation.CreateFromUnitId);
		position = pos;
	}

	public AddDonatedTroopsToBattleInput(List<TroopWithVariationTO> units, TilePosition pos)
	{
		this.units = units.ConvertAll(TroopWithVariation.CreateFromTO);
		position = pos;
	}

	public AddDonatedTroopsToBattleInput(List<TroopDonation> units, TilePosition pos)
	{
		this.units = units.ConvertAll(TroopWithVariation.CreateFromTroopDonation);
		position = pos;
	}

	public override bool InputToBattle(BattleManager battle)
	{
		// Once the battle reports donated troops as spent, later inputs return false; the only
		// battle call made here is AddEntityToWorld with SpendTroopType.Donated.
		if(!battle.HasSpentDonatedAttackingTroops())
		{
			foreach(TroopWithVariation u in units)
			{
				TroopTemplate unit = GameManager.instance.gameConfig.getTroopTemplate(u.unitId, true);
				battle.AddEntityToWorld(unit, position, SpendTroopType.Donated, u.variationId);
			}
			return true;
		}
		return false;
	}

	public override BattleInputTO PopulateToTransferObject()
	{
		BattleInputTO to = new BattleInputTO();
		AddDonatedUnitsTO addDonatedUnits = new AddDonatedUnitsTO();
		addDonatedUnits.x = position.x;
		addDonatedUnits.y = position.y;
		addDonatedUnits.frameNumber = frameNumber;
		// Each unit becomes its own TroopWithVariationTO that keeps its variation; the plain
		// unitIDs list, which the replay reader also accepts, is left unfilled.
		foreach(TroopWithVariation u in units)
		{
			TroopWithVariationTO unit = new TroopWithVariationTO();
			unit.unitId = u.unitId;
			unit.variationId = u.variationId;
			addDonatedUnits.units.Add(unit);
		}
		to.addDonatedUnits = addDonatedUnits;
		to.type = BattleInputTypeTO.AddDonatedUnits;
		return to;
	}
}
