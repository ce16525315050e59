// The battle rules on the project's game config: what a troop goes for and what the walk map counts as a target
// of each type, what damage takes from a building and its stores, and the stars a result earns.
using System.Collections.Generic;
using com.torvinex.panda.proto;
using Server;
using Xunit;

namespace Game.Tests.Battle
{
	public class BattleRulesTests
	{
		readonly GameConfigTo to = GameData.Config();

		GameConfig Init()
		{
			GameManager.DestroyForTestsOnly();
			Logger.Init(new List<com.torvinex.logging.Loggable> { new UnityLogger() });
			GameConfig config = new GameConfig(to);
			GameManager.EnsureInit(config);
			return config;
		}

		static TileEntity Building(string id)
		{
			return GameManager.instance.gameConfig.getBuildingTemplate(id).createEntity(OwnerType.Owner_Defence);
		}

		// The walk map's distance slots that a tile with this occupant starts at zero (the occupant is a target).
		static string Targets(TileEntity occupant)
		{
			WalkCostNode node = new WalkCostNode(new TilePosition(1, 1), new UnityEngine.Vector2(0, 0), 0.4f, GameManager.instance.gameConfig.globalSettings);
			node.SetEntity(occupant);
			string s = "";
			for (int i = 0; i < WalkCostNode.numDistances; i++)
			{
				s += node.GetDistanceToTarget((EntityType)i) == 0 ? i.ToString() : "-";
			}
			return s + (node.shortRangeDistanceNonWall == 0 ? "n" : "-") + (node.shortRangeDistanceDefence == 0 ? "d" : "-");
		}

		[Fact]
		public void TroopsAndTheWalkMapTargetBuildingsByType()
		{
			to.troops.Find(t => t.entityTo.id == "TRP_archer_1").targetPref = "Defense";
			try
			{
				GameConfig config = Init();
				// A troop goes for the type its template prefers, else for any building but walls.
				Assert.Equal(EntityType.EntityType_DefensiveBuilding, config.getTroopTemplate("TRP_archer_1").createEntity(OwnerType.Owner_Offence, TileWorldMode.Battle).targetType);
				Assert.Equal(EntityType.EntityType_AnyNonWallBuilding, config.getTroopTemplate("TRP_swordsman_1").createEntity(OwnerType.Owner_Offence, TileWorldMode.Battle).targetType);

				// Slot of its own type, the wall slot and the catch-all (5) take every building at or below them;
				// walls are no target of the non-wall maps, only defences of the defence map; a tree is no target.
				Assert.Equal("0--3-5n-", Targets(Building("BLD_solidmine_1")));
				Assert.Equal("----45nd", Targets(Building("DEF_cannon_1")));
				Assert.Equal("---3-5--", Targets(Building("DEF_wall_1")));
				Assert.Equal("------", Targets(Building("OBS_tree_1")).Substring(0, 6));
				Assert.Equal("--23-5n-", Targets(Building("BLD_barracks_1")));
			}
			finally
			{
				GameManager.DestroyForTestsOnly();
			}
		}

		[Fact]
		public void TilesAddedByAResizeAreReachedByTheWalkMap()
		{
			Init();
			try
			{
				WalkCostMap map = new WalkCostMap(2, 2, null);
				map.CreateNodes();
				map.Resize(3, 3);
				map.GetNodeAtPos(new TilePosition(2, 2)).SetEntity(Building("BLD_solidmine_1"));
				map.RegenerateWalkMap(100, true);
				// The mine on a new tile is a target of slot 0, so the old corner gets a path cost, not the reset 10000.
				Assert.True(map.GetValueAtPos(new TilePosition(0, 0), EntityType.EntityType_ResourceBuilding) < 10000);
			}
			finally
			{
				GameManager.DestroyForTestsOnly();
			}
		}

