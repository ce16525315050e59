// The army's rules on a player's village from the start: the training queue's order, timing and removal, the camps'
// and the spell building's space, a hero's upgrade price and time and its recharge after a battle.
using System.Linq;
using Game.Tests.Start;
using Xunit;

namespace Game.Tests.Army
{
	public class ArmyRulesTests
	{
		[Fact]
		public void TheQueueBatchesAType_TheNextStartsWhenTheLastEnds_SpaceIsCountedApart()
		{
			using (PlayerRun run = new PlayerRun())
			{
				Assert.True(run.ReachHome());
				UserProfile profile = GameManager.instance.profile;
				profile.AddResource(new Cost(1000, ResourceTypes.Liquid));
				TroopProductionComponent barracks = profile.FindAllDojos().Single();
				TroopProductionComponent spells = profile.FindAllDojos(true).Single(d => d != barracks);

				// A swordsman trains at once; an archer waits; the next swordsman goes before the archer, next to its kind.
				barracks.QueueProductionFromId("swordsman");
				barracks.QueueProductionFromId("archer");
				barracks.QueueProductionFromId("swordsman");
				Assert.Equal("swordsman", barracks.GetCurrentProduction().GetId());
				Assert.Equal(new[] { "swordsman", "archer" }, barracks.prodQueue.Select(i => i.id));
				int running = barracks.GetCurrentProductionSecondsRemaining();
				Assert.InRange(running, 18, 20);
				Assert.Equal(running + 20 + 25, barracks.GetTotalQueueTimeSeconds());

				// 30 seconds skipped: the first is done 11 s ago, the second started when it ended, not now (9 s left),
				// and the premium paid is the game's price for those 30 seconds.
				int premium = profile.GetResource(ResourceTypes.Premium);
				int held = profile.GetTroopCount();
				barracks.PayToSkip(30);
				Assert.Equal(held + 1, profile.GetTroopCount());
				Assert.Equal(premium - TimeCostAlgorithm.GetCostForTime(30), profile.GetResource(ResourceTypes.Premium));
				Assert.Equal("swordsman", barracks.GetCurrentProduction().GetId());
				Assert.InRange(barracks.GetCurrentProductionSecondsRemaining(), 7, 9);

				// Taking out a swordsman when none is queued takes the one in training and gives its price back; the archer
				// then starts now, its full time ahead.
				int liquid = profile.GetResource(ResourceTypes.Liquid);
				barracks.RemoveItemFromQueue("swordsman");
				Assert.Equal(liquid + 25, profile.GetResource(ResourceTypes.Liquid));
				Assert.True(run.RunUntil(() => barracks.GetCurrentProduction() != null, 5));
				Assert.Equal("archer", barracks.GetCurrentProduction().GetId());
				Assert.InRange(barracks.GetCurrentProductionSecondsRemaining(), 23, 25);
				Assert.Empty(barracks.prodQueue);

				// The spell building's space is its own: with two spells held a fireball can't join them (and nothing of it
				// is priced for a skip) while the camps still take the archer; full camps refuse the archer too.
				profile.AddTroop("fireball", 2);
				spells.QueueProductionFromId("fireball");
				Assert.False(spells.CanFinishCurrentItem());
				Assert.Equal(0, spells.GetCostToSkip());
				Assert.True(barracks.CanFinishCurrentItem());
				profile.AddTroop("archer", profile.GetTroopCap() - profile.GetTroopCount());
				Assert.False(barracks.CanFinishCurrentItem());
				profile.RemoveTroop("fireball", 1);
				Assert.True(spells.CanFinishCurrentItem());
			}
		}

		[Fact]
		public void AVariantAtItsLastLevelIsKeptWhenLevelledUpAgain()
		{
			using (PlayerRun run = new PlayerRun())
			{
				Assert.True(run.ReachHome());
				UserProfile profile = GameManager.instance.profile;
				// The axe has one level only: a second level-up finds no next variant and leaves the one held.
				profile.UpgradeTroopVariation("swordsman_axe");
				profile.UpgradeTroopVariation("swordsman_axe");
				Assert.Equal("VAR_swordsman_axe_1", profile.GetOwnedTroopByType("swordsman").GetVariationOfType("swordsman_axe")?.id);
			}
		}

		[Fact]
		public void AHeroUpgradeCostsTheNextLevelsPriceAndTime_ARechargeTheMissingHealthsTime()
		{
			using (PlayerRun run = new PlayerRun())
			{
				Assert.True(run.ReachHome());
				UserProfile profile = GameManager.instance.profile;
				profile.AddResource(new Cost(1000, ResourceTypes.Liquid));
				OwnedHero hero = profile.GetOwnedHero("commander");
				int hp = hero.GetTroopTemplate().HP;

				// Back from battle with 30 hit points missing: 30 s to recharge at 1 s a point, not available for battle,
				// a skip at the game's price for the time left; a dead hero takes the config's 600 s.
				hero.SetPostBattleHealth(hp - 30);
				Assert.InRange(hero.GetTimeUntilRecharge().TotalSeconds, 29, 30);
				Assert.False(hero.IsAvailableForBattle());
				Cost heal = hero.GetCostToSkipHeal();
				Assert.Equal(ResourceTypes.Premium, heal.resource);
				Assert.Equal(TimeCostAlgorithm.GetCostForTime((int)hero.GetTimeUntilRecharge().TotalSeconds), heal.amount);
				hero.SetPostBattleHealth(0);
				Assert.InRange(hero.GetTimeUntilRecharge().TotalSeconds, 599, 600);

				// The upgrade to level 2 costs level 2's 500 liquid and takes its 1200 s; skipping is priced by the time left.
				int liquid = profile.GetResource(ResourceTypes.Liquid);
				hero.StartUpgrading();
				Assert.Equal(liquid - 500, profile.GetResource(ResourceTypes.Liquid));
				Assert.Equal(1200, hero.GetTotalSecondsForUpgrade());
				Assert.InRange(hero.GetTimeUntilFinishedUpgrade().TotalSeconds, 1199, 1200);
				Assert.Equal(TimeCostAlgorithm.GetCostForTime((int)hero.GetTimeUntilFinishedUpgrade().TotalSeconds), hero.GetCostToSkipUpgrade().amount);
				Assert.Equal(1, hero.GetHeroLevel());
				Assert.True(run.RunUntil(() => run.ServerState().heroes.Exists(h => h.type == "commander" && h.upgradeFinishTime > 0), 10));
			}
		}
	}
}
