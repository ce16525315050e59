using com.torvinex.panda.proto;

/// <summary>
/// What GameManager.startBattle needs to set up a battle: the defender's and attacker's states,
/// and what the matchmaking said the battle is worth (SetDataFromRivalData).
/// </summary>
public class StartBattleData
{
	public PlayerStateTO defender;
	public PlayerStateTO attacker;

	public string collectionId;
	public string territoryNodeId;
	public bool isSnapshot;
	public bool isGhost;

	public float honourGain;
	public float honourLoss;
	public int warPointsGain;
	public int warPointsBonus;
	public int warPointsLoss;
	public int attackerMaximumSkillXpGain;
	public float ltRatio;
	public float ltCushion;
	public float attackPower;
	public float defencePower;
	public bool validation;

	public StartBattleData(PlayerStateTO defender, PlayerStateTO attacker)
	{
		this.defender = defender;
		this.attacker = attacker;
	}

	public void SetDataFromRivalData(PlayerRivalTO rival)
	{
		honourGain = rival.attackerHonourGain;
		honourLoss = rival.attackerhonourLoss;
		warPointsGain = rival.attackerWarPointGain;
		warPointsLoss = rival.attackerWarPointLoss;
		attackerMaximumSkillXpGain = rival.attackerMaximumSkillXpGain;
		ltRatio = rival.ltRatio;
		ltCushion = rival.ltCushion;
		attackPower = rival.attackPower;
		defencePower = rival.defencePower;
		validation = rival.validation;
		isGhost = rival.ghost;
	}
}
