// The home village's rules: what the server stand-in lets a player's audit changes do to the village it holds
// (placement, builders, price, time).
using System.Linq;
using com.torvinex.network.proto;
using com.torvinex.panda.proto;
using Server;
using Xunit;

namespace Game.Tests.Home
{
	public class HomeRulesTests
	{
		readonly Answers server = new Answers();
		readonly ClientServerMessageHeader header = new ClientServerMessageHeader();

		BaseResp Send(BaseReq req)
		{
			return server.Answer(header, req);
		}

		PlayerStateTO State()
		{
			return Send(new BaseReq { reqSyncProfile = new ReqSyncProfile() }).respSyncProfile.playerState;
		}

		// One change as the client sends it: the balances after it are the server's own, less what is spent.
		ReqStatus Change(BaseAuditChange change, int solidSpent = 0, int premiumSpent = 0, int liquidSpent = 0)
		{
			change.resourcesAfter.Clear();
			foreach (ResourceTO r in State().profile.resources)
			{
				int spent = r.resourceType == ResourceTypeTO.Solid ? solidSpent : r.resourceType == ResourceTypeTO.Premium ? premiumSpent : liquidSpent;
				change.resourcesAfter.Add(new ResourceTO { resourceType = r.resourceType, amount = r.amount - spent });
			}
			BaseReq req = new BaseReq { reqAuditChange = new ReqAuditChange() };
			req.reqAuditChange.auditChanges.Add(change);
			return new ReqStatus(Send(req).status);
		}

		struct ReqStatus
		{
			public readonly bool ok;
			public ReqStatus(ReqRepStatus status) { ok = status == ReqRepStatus.OK; }
		}

		static long Now(int seconds)
		{
			return System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + seconds * 1000L;
		}

		static BaseAuditChange Buy(int id, string refId, int x, int y, int buildSec)
		{
			return new BaseAuditChange { buyBuilding = new BuyBuildingAuditChange { building = new BuildingTO { id = id, refID = refId, x = x, y = y, isBeingBuilt = buildSec > 0, buildFinishTime = buildSec > 0 ? Now(buildSec) : 0 } } };
		}

