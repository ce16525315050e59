/*
 * Base for battle inputs: each carries the frame it applies to, and the default deploy and
 * serialize methods do nothing useful, returning false or an empty transfer object.
 */
using com.torvinex.panda.proto;

public class BattleInput
{
	public int frameNumber;
	
	public BattleInput()
	{
		// do nothing
	}
	
	public virtual bool InputToBattle(BattleManager battle)
	{
		return false;
	}
	
	public virtual BattleInputTO PopulateToTransferObject()
	{
		return new BattleInputTO();
	}
}