		[Fact]
		public void DamageTakesHealthAndItsShareOfTheLootAndDestructionTheRest()
		{
			to.globalSettings.useClientResourceScaling = 1;
			Init();
			PlayerStateTO state = GameData.StartState();
			TileEntity swordsman = GameManager.instance.gameConfig.getTroopTemplate("TRP_swordsman_1").createEntity(OwnerType.Owner_Offence, TileWorldMode.Battle);
			GameWorld world = new GameWorld(WorldSetup.FromTransferObject(state, TileWorldMode.Battle));
			try
			{
				world.PopulateFromTransferObject(state);
				world.CalculateStealableAmounts(false);
				world.StartPreBattle();
				world.StartBattle();
				TileEntity storage = null;
				world.tilemap.ForEachEntity(e => { if (e.GetId() == 5) storage = e; });
				// From the tile left of the storage, a range of 2 reaches it.
				TilePosition beside = new TilePosition(storage.GetTilePos().x - 1, storage.GetTilePos().y);
				Assert.Contains(storage, world.tilemap.GetAllEntitiesWithinExactRange(swordsman, 2f, beside, new UnityEngine.Vector2(beside.x, beside.y)));
				int held = storage.GetResourceAmount(ResourceTypes.Solid);
				// A storage gives up battleResourceRatioStorage (0.1) of what it holds.
				int stealable = storage.GetStealableResourceAmount(ResourceTypes.Solid);
				Assert.True(stealable > 0);
				Assert.Equal((int)(held * 0.1f), stealable);

				// A quarter of its health off: health 450 of 600, a quarter of the loot, not destroyed, no score.
				Assert.False(storage.TakeDamage(150, swordsman, true));
				Assert.Equal(450f, storage.GetHealth());
				Assert.Equal(UnityEngine.Mathf.RoundToInt(stealable * 0.25f), world.resourcesStolenByBuilding[(int)ResourceTypes.Solid][5]);
				Assert.Equal(0f, world.GetScorePercentage());

				// The rest of its health and more: destroyed (once the map's removal queue runs), the whole stealable
				// amount taken, its score counted.
				Assert.True(storage.TakeDamage(1000, swordsman, true));
				world.PreBattleUpdate(0f);
				Assert.Equal(stealable, world.resourcesStolenByBuilding[(int)ResourceTypes.Solid][5]);
				Assert.Equal(100f * storage.GetScoreValue() / world.availableScore, world.GetScorePercentage(), 3);
			}
			finally
			{
				GameManager.DestroyForTestsOnly();
			}
		}

		[Fact]
		public void StarsComeFromTheDamageThresholdsAndTheCastleUpToThree()
		{
			GameConfig config = Init();
			GameManager.DestroyForTestsOnly();
			// Thresholds 50, 75, 100 and one star for the castle.
			Assert.Equal(0, BattleResultAlgorithm.GetStarsEarned(49, false, config));
			Assert.Equal(1, BattleResultAlgorithm.GetStarsEarned(50, false, config));
			Assert.Equal(2, BattleResultAlgorithm.GetStarsEarned(75, false, config));
			Assert.Equal(3, BattleResultAlgorithm.GetStarsEarned(100, false, config));
			Assert.Equal(1, BattleResultAlgorithm.GetStarsEarned(10, true, config));
			Assert.Equal(3, BattleResultAlgorithm.GetStarsEarned(100, true, config));
		}

		[Fact]
		public void ABoulderRollsAwayFromTheNearestMapSide()
		{
			// A 2x2 boulder at (20, 19) on a 40x40 map: its far side is 18 tiles from the right edge, the nearest.
			TileMap map = new TileMap(null) { size = new TilePosition(40, 40) };
			UnityEngine.Vector2 direction = DirectionalSpawnUtils.ChooseRollDirectionAwayFromClosestMapSide(new UnityEngine.Vector2(20, 19), new UnityEngine.Vector2(2, 2), map);
			Assert.Equal(new UnityEngine.Vector2(-1, 0), direction);
		}
	}
}