		[Fact]
		public void TheServerTakesOnlyChangesTheVillageAndThePurseAllow()
		{
			header.authentication = Send(new BaseReq { reqAllInOneLogin = new ReqAllInOneLogin { deviceId = "home-rules" } }).respAllInOneLogin.authenticationTicket;

			// Placement: on the town hall, on the canvas' edge row, or claiming a balance the price doesn't give.
			Assert.False(Change(Buy(20, "BLD_blacksmith_1", 19, 19, 10), 0, 0, 500).ok);
			Assert.False(Change(Buy(20, "BLD_blacksmith_1", 0, 5, 10), 0, 0, 500).ok);
			Assert.False(Change(Buy(20, "BLD_blacksmith_1", 30, 30, 10), 0, 0, 400).ok);
			Assert.Equal(1000, State().profile.resources.Single(r => r.resourceType == ResourceTypeTO.Liquid).amount);

			// A free place and the price paid: the server holds the building, under construction, and the balance.
			Assert.True(Change(Buy(20, "BLD_blacksmith_1", 30, 30, 10), 0, 0, 500).ok);
			PlayerStateTO state = State();
			Assert.Contains(state.world.buildings, b => b.id == 20 && b.refID == "BLD_blacksmith_1" && b.isBeingBuilt);
			Assert.Equal(500, state.profile.resources.Single(r => r.resourceType == ResourceTypeTO.Liquid).amount);

			// The one builder is busy: no second construction, no upgrade; a wall needs no builder.
			Assert.False(Change(Buy(21, "DEF_cannon_1", 30, 5, 10), 250).ok);
			BaseAuditChange upgrade = new BaseAuditChange { upgradeBuilding = new UpgradeBuildingAuditChange { buildingId = 4, targetRefId = "BLD_liquidmine_2", upgradeType = UpgradeType.Level, finishTime = Now(30) } };
			Assert.False(Change(upgrade, 300).ok);
			Assert.True(Change(Buy(21, "DEF_wall_1", 30, 5, 0), 50).ok);

			// Moving onto another building or a wall is refused, onto free ground taken.
			Assert.False(Change(new BaseAuditChange { moveBuilding = new MoveBuildingsAuditChange { buildingId = 21, targetX = 20, targetY = 20 } }).ok);
			Assert.False(Change(new BaseAuditChange { moveBuilding = new MoveBuildingsAuditChange { buildingId = 21, targetX = 18, targetY = 14 } }).ok);
			Assert.True(Change(new BaseAuditChange { moveBuilding = new MoveBuildingsAuditChange { buildingId = 21, targetX = 31, targetY = 5 } }).ok);
			Assert.Contains(State().world.buildings, b => b.id == 21 && b.x == 31 && b.y == 5);

			// Not finished before its time; skipping it costs at least the game's price for the seconds left.
			BuildingTO done = new BuildingTO { id = 20, refID = "BLD_blacksmith_1", x = 30, y = 30 };
			Assert.False(Change(new BaseAuditChange { finishUpgradeBuilding = new FinishUpgradeBuildingAuditChange { buildingAfter = done } }).ok);
			Assert.False(Change(new BaseAuditChange { payToSkipBuilding = new PayToSkipBuildingUpgradeAuditChange { buildingAfterPay = done, premiumSpend = 0 } }).ok);
			int cost = TimeCostAlgorithm.GetCostForTime(10, GameData.Config().globalSettings);
			Assert.True(Change(new BaseAuditChange { payToSkipBuilding = new PayToSkipBuildingUpgradeAuditChange { buildingAfterPay = done, premiumSpend = cost } }, 0, cost).ok);
			Assert.Contains(State().world.buildings, b => b.id == 20 && !b.isBeingBuilt && b.buildFinishTime == 0);
			// The builder is free again: the mine's upgrade to the next level is taken, its price paid.
			Assert.True(Change(upgrade, 300).ok);
			Assert.Contains(State().world.buildings, b => b.id == 4 && b.upgradeId == "BLD_liquidmine_2" && !b.isBeingBuilt);

			// Premium buys no more resources than the game's price allows.
			Assert.False(Change(new BaseAuditChange { buyResource = new BuyResourceAuditChange { resourceType = ResourceTypeTO.Solid, amountToBuy = 100000 } }).ok);
		}

		[Fact]
		public void ABoostedMineIsCollectedAtTheBoostsRateAndCap()
		{
			header.authentication = Send(new BaseReq { reqAllInOneLogin = new ReqAllInOneLogin { deviceId = "home-boost" } }).respAllInOneLogin.authenticationTicket;
			// The liquid mine (4) makes 0.5 a second from the player's start, 1 while boosted: with the server's 5 s of
			// clock slack, 5 only once boosted.
			ResourceTO liquid = new ResourceTO { resourceType = ResourceTypeTO.Liquid, amount = 5 };
			BaseAuditChange collect = new BaseAuditChange { resourceCollect = new ResourceCollectAuditChange { mineBuildingId = 4, resourceCollected = liquid, resourceDistributed = liquid, lastGatherTimeAfter = Now(0) } };
			Assert.False(Change(collect, 0, 0, -5).ok);
			Assert.True(Change(new BaseAuditChange { boostBuilding = new BoostBuildingAuditChange { buildingId = 4 } }, 0, 10).ok);
			Assert.True(Change(collect, 0, 0, -5).ok);
		}

