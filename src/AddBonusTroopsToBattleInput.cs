/*
 * Deploys a group of bonus troops at one tile and ties them to the camp building that supplied
 * them. The troops can be built from plain unit ids or from transfer objects. InputToBattle
 * deploys them only if that camp has not already been spent, then records the spending through a
 * SpentCampTO. PopulateToTransferObject writes the same building id, position, frame and units
 * back out for replays.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class AddBonusTroopsToBattleInput : BattleInput
{
	public TilePosition position;
	public List<TroopWithVariation> units;
	public SpentCampTO spentCamp;

	public AddBonusTroopsToBattleInput(int id, List<string> ids, TilePosition pos)
	{
		// ids must hold at least one entry, because the camp record below reads units[0] and an
		// empty list throws there.
		units = ids.ConvertAll(TroopWithVariation.CreateFromUnitId);
		position = pos;

		spentCamp = new SpentCampTO();
		spentCamp.buildingId = id;
		spentCamp.troopCount = units.Count;
		// The camp records one troop id, taken from the first unit, plus the total count; three
		// units give troopCount 3 with the first unit's id.
		spentCamp.troopId = units[0].unitId;
	}

	public AddBonusTroopsToBattleInput(int id, List<TroopWithVariationTO> units, TilePosition pos)
	{
		this.units = units.ConvertAll(TroopWithVariation.CreateFromTO);
		position = pos;

		spentCamp = new SpentCampTO();
		spentCamp.buildingId = id;
		// Here units is the parameter list of transfer objects rather than the field, but its
		// count and first unitId match the converted list.
		spentCamp.troopCount = units.Count;
		spentCamp.troopId = units[0].unitId;
	}

	public override bool InputToBattle(BattleManager battle)
	{
		bool ok = false;
		// A camp can be spent once per battle, so a repeat input for the same building returns
		// false and adds nothing.
		if(!battle.HasSpentBonusCamp(spentCamp.buildingId))
		{
			foreach(TroopWithVariation u in units)
			{
				TroopTemplate unit = GameManager.instance.gameConfig.getTroopTemplate(u.unitId, true);
				battle.AddEntityToWorld(unit, position, SpendTroopType.Bonus, u.variationId);
			}
			// The camp is marked spent only after every unit has been placed.
			battle.SpendBonusAttackingTroops(spentCamp);
			ok = true;
		}
		return ok;
	}

	public override BattleInputTO PopulateToTransferObject()
	{
		BattleInputTO to = new BattleInputTO();
		AddBonusUnitsTO addBonusUnits = new AddBonusUnitsTO();
		addBonusUnits.buildingId = spentCamp.buildingId;
		addBonusUnits.x = position.x;
		addBonusUnits.y = position.y;
		addBonusUnits.frameNumber = frameNumber;
		foreach(TroopWithVariation u in units)
		{
			TroopWithVariationTO unit = new TroopWithVariationTO();
			unit.unitId = u.unitId;
			unit.variationId = u.variationId;
			addBonusUnits.units.Add(unit);
		}
		to.addBonusUnits = addBonusUnits;
		to.type = BattleInputTypeTO.AddBonusUnits;
		return to;
	}
}
