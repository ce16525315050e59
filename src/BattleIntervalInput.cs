/*
 * A placeholder battle input that changes nothing in the battle but reports success, and
 * serializes as an Interval record with its status set to true; BattleInputReplay does not rebuild
 * this type when reading records.
 */
using com.torvinex.panda.proto;

public class BattleIntervalInput : BattleInput
{
	public BattleIntervalInput() : base()
	{
		// do nothing
	}

	public override BattleInputTO PopulateToTransferObject()
	{
		BattleInputTO to = new BattleInputTO();
		
		BattleIntervalInputTO ii = new BattleIntervalInputTO();
		ii.status = true;
		
		to.intervalInput = ii;
		to.type = BattleInputTypeTO.Interval;
		return to;
	}
	
	public override bool InputToBattle(BattleManager battle)
	{
		return true;
	}
}