		// The game's own village rules on the starting village: where a building may stand, how many builders are
		// free, how much the storages take.
		[Fact]
		public void PlacementBuildersAndStorageFollowTheVillage()
		{
			GameManager.DestroyForTestsOnly();
			Logger.Init(new System.Collections.Generic.List<com.torvinex.logging.Loggable> { new UnityLogger() });
			GameManager.EnsureInit(new GameConfig(GameData.Config()));
			PlayerStateTO state = GameData.StartState();
			// The barracks (8) is being built.
			state.world.buildings.Single(b => b.id == 8).isBeingBuilt = true;
			state.world.buildings.Single(b => b.id == 8).buildFinishTime = Now(60);
			GameWorld world = new GameWorld(WorldSetup.FromTransferObject(state));
			world.PopulateFromTransferObject(state);
			TileMap map = world.tilemap;
			BuildingTemplate mine = GameManager.instance.gameConfig.getBuildingTemplate("BLD_solidmine_1");
			try
			{
				// Not on the town hall (19..22), the canvas' edge row or a wall (18..20,14); on free ground. A wall neither
				// on a wall nor on a building.
				Assert.False(map.CanPlaceEntityTypeAtPosition(mine, OwnerType.Owner_Defence, new TilePosition(20, 20)));
				Assert.False(map.CanPlaceEntityTypeAtPosition(mine, OwnerType.Owner_Defence, new TilePosition(0, 5)));
				Assert.True(map.CanPlaceEntityTypeAtPosition(mine, OwnerType.Owner_Defence, new TilePosition(30, 30)));
				Assert.False(map.CanPlaceEntityTypeAtPosition(mine, OwnerType.Owner_Defence, new TilePosition(18, 12)));
				BuildingTemplate wall = GameManager.instance.gameConfig.getBuildingTemplate("DEF_wall_1");
				Assert.False(map.CanPlaceEntityTypeAtPosition(wall, OwnerType.Owner_Defence, new TilePosition(18, 14)));
				Assert.False(map.CanPlaceEntityTypeAtPosition(wall, OwnerType.Owner_Defence, new TilePosition(20, 20)));

				// One hut, one slot, taken by the barracks' construction.
				Assert.Equal(1, map.GetCarpenterSlots());
				Assert.Equal(1, map.GetCarpenterSlotsUsed());

				// The town hall and the solid storage hold 1000 + 5000 and already keep the starting 1000: of 10000 collected
				// they take the 5000 they have room for, then nothing.
				Assert.Equal(6000, map.GetTotalResourceStorageCap(ResourceTypes.Solid));
				Assert.Equal(1000, map.GetAmountAvailableToSpend(ResourceTypes.Solid));
				Assert.Equal(5000, map.DistributeResourceAmongStorages(ResourceTypes.Solid, 10000));
				Assert.Equal(0, map.DistributeResourceAmongStorages(ResourceTypes.Solid, 10));
			}
			finally
			{
				GameManager.DestroyForTestsOnly();
			}
		}

		// A timed building (a claimed reward) is placed while no village is shown: beside the town hall in the
		// canvas' middle.
		[Fact]
		public void ATimedBuildingIsPlacedWithNoWorldView()
		{
			GameManager.DestroyForTestsOnly();
			Logger.Init(new System.Collections.Generic.List<com.torvinex.logging.Loggable> { new UnityLogger() });
			GameManager.EnsureInit(new GameConfig(GameData.Config()));
			PlayerStateTO state = GameData.StartState();
			UserProfile profile = new UserProfile();
			profile.PopulateFromTransferObject(state);
			profile.world = new GameWorld(WorldSetup.FromTransferObject(state));
			profile.world.PopulateFromTransferObject(state);
			WorldView._currentTileWorld = null;    // as before the first village is shown
			try
			{
				TileEntity statue = GameConfigHelper.AddTimedBuildingAutoPlace(profile, "BLD_statue_1", 1f);
				Assert.Same(statue, profile.world.FindTileEntityById(statue.GetId()));
				Assert.Equal(new TilePosition(22, 23), statue.GetTilePos());
			}
			finally
			{
				GameManager.DestroyForTestsOnly();
			}
		}
	}
}
