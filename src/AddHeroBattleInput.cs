/*
 * Places one hero, looked up by id, at a tile. It deploys only when the hero template exists, the
 * hero is still unspent and the hero's troop template is found. It serializes the hero id,
 * position and frame for replays.
 */
using com.torvinex.panda.proto;

public class AddHeroBattleInput : BattleInput
{
	public TilePosition position;
	public string heroId;

	public AddHeroBattleInput(string id, TilePosition pos)
	{
		heroId = id;
		position = pos;
	}

	public override bool InputToBattle(BattleManager battle)
	{
		GameConfig config = GameManager.instance.gameConfig;
		HeroTemplate hero = config.getHeroTemplate(heroId, true);

		// A missing template or an already spent hero makes this a no-op that returns false.
		if(hero != null && !battle.HasSpentHero(heroId))
		{
			TroopTemplate unit = config.getTroopTemplate(hero.troopTemplateId, true);
			if (unit != null)
			{
				battle.AddHeroToWorld(unit, position, heroId);
				return true;
			}
		}
		return false;
	}

	public override BattleInputTO PopulateToTransferObject()
	{
		BattleInputTO to = new BattleInputTO();
		AddHeroTO addHero = new AddHeroTO();
		addHero.x = position.x;
		addHero.y = position.y;
		addHero.frameNumber = frameNumber;
		addHero.heroId = heroId;
		to.addHero = addHero;
		to.type = BattleInputTypeTO.AddHero;
		return to;
	}

	public override string ToString()
	{
		// Hero h1 at tile (3,4) on frame 120 gives "Add h1 [3,4 ] 120".
		return "Add " + heroId + " [" + position.x + "," + position.y + " ] " + frameNumber;
	}
}
