using System;
using com.torvinex.panda.proto;
using Xunit;

namespace Game.Tests.model
{
	public class RulesTests
	{
		// Each test starts as the program does: no GameManager yet, the console logger only.
		public RulesTests()
		{
			GameManager.DestroyForTestsOnly();
			Logger.Init(new System.Collections.Generic.List<com.torvinex.logging.Loggable> { new UnityLogger() });
		}

		// The skip prices the config gives for one minute, hour, day and week.
		private static GlobalSettings Settings()
		{
			return new GlobalSettings
			{
				timeSkipMin = 1,
				timeSkipHour = 20,
				timeSkipDay = 260,
				timeSkipWeek = 1000,
				resConvBase = 6f,
				resConvCo = 1.2f,
			};
		}

		[Fact]
		public void SkipCostFollowsTheConfiguredPricesBetweenAndPastThePoints()
		{
			GlobalSettings settings = Settings();
			Assert.Equal(0, TimeCostAlgorithm.GetCostForTime(0, settings));
			Assert.Equal(1, TimeCostAlgorithm.GetCostForTime(20, settings));
			Assert.Equal(20, TimeCostAlgorithm.GetCostForTime(3600, settings));
			// Half an hour lies on the line from (60 s, 1) to (3600 s, 20): 10.34, rounded up.
			Assert.Equal(11, TimeCostAlgorithm.GetCostForTime(1800, settings));
			Assert.Equal(260, TimeCostAlgorithm.GetCostForTime(86400, settings));
			// Two weeks go on at the day-to-week rate: 1863.3, rounded up.
			Assert.Equal(1864, TimeCostAlgorithm.GetCostForTime(2 * 604800, settings));
		}

		[Fact]
		public void ResourcePriceIsTheInverseOfTheConversionCurve()
		{
			GlobalSettings settings = Settings();
			// 100 premium buy 6 * 100^1.2 = 1507.2 solid, so 1507 solid cost 100 premium.
			Assert.Equal(100, BuyResourceAlgorithm.GetCostToBuyResource(ResourceTypes.Solid, 1507, settings));
			Assert.Equal(1, BuyResourceAlgorithm.GetCostToBuyResource(ResourceTypes.Liquid, 1, settings));
			Assert.Equal(0, BuyResourceAlgorithm.GetCostToBuyResource(ResourceTypes.Liquid, 0, settings));
			Assert.Equal(40, BuyResourceAlgorithm.GetCostToBuyResource(ResourceTypes.Premium, 40, settings));
		}

		[Fact]
		public void GatheredAmountGrowsWithTimeAndStopsAtTheCap()
		{
			DateTime last = new DateTime(2026, 1, 1, 12, 0, 0, DateTimeKind.Utc);
			// 10 per second, cap 1000, no boost.
			Assert.Equal(600, GatherAlgorithm.GetAmountCanBeGathered(last, last.AddSeconds(60), 10f, 1000, null, ResourceTypes.Solid, last, 10f, 1000));
			Assert.Equal(1000, GatherAlgorithm.GetAmountCanBeGathered(last, last.AddSeconds(200), 10f, 1000, null, ResourceTypes.Solid, last, 10f, 1000));
			// A boost doubling the rate for the first 30 seconds: 30 * 20 + 30 * 10.
			Assert.Equal(900, GatherAlgorithm.GetAmountCanBeGathered(last, last.AddSeconds(60), 10f, 1000, null, ResourceTypes.Solid, last.AddSeconds(30), 20f, 2000));
		}

		[Fact]
		public void BattleCostIsTheAttackCostOfTheCommandCentreLevel()
		{
			GameConfigTo to = new GameConfigTo();
			to.globalSettings = Settings();
			to.attackCosts.Add(new AttackCostTemplate { key = "1", PVPAttackCost = 50 });
			to.attackCosts.Add(new AttackCostTemplate { key = "2", PVPAttackCost = 250 });
			// EnsureInit keeps a GameManager another test made, with that test's config.
			GameManager.DestroyForTestsOnly();
			GameManager.EnsureInit(new GameConfig(to));

			Cost cost = BattleCostAlgorithm.GetBattleCost(new UserProfile());
			GameManager.DestroyForTestsOnly();

			Assert.Equal(50, cost.amount);
			Assert.Equal(ResourceTypes.Solid, cost.resource);
		}

		[Fact]
		public void RequirementCheckerRefusesABuildingAboveTheCommandCentreLevel()
		{
			BuildingTemplate template = new BuildingTemplate();
			template.CopyFrom(new BuildingTemplateTo
			{
				entityTo = new EntityTemplateTo { id = "tower_3", type = "tower", level = 3 },
				buyLevelReq = 3,
			});

			// A profile without a village is at command centre level 1.
			RequirementResult result = RequirementChecker.CanUpgradeToBuilding(new UserProfile(), template, false);

			Assert.False(result.success);
			Assert.Equal("CastleUpgradeRequired", result.reason.GetLangPrefix());
		}
	}
}
