// Army jobs run from the start with the player's input lines: training troops and spells (queue, take out,
// skip, refusal), troop upgrades and variants at the smith, the hero altar; then the queue and camp rules.
using System.Linq;
using com.torvinex.panda.proto;
using Xunit;

namespace Game.Tests.Start
{
	public class ArmyTests
	{
		const string Ui = "UIRootInst/Camera/";
		const string Train = Ui + "TroopPanel(Clone)/";

		static int Count(PlayerStateTO state, string type)
		{
			TroopTO troop = state.troops.Find(t => t.type == type);
			return troop == null ? 0 : troop.count;
		}

		static BuildingTO Building(PlayerStateTO state, string refId)
		{
			return state.world.buildings.Find(b => b.refID == refId);
		}

		[Fact]
		public void TroopsAndASpellAreTrainedTakenOutSkippedAndRefusedWhenUnaffordable()
		{
			using (PlayerRun run = new PlayerRun())
			{
				Assert.True(run.ReachHome());
				UserProfile profile = GameManager.instance.profile;
				run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/TroopButton", "tap " + Ui + "TroopCampPanel(Clone)/TrainButton",
					"tap " + Train + "Troops/0001TroopTrainSymbol(Clone)/TrainButton", "tap " + Train + "Troops/0001TroopTrainSymbol(Clone)/TrainButton",
					"tap " + Train + "Troops/0002TroopTrainSymbol(Clone)/TrainButton");
				Assert.Equal(900, profile.GetResource(ResourceTypes.Liquid));
				// The archer is taken out of the queue (its price back), the two swordsmen skipped for premium.
				run.Lines("tap " + Train + "Queue/Queued/TroopQueueSymbol(Clone)#2/RemoveButton", "tap " + Train + "SkipButton",
					"tap " + Ui + "DiamondConfirm(Clone)/OkButton");
				Assert.True(run.RunUntil(() => Count(run.ServerState(), "swordsman") == 2, 20));
				Assert.Equal(2, profile.GetTroopCount());
				Assert.Equal(950, profile.GetResource(ResourceTypes.Liquid));
				Assert.Equal(99, profile.GetResource(ResourceTypes.Premium));
				BuildingTO barracks = Building(run.ServerState(), "BLD_barracks_1");
				Assert.True(barracks.productionQueue.queuedItems.Count == 0 && string.IsNullOrEmpty(barracks.productionQueue.id));
				Assert.Contains("Swordsman", run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/TroopButton", "screen"));

				// On the spell building's page a fireball is queued; a second one costs more essence than is left.
				string screen = run.Lines("tap " + Ui + "TroopCampPanel(Clone)/TrainButton", "tap " + Train + "Nav/NextButton",
					"tap " + Train + "Troops/0001TroopTrainSymbol(Clone)/TrainButton", "tap " + Train + "Troops/0001TroopTrainSymbol(Clone)/TrainButton", "wait 3", "screen");
				Assert.Contains("CantAffordTroop(Clone)", screen);
				Assert.Equal(450, profile.GetResource(ResourceTypes.Liquid));
				ProductionQueueTO spells = Building(run.ServerState(), "BLD_scroll_1").productionQueue;
				Assert.Equal("fireball", spells.id);
				Assert.Empty(spells.queuedItems);
				Assert.Equal(450, run.ServerState().profile.resources.Find(r => r.resourceType == ResourceTypeTO.Liquid).amount);
			}
		}

		[Fact]
		public void QueuesCountTheirSpaceCampsHoldFinishedTroopsAndUpgradesFollowTheNextLevel()
		{
			using (PlayerRun run = new PlayerRun())
			{
				Assert.True(run.ReachHome());
				UserProfile profile = GameManager.instance.profile;
				TroopProductionComponent barracks = profile.FindAllDojos().Single();
				TroopProductionComponent spells = profile.FindAllDojos(true).Single(d => d != barracks);

				// The spell building's queue (length 2) counts spell space, so a third fireball is not queued.
				spells.QueueProductionFromId("fireball");
				spells.QueueProductionFromId("fireball");
				Assert.False(spells.CanQueue("fireball"));
				spells.QueueProductionFromId("fireball");
				Assert.Equal(2, spells.GetQueueQuantity());
				Assert.Equal(0, profile.GetResource(ResourceTypes.Liquid));

				// Taking one out takes a queued fireball before the one in training, and gives its price back.
				spells.RemoveItemFromQueue("fireball");
				Assert.NotNull(spells.GetCurrentProduction());
				Assert.Empty(spells.prodQueue);
				Assert.Equal(500, profile.GetResource(ResourceTypes.Liquid));

				// With one place left in the camps only the first of two swordsmen is priced for a skip; skipping both
				// training times, the second is done but waits while the camps are full.
				profile.AddTroop("archer", 19);
				barracks.QueueProductionFromId("swordsman");
				barracks.QueueProductionFromId("swordsman");
				Assert.Equal(TimeCostAlgorithm.GetCostForTime(barracks.GetCurrentProductionSecondsRemaining()), barracks.GetCostToSkip());
				barracks.PayToSkip(40);
				Assert.Equal(20, profile.GetTroopCount());
				Assert.False(barracks.CanFinishCurrentItem());
				Assert.True(barracks.GetCurrentProductionSecondsRemaining() < 0);
				// Room made, the one that waited joins.
				profile.RemoveTroop("archer", 5);
				Assert.True(run.RunUntil(() => profile.GetTroopCount() == 16, 5));
				Assert.Null(barracks.GetCurrentProduction());

				// A troop's next level is paid at that level's price and needs that level's smith; a hero's upgrade
				// is the next hero level's, and a hero already upgrading can't start another.
				profile.AddResource(new Cost(1000, ResourceTypes.Liquid));
				TroopTemplate next = profile.GetNextLevelTroopTemplate("swordsman");
				Assert.Equal(2, next.level);
				Assert.Equal(500, next.upgradeCost.amount);
				Assert.True(RequirementChecker.CanUpgradeToTroop(profile, next).success);
				OwnedHero hero = profile.GetOwnedHero("commander");
				hero.StartUpgrading();
				Assert.True(hero.IsCurrentlyUpgrading());
				HeroTemplate level2 = GameManager.instance.gameConfig.FindHeroByTypeAndLevel("commander", 2);
				Assert.Equal("HeroAlreadyUpgradingReason", RequirementChecker.CanUpgradeHero(profile, hero, level2).reason.GetType().Name);
				Assert.True(run.RunUntil(() => run.ServerState().heroes.Exists(h => h.type == "commander" && h.upgradeFinishTime > 0), 10));
			}
		}
	}
}
