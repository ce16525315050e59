// Army jobs run from the start with the player's input lines: training troops and spells (queue, take out,
// skip, refusal; the shared training's row after a take-out), troop upgrades and variants at the smith, the hero altar; then the queue and camp rules.
using System.Linq;
using com.torvinex.panda.proto;
using UnityEngine;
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
				// A new player holds the start's troops: the trained ones come on top of them.
				int held = profile.GetTroopCount(), swordsmen = Count(run.ServerState(), "swordsman");
				run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/TroopButton", "tap " + Ui + "TroopCampPanel(Clone)/TrainButton",
					"tap " + Train + "Troops/0001TroopTrainSymbol(Clone)/TrainButton", "tap " + Train + "Troops/0001TroopTrainSymbol(Clone)/TrainButton",
					"tap " + Train + "Troops/0002TroopTrainSymbol(Clone)/TrainButton");
				Assert.Equal(900, profile.GetResource(ResourceTypes.Liquid));
				Assert.Equal("Finish now", GameObject.Find(Train + "SkipButton/Label").GetComponent<UILabel>().text);
				// The archer is taken out of the queue (its price back), the two swordsmen skipped for premium.
				run.Lines("tap " + Train + "Queue/Queued/TroopQueueSymbol(Clone)#2/RemoveButton", "tap " + Train + "SkipButton",
					"tap " + Ui + "DiamondConfirm(Clone)/OkButton");
				Assert.True(run.RunUntil(() => Count(run.ServerState(), "swordsman") == swordsmen + 2, 20));
				Assert.Equal(held + 2, profile.GetTroopCount());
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

				// In advanced mode the camps' Train opens the shared training: two swordsmen queued, one taken out, the row counts one.
				string shared = Ui + "SharedTroopPanel(Clone)/";
				run.Lines("back", "back", "tap " + PlayerRun.Hud + "/NormalContainer/Buttons/MenuButton", "tap " + PlayerRun.Hud + "/MenuBottomSlide/SettingsButton",
					"tap " + Ui + "settingsPanel(Clone)/AdvancedMode", "tap " + Ui + "BasicDialog(Clone)/OkButton", "tap " + Ui + "settingsPanel(Clone)/OkButton",
					"tap " + PlayerRun.Hud + "/NormalContainer/Buttons/TroopButton", "tap " + Ui + "TroopCampPanel(Clone)/TrainButton",
					"tap " + shared + "Troops/01", "tap " + shared + "Troops/01", "tap " + shared + "Troops/01/RemoveButton", "wait 1");
				Assert.Equal((swordsmen + 2) + "/" + (swordsmen + 3), GameObject.Find(shared + "Troops/01/Count").GetComponent<UILabel>().text);
				Assert.Equal("Finish all", GameObject.Find(shared + "SkipAllButton/Label").GetComponent<UILabel>().text);
			}
		}

		[Fact]
		public void ASharedTrainingRowCountsATroopInOnceItIsTrained()
		{
			using (PlayerRun run = new PlayerRun())
			{
				Assert.True(run.ReachHome());
				int swordsmen = Count(run.ServerState(), "swordsman");
				string shared = Ui + "SharedTroopPanel(Clone)/";
				run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/MenuButton", "tap " + PlayerRun.Hud + "/MenuBottomSlide/SettingsButton",
					"tap " + Ui + "settingsPanel(Clone)/AdvancedMode", "tap " + Ui + "BasicDialog(Clone)/OkButton", "tap " + Ui + "settingsPanel(Clone)/OkButton",
					"tap " + PlayerRun.Hud + "/NormalContainer/Buttons/TroopButton", "tap " + Ui + "TroopCampPanel(Clone)/TrainButton", "tap " + shared + "Troops/01");
				UILabel count = GameObject.Find(shared + "Troops/01/Count").GetComponent<UILabel>();
				Assert.Equal(swordsmen + "/" + (swordsmen + 1), count.text);
				// The swordsman trains in 20 s while the panel stays open, untouched.
				Assert.True(run.RunUntil(() => count.text == "x" + (swordsmen + 1), 40));
			}
		}

		// An object's path as `screen` prints it (Name#k: the k-th active sibling of that name).
		static string PathOf(Transform t)
		{
			string path = null;
			for (; t != null; t = t.parent)
			{
				int k = 1 + (t.parent == null ? 0 : t.parent.Cast<Transform>().TakeWhile(s => s != t).Count(s => s.name == t.name && s.gameObject.activeSelf));
				path = t.name + (k > 1 ? "#" + k : "") + (path == null ? "" : "/" + path);
			}
			return path;
		}

		// A new player's blacksmith, bought in the shop's army tab and placed where the game puts it, built.
		static void BuyBlacksmith(PlayerRun run)
		{
			string shop = Ui + "ShopPanel(Clone)/Content/";
			run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/ShopButton", "tap " + shop + "ShopCategories(Clone)/catArmy/Button");
			Assert.True(run.RunUntil(() => Object.FindObjectsOfType<ShopItemBuilding>().Any(i => i.GetBuildingTemplate().id == "BLD_blacksmith_1"), 10));
			run.Lines("tap " + shop + "ShopPanelItems(Clone)/Grid/" + Object.FindObjectsOfType<ShopItemBuilding>().First(i => i.GetBuildingTemplate().id == "BLD_blacksmith_1").name);
			Assert.True(run.RunUntil(() => Object.FindObjectOfType<ConstructBuildingUI>() != null, 10));
			run.Lines("tap " + PathOf(Object.FindObjectOfType<ConstructBuildingUI>().transform) + "/Confirm");
			Assert.True(run.RunUntil(() => GameManager.instance.profile.FindSmith() != null && run.ServerState().world.buildings.Exists(b => b.refID == "BLD_blacksmith_1" && !b.isBeingBuilt), 30));
		}

		[Fact]
		public void ASwordsmanUpgradeAtTheSmithIsSkippedAndAnAxeVariantUnlockedAndTakenUp()
		{
			using (PlayerRun run = new PlayerRun())
			{
				Assert.True(run.ReachHome());
				BuyBlacksmith(run);
				run.Lines("tap " + PlayerRun.World + "/BLD_blacksmith_1", "tap " + PlayerRun.Hud + "/ActionButtons/HUDButtonCostSymb(Clone)",
					"tap " + Ui + "SmithPanel(Clone)/Troops/TroopDisplaySymbol(Clone)", "tap " + Ui + "TroopInfoPanel(Clone)/UpgradeButton",
					"tap " + Ui + "UpgradeEntityPanel(Clone)/UpgradeButton", "tap " + Ui + "TroopInfoPanel(Clone)/UpgradeButton",
					"tap " + Ui + "UpgradeBusyPanel(Clone)/SkipButton");
				UserProfile profile = GameManager.instance.profile;
				Assert.True(run.RunUntil(() => run.ServerState().troops.Exists(t => t.type == "swordsman" && t.level == 2), 10));
				Assert.Equal(2, profile.GetTroopTypeUpgradeLevel("swordsman"));
				Assert.Equal(200, profile.GetResource(ResourceTypes.Liquid));
				Assert.Equal(99, profile.GetResource(ResourceTypes.Premium));

				string variants = Ui + "EntityVariantPanel(Clone)/";
				run.Lines("tap " + Ui + "TroopInfoPanel(Clone)/SwitchWeaponButton", "tap " + variants + "Grid/VariantItemSymbol(Clone)#2",
					"tap " + variants + "UpgradeButton", "tap " + Ui + "VariationUpgradeDialog(Clone)/Button");
				Assert.Equal(100, profile.GetResource(ResourceTypes.Liquid));
				Assert.True(run.RunUntil(() => run.ServerState().troops.Exists(t => t.type == "swordsman" && t.activeVariantId == "VAR_swordsman_axe_1"), 45));
				Assert.Equal("VAR_swordsman_axe_1", profile.GetOwnedTroopByType("swordsman").GetActiveVariation().id);
				Assert.True(string.IsNullOrEmpty(Building(run.ServerState(), "BLD_blacksmith_1").productionQueue.id));
			}
		}

		[Fact]
		public void TheAltarsHeroIsUpgradedSkippedSwitchedAndSetToDefend()
		{
			using (PlayerRun run = new PlayerRun())
			{
				Assert.True(run.ReachHome());
				string action = PlayerRun.Hud + "/ActionButtons/HUDButtonCostSymb(Clone)";
				// Upgrade (500 essence), then the altar's finish-now button and its diamond price.
				run.Lines("tap " + PlayerRun.World + "/BLD_heroPlinth_1", "tap " + action, "tap " + Ui + "UpgradeEntityPanel(Clone)/UpgradeButton",
					"tap " + PlayerRun.World + "/BLD_heroPlinth_1", "tap " + action, "tap " + Ui + "DiamondConfirm(Clone)/OkButton", "wait 1");
				OwnedHero commander = GameManager.instance.profile.GetOwnedHero("commander");
				Assert.Equal(2, commander.GetHeroLevel());
				Assert.Equal(2, commander.GetTroopTemplate().level);
				Assert.True(run.RunUntil(() => run.ServerState().heroes.Exists(h => h.type == "commander" && h.level == 2 && h.upgradeFinishTime == 0), 10));
				Assert.True(run.ServerState().profile.resources.Find(r => r.resourceType == ResourceTypeTO.Premium).amount < 100);

				// The switch button puts the other hero on the altar; the defence button turns its defence on, then off.
				run.Lines("tap " + PlayerRun.World + "/BLD_heroPlinth_1", "tap " + action, "tap " + PlayerRun.World + "/BLD_heroPlinth_1", "tap " + action + "#2");
				HeroBuildingComponent altar = GameManager.instance.profile.world.tilemap.getAllEntitiesByOwnerType(OwnerType.Owner_Defence)
					.Single(e => e.template.type == "heroPlinth").FindComponentType<HeroBuildingComponent>();
				Assert.Equal("warlord", altar.GetSelectedHeroType());
				Assert.True(altar.IsDefenceEnabled());
				Assert.True(run.RunUntil(() => Building(run.ServerState(), "BLD_heroPlinth_1").heroType == "warlord" && Building(run.ServerState(), "BLD_heroPlinth_1").heroDefenceEnabled, 10));
				run.Lines("tap " + action + "#2");
				Assert.True(run.RunUntil(() => !Building(run.ServerState(), "BLD_heroPlinth_1").heroDefenceEnabled, 10));
				Assert.Contains("HeroInfoPanel(Clone)", run.Lines("tap " + action + "#3", "screen"));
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
				profile.AddTroop("archer", 19 - profile.GetTroopCount());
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

				// A troop's next level is paid at that level's price and needs a smith (a new player has none); a hero's upgrade
				// is the next hero level's, and a hero already upgrading can't start another.
				profile.AddResource(new Cost(1000, ResourceTypes.Liquid));
				TroopTemplate next = profile.GetNextLevelTroopTemplate("swordsman");
				Assert.Equal(2, next.level);
				Assert.Equal(300, next.upgradeCost.amount);
				Assert.Equal("NoBlacksmithReason", RequirementChecker.CanUpgradeToTroop(profile, next).reason.GetType().Name);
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
