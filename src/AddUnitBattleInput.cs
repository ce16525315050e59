/*
 * Deploys a single troop at a tile, optionally facing a direction, and records whether it was free
 * and which pool it draws from. InputToBattle first asks the battle whether that troop type can
 * still be deployed from the given pool, then adds it. PopulateToTransferObject writes unit,
 * variation, position, free flag and any direction for replays.
 */
using com.torvinex.panda.proto;

public class AddUnitBattleInput : BattleInput
{
	public TilePosition position;
	public string unitId;
	public string variationId;
	public bool free;
	/// <summary>
	/// The spend pool is not written by PopulateToTransferObject, so inputs read back from a replay
	/// are rebuilt with SpendTroopType.Regular.
	/// </summary>
	private SpendTroopType spendType;
	/// <summary>
	/// Null means no facing; the constructor without a direction leaves it null, and both
	/// deployment and serialization then take the plain path.
	/// </summary>
	public TilePosition? direction;
	
	public AddUnitBattleInput(string id, string variationId, TilePosition pos, bool freeUnit, SpendTroopType spendType)
	{
		unitId = id;
		this.variationId = variationId;
		position = pos;
		free = freeUnit;
		this.spendType = spendType;
		direction = null;
	}
	
	public AddUnitBattleInput(string id, string variationId, TilePosition pos, bool freeUnit, SpendTroopType spendType, TilePosition direction)
	{
		unitId = id;
		this.variationId = variationId;
		position = pos;
		free = freeUnit;
		this.spendType = spendType;
		this.direction = direction;
	}

	public string UnitId
	{
		get { return unitId; }
	}
	
	public override bool InputToBattle(BattleManager battle)
	{
		TroopTemplate unit = GameManager.instance.gameConfig.getTroopTemplate(unitId, true);
		// The deploy check uses the template's id rather than the stored unitId.
		if(battle.CanDeployTroopType(unit.id, spendType))
		{
			if(!direction.HasValue)
			{
				battle.AddEntityToWorld(unit, position, spendType, variationId);	
			}
			else
			{
				battle.AddEntityToWorld(unit, position, spendType, variationId, direction.Value);
			}
			return true;
		}
		return false;
	}
	
	public override BattleInputTO PopulateToTransferObject()
	{
		BattleInputTO to = new BattleInputTO();
		AddUnitTO addUnit = new AddUnitTO();
		addUnit.x = position.x;
		addUnit.y = position.y;
		addUnit.frameNumber = frameNumber;
		addUnit.unitID = unitId;
		addUnit.freeUnit = free;
		// Direction fields are written only when a direction exists; otherwise they keep the
		// transfer object's defaults.
		if(direction.HasValue)
		{
			addUnit.directionX = direction.Value.x;
			addUnit.directionY = direction.Value.y;
		}
		addUnit.variationId = variationId;
		to.addUnit = addUnit;
		to.type = BattleInputTypeTO.AddUnit;
		return to;
	}
	
	public override string ToString()
	{
		// Unit u at (2,5) facing (3,5) on frame 40 gives "Add u [2,5 -> 3, 5 ] 40".
		return "Add " + unitId + " [" + position.x + "," + position.y + (direction.HasValue ? " -> " + direction.Value.x + ", " + direction.Value.y : string.Empty) + " ] " + frameNumber;
	}
}
