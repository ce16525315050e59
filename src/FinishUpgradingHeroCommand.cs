/*
 * Records that a hero's upgrade has finished as an audit change keyed by hero type; with no hero
 * it only logs an error and leaves the audit change untouched.
 */
using com.torvinex.panda.proto;

public class FinishUpgradingHeroCommand : AuditChangeCommand
{
	private OwnedHero hero;

	public FinishUpgradingHeroCommand(OwnedHero hero)
	{
		this.hero = hero;
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		if (hero != null)
		{
			FinishUpgradingHeroAuditChange finishUpgradingHeroAuditChange = new FinishUpgradingHeroAuditChange();
			baseAuditChange.type = AuditChangeType.FINISH_UPGRADING_HERO;
			finishUpgradingHeroAuditChange.heroType = hero.GetHeroType();
			baseAuditChange.finishUpgradingHero = finishUpgradingHeroAuditChange;
		}
		else
		{
			// The hero is null here, so nothing follows the colon in the message.
			Logger.ErrorCh("audit", ErrorCode.HERO_ERROR, "Error skipping upgrade hero - hero: " + this.hero);
		}
	}
}
