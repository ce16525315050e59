/// <summary>
/// A battle input that ends the battle. Applied to a battle that is not in simulator mode, it
/// queues the post-battle state. It serialises as an end-battle transfer object carrying only its
/// frame number.
/// </summary>
public class RetreatBattleInput: BattleInput
{
	public RetreatBattleInput()
	{

	}

	public override bool InputToBattle (BattleManager battle)
	{
		// In simulator mode nothing is queued, but the input still reports success.
		if (!battle.simulator)
		{
			battle.QueueState(BattleState.BattleState_PostBattle);
		}

		return true;
	}

	public override com.torvinex.panda.proto.BattleInputTO PopulateToTransferObject ()
	{
		com.torvinex.panda.proto.BattleInputTO to = new com.torvinex.panda.proto.BattleInputTO();
		com.torvinex.panda.proto.EndBattleTO endBattle = new com.torvinex.panda.proto.EndBattleTO();
		endBattle.frameNumber = this.frameNumber;

		to.endBattle = endBattle; // add the retreat data
		to.type = com.torvinex.panda.proto.BattleInputTypeTO.BI_TYPE_END_BATTLE;

		return to;
	}

	public override string ToString ()
	{
		return "Retreat from battle at frame " + this.frameNumber;
	}
}
