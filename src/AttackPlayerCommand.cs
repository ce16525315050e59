/*
 * Builds a REQ_ATTACK_PLAYER request that carries the victim's clide and a sequence time string,
 * both set in the constructor.
 */
using com.torvinex.panda.proto;

// MUST MATCH SERVER CODE
public class AttackPlayerCommand : AuthRequiredCommand
{
	private string victimClide;
	private string sequenceTime;

	public	AttackPlayerCommand(string victimClide, string sequenceTime)
	{
		this.victimClide = victimClide;
		this.sequenceTime = sequenceTime;
	}
	
	/// <summary>
	/// Adds nothing to the base behaviour and only delegates to it.
	/// </summary>
	public	override void	execute			()
	{
		base.execute();
	}
	
	public	override BaseReq buildReq ()
	{
		var reqAttackPlayer = new ReqAttackPlayer ();
		reqAttackPlayer.clide			= victimClide;
		reqAttackPlayer.sequenceTime	= sequenceTime;
	
		return new BaseReq () { type = ReqRepType.REQ_ATTACK_PLAYER, reqAttackPlayer = reqAttackPlayer };
	}
}
