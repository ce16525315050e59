/// <summary>
/// A battle input carrying a collectable id. Applying it hands the id to the battle for
/// reconstruction, and it serialises as a select-collectable transfer object.
/// </summary>
public class SelectStolenCollectableBattleInput: BattleInput
{
	public string collectable;

	public SelectStolenCollectableBattleInput(string id)
	{
		collectable = id;
	}

	public override bool InputToBattle (BattleManager battle)
	{
		// Reports success whatever the id holds.
		battle.SetStolenCollectableForReconstruction(collectable);

		return true;
	}

	public override com.torvinex.panda.proto.BattleInputTO PopulateToTransferObject ()
	{
		com.torvinex.panda.proto.BattleInputTO to = new com.torvinex.panda.proto.BattleInputTO();
		com.torvinex.panda.proto.SelectCollectableTO selectCollectable = new com.torvinex.panda.proto.SelectCollectableTO();
		selectCollectable.collectableId = this.collectable;

		to.selectCollectable = selectCollectable; // add the collectable data
		to.type = com.torvinex.panda.proto.BattleInputTypeTO.BI_TYPE_SELECT_COLLECTABLE;
		
		return to;
	}

	public override string ToString ()
	{
		return "Select collectable " + this.collectable;
	}
}
