// The home village's jobs run as a player runs them: input lines from the home HUD, the result checked in the
// game's model and in the server stand-in's state.
using System.IO;
using System.Linq;
using com.torvinex.panda.proto;
using Game.Tests.Start;
using Server;
using UnityEngine;
using Xunit;

namespace Game.Tests.Home
{
	public class HomeJobTests
	{
		const string Ui = "UIRootInst/Camera/";
		const string Shop = Ui + "ShopPanel(Clone)/Content/";

		static int Solid(PlayerStateTO state)
		{
			return state.profile.resources.Single(r => r.resourceType == ResourceTypeTO.Solid).amount;
		}

		static TileEntity Building(System.Func<TileEntity, bool> which)
		{
			return GameManager.instance.activeWorld.tilemap.getAllEntitiesByOwnerType(OwnerType.Owner_Defence).FirstOrDefault(which);
		}

		// The shop's item for a building template, as the player finds it in the list.
		static string ShopItem(PlayerRun run, string templateId)
		{
			System.Func<ShopItemBuilding> find = () => Object.FindObjectsOfType<ShopItemBuilding>().FirstOrDefault(i => i.GetBuildingTemplate().id == templateId);
			Assert.True(run.RunUntil(() => find() != null, 10));
			ShopItemBuilding item = find();
			return Shop + "ShopPanelItems(Clone)/Grid/" + item.name;
		}

		// The path of an object as `screen` prints it (Name#k for the k-th active sibling of that name).
		static string PathOf(Transform t)
		{
			string path = null;
			for (; t != null; t = t.parent)
			{
				int k = 1;
				if (t.parent != null)
				{
					foreach (Transform s in t.parent)
					{
						if (s == t) break;
						if (s.name == t.name && s.gameObject.activeSelf) k++;
					}
				}
				path = t.name + (k > 1 ? "#" + k : "") + (path == null ? "" : "/" + path);
			}
			return path;
		}

		// The tracking UI (under the HUD's TileWorldUI) of a component type, once it is there.
		static string WorldUi<T>(PlayerRun run) where T : Component
		{
			Assert.True(run.RunUntil(() => Object.FindObjectOfType<T>() != null, 10));
			return PathOf(Object.FindObjectOfType<T>().transform);
		}

		// A tap on the selected building's action button that shows the icon.
		static string Action(PlayerRun run, string icon)
		{
			// The buttons of the building selected before go at the end of a frame: the player looks once the HUD is still.
			run.Lines("wait 0.5");
			System.Func<UISprite> find = () => Object.FindObjectsOfType<UISprite>().FirstOrDefault(s => s.spriteName == icon && s.name == "Icon" && s.transform.parent.parent.name == "ActionButtons");
			Assert.True(run.RunUntil(() => find() != null, 10), icon);
			return "tap " + PathOf(find().transform.parent);
		}

		[Fact]
		public void BuyPlaceMoveSellAndLoseBuildings()
		{
			using (PlayerRun run = new PlayerRun())
			{
				Assert.True(run.ReachHome());
				int solid = Solid(run.ServerState());
				string shop = "tap " + PlayerRun.Hud + "/NormalContainer/Buttons/ShopButton";

				// Bought from the shop, placed where the game puts it: it stands in the world, paid, held by the server.
				run.Lines(shop, "tap " + Shop + "ShopCategories(Clone)/catResource/Button");
				run.Lines("tap " + ShopItem(run, "BLD_liquidmine_1"));
				string placed = run.Lines("tap " + WorldUi<ConstructBuildingUI>(run) + "/Confirm", "wait 2", "screen");
				Assert.Contains("\n    BLD_liquidmine_1#2  @(", placed);
				TileEntity mine = Building(e => e.template.id == "BLD_liquidmine_1" && e.GetId() > 18);
				Assert.Contains(run.ServerState().world.buildings, b => b.id == mine.GetId() && b.x == mine.GetTilePos().x && b.isBeingBuilt);
				Assert.Equal(solid - 150, Solid(run.ServerState()));
				Assert.Equal(solid - 150, GameManager.instance.profile.GetResource(ResourceTypes.Solid));

				// The barracks dropped over the converter is not placed there: back at its place once let go, the server's too.
				run.Lines("tap " + PlayerRun.World + "/BLD_barracks_1", "drag " + PlayerRun.World + "/BLD_barracks_1 869 449", "wait 3", "tap " + PlayerRun.World + "/BLD_castle_1", "wait 3");
				Assert.Equal(new TilePosition(27, 14), Building(e => e.GetId() == 8).GetTilePos());
				Assert.Contains(run.ServerState().world.buildings, b => b.id == 8 && b.x == 27 && b.y == 14);

				// Moved by dragging it: the server holds the new place.
				run.Lines("tap " + PlayerRun.World + "/BLD_converter_1", "drag " + PlayerRun.World + "/BLD_converter_1 1000 600", "wait 3");
				TileEntity converter = Building(e => e.GetId() == 18);
				Assert.NotEqual(28, converter.GetTilePos().x);
				Assert.Contains(run.ServerState().world.buildings, b => b.id == 18 && b.x == converter.GetTilePos().x && b.y == converter.GetTilePos().y);

				// Edit mode: the walls stored, placed back from the table, each on its own tile, saved; the server holds where they went.
				string edit = PlayerRun.Hud + "/EditModeContainer/EditHud/";
				run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/EditButton", "tap " + edit + "RemoveWallsButton");
				Assert.Equal(3, GameManager.instance.activeWorld.GetHoldingArea()["DEF_wall_1"].Count);
				run.Lines("tap " + edit + "ItemTable/EditModeBuildingItem(Clone)", "tap " + edit + "ItemTable/EditModeBuildingItem(Clone)", "tap " + edit + "ItemTable/EditModeBuildingItem(Clone)", "tap " + edit + "SaveButton", "wait 3");
				TileEntity wall = Building(e => e.GetId() == 10);
				Assert.NotEqual(18, wall.GetTilePos().x);
				Assert.Contains(run.ServerState().world.buildings, b => b.id == 10 && b.x == wall.GetTilePos().x && b.y == wall.GetTilePos().y);
				Assert.Equal(3, run.ServerState().world.buildings.Where(b => b.refID == "DEF_wall_1").Select(b => b.x * 100 + b.y).Distinct().Count());

				// Too dear: the can't-afford panel, nothing bought.
				run.Lines(shop, "tap " + Shop + "ShopCategories(Clone)/catDeco/Button");
				Assert.Contains("CantAffordPanel(Clone)", run.Lines("tap " + ShopItem(run, "DEC_monument_1"), "screen"));
				Assert.DoesNotContain(run.ServerState().world.buildings, b => b.refID == "DEC_monument_1");

				// A banner bought and sold: its sell price comes back, the server no longer holds it.
				run.Lines("tap " + Ui + "CantAffordPanel(Clone)/CancelButton");
				run.Lines("tap " + ShopItem(run, "DEC_banner_1"));
				run.Lines("tap " + WorldUi<ConstructBuildingUI>(run) + "/Confirm", "wait 3");
				int banner = Building(e => e.template.id == "DEC_banner_1").GetId();
				run.Lines("tap " + PlayerRun.World + "/BLD_castle_1", "tap " + PlayerRun.World + "/DEC_banner_1");
				run.Lines(Action(run, "_IconCross"), "tap " + Ui + "BasicDialogTwoBtn(Clone)/OkButton", "wait 3");
				Assert.DoesNotContain(run.ServerState().world.buildings, b => b.id == banner);
				Assert.Equal(solid - 150 - 100 + 50, Solid(run.ServerState()));

				// Another banner lasts its 15 s, then the game destroys it and so does the server.
				run.Lines(shop, "tap " + Shop + "ShopCategories(Clone)/catDeco/Button");
				run.Lines("tap " + ShopItem(run, "DEC_banner_1"));
				run.Lines("tap " + WorldUi<ConstructBuildingUI>(run) + "/Confirm", "wait 3");
				banner = Building(e => e.template.id == "DEC_banner_1").GetId();
				Assert.Contains(run.ServerState().world.buildings, b => b.id == banner && b.buildingDestroyTime > 0);
				run.Lines("wait 17");
				Assert.Null(Building(e => e.GetId() == banner));
				Assert.DoesNotContain(run.ServerState().world.buildings, b => b.id == banner);

				// The mine built in this run offers its collect icon now that it is built.
				Assert.True(Object.FindObjectsOfType<GatherableComponent>().Single(g => g.owner.parentEntity == mine).CanGatherNow());
			}
		}

		// A converter past its time: kept while it converts, destroyed when idle, by the game and so by the server.
		[Fact]
		public void AnExpiredConverterStaysWhileConverting()
		{
			string data = Path.Combine(Path.GetTempPath(), "home-" + System.Guid.NewGuid().ToString("N"));
			using (GameServer server = new GameServer(0))
			{
				server.Answers.NewPlayersOnboarded = true;
				server.Start();
				string clide = BattleJobTests.PlayerPastOnboarding(server, data);
				long past = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - 10000;
				server.ChangePlayer(clide, s =>
				{
					s.world.buildings.Single(b => b.id == 18).buildingDestroyTime = past;
					s.world.buildings.Single(b => b.id == 18).conversionFinishTime = past + 70000;
					s.world.buildings.Add(new BuildingTO { id = 30, refID = "BLD_converter_1", x = 30, y = 30, buildingDestroyTime = past });
				});
				using (PlayerRun run = new PlayerRun(port: server.Port, data: data))
				{
					Assert.True(run.ReachHome());
					run.Lines("wait 3");
					Assert.NotNull(Building(e => e.GetId() == 18));
					Assert.Null(Building(e => e.GetId() == 30));
					Assert.Equal(new[] { 18 }, server.PlayerState(clide).world.buildings.Where(b => b.refID == "BLD_converter_1").Select(b => b.id));
				}
			}
		}

		[Fact]
		public void UpgradeWithBuildersSkipBoostVariantAndInfo()
		{
			using (PlayerRun run = new PlayerRun())
			{
				Assert.True(run.ReachHome());
				string world = "tap " + PlayerRun.World + "/";
				string upgrade = "tap " + Ui + "UpgradeEntityPanel(Clone)/UpgradeButton", diamonds = "tap " + Ui + "DiamondConfirm(Clone)/OkButton";

				// A producer boosted for premium (its boost button, the boost dialog).
				run.Lines(world + "BLD_liquidmine_1");
				// The boost dialog shows the cap the boost gives (500 more).
				Assert.Contains("Number  \"500.0 + 500.0\"", run.Lines(Action(run, "boost_mine"), "screen"));
				run.Lines("tap " + Ui + "BoostDialog(Clone)/ConfirmButton", "wait 3");
				Assert.True(run.ServerState().world.buildings.Single(b => b.id == 4).boostFinishTime > 0);
				// The boosted mine makes twice what the other mine of its level makes in the same 100 s.
				System.Func<int, int> made = id => { GatherResourceComponent g = Building(e => e.GetId() == id).resourceComponents.OfType<GatherResourceComponent>().Single(); return g.GetResourceAmountForTime(g.lastGatherTime.AddSeconds(100)); };
				Assert.Equal(50, made(3));
				Assert.Equal(100, made(4));

				// The town hall's upgrade panel lists what its next level unlocks.
				string castle = run.Lines(world + "BLD_castle_1") + run.Lines(Action(run, "upgradebuilding"), "screen");
				Assert.Contains("UpgradeCastlePanel(Clone)", castle);
				Assert.Contains("Title  \"Upgrade your town hall\"", castle);
				run.Lines("tap " + Ui + "UpgradeCastlePanel(Clone)/Dialog/Close");

				// A mine upgraded: its price paid, the timer runs on the server.
				run.Lines(world + "BLD_solidmine_1");
				run.Lines(Action(run, "upgradebuilding"), upgrade, "wait 3");
				Assert.Equal("BLD_solidmine_2", run.ServerState().world.buildings.Single(b => b.id == 3).upgradeId);
				Assert.True(Building(e => e.GetId() == 3).StructureComponent.IsUpgrading);

				// The one builder is busy: the builders' panel; a second builder bought (the hut's next level) and the storage's upgrade goes on.
				run.Lines(world + "BLD_liquidstorage_1");
				run.Lines(Action(run, "upgradebuilding"), upgrade);
				Assert.Contains("CarpenterDialog(Clone)", run.Lines("screen"));
				Assert.Contains("\"Spend 50 Premium?\"", run.Lines("tap " + Ui + "CarpenterDialog(Clone)/Slot1/Button", "screen"));
				run.Lines(diamonds, "wait 3");
				PlayerStateTO state = run.ServerState();
				Assert.Equal("BLD_carpenter_2", state.world.buildings.Single(b => b.id == 2).refID);
				Assert.Equal("BLD_liquidstorage_2", state.world.buildings.Single(b => b.id == 6).upgradeId);

				// The mine's info, its upgrade while it upgrades: the busy panel, skipped for premium.
				run.Lines(world + "BLD_solidmine_1");
				run.Lines(Action(run, "info"), "tap " + Ui + "BuildingInfoPanel(Clone)/UpgradeButton");
				Assert.Contains("UpgradeBusyPanel(Clone)", run.Lines("screen"));
				Assert.Equal("1", GameObject.Find(Ui + "UpgradeBusyPanel(Clone)/Level/Label").GetComponent<UILabel>().text);
				int premium = state.profile.resources.Single(r => r.resourceType == ResourceTypeTO.Premium).amount;
				run.Lines("tap " + Ui + "UpgradeBusyPanel(Clone)/SkipButton", diamonds, "wait 3");
				state = run.ServerState();
				Assert.Contains(state.world.buildings, b => b.id == 3 && b.refID == "BLD_solidmine_2" && b.buildFinishTime == 0);
				Assert.True(state.profile.resources.Single(r => r.resourceType == ResourceTypeTO.Premium).amount < premium);
				Assert.Equal("BLD_solidmine_2", Building(e => e.GetId() == 3).template.id);

				// The storage's upgrade finishes, and its xp takes the player to level 2.
				Assert.True(run.RunUntil(() => GameObject.Find(Ui + "LevelUpPanel(Clone)") != null, 40));
				run.Lines("tap " + Ui + "LevelUpPanel(Clone)/CloseButton");
				// The cannon's fire variant bought (from its info's switch button), built, then switched off and on again.
				string variants = Ui + "EntityVariantPanel(Clone)/Grid/VariantItemSymbol(Clone)";
				run.Lines(world + "DEF_cannon_1");
				Assert.Contains("SwitchWeaponButton  [button]", run.Lines(Action(run, "info"), "screen"));
				run.Lines("tap " + Ui + "BuildingWithWeaponInfoPanel(Clone)/SwitchWeaponButton", "tap " + variants + "#2", "tap " + Ui + "EntityVariantPanel(Clone)/UpgradeButton",
					"tap " + Ui + "VariationUpgradeDialog(Clone)/Button", "wait 13", "tap " + Ui + "BuildingWithWeaponInfoPanel(Clone)/Dialog/Close");
				Assert.Contains("VAR_cannon_fire_1", run.ServerState().world.buildings.Single(b => b.id == 9).variantIds);
				run.Lines(world + "DEF_cannon_1");
				run.Lines(Action(run, "_IconSwitch"), "tap " + variants, "wait 3");
				Assert.True(string.IsNullOrEmpty(run.ServerState().world.buildings.Single(b => b.id == 9).activeVariantId));
				run.Lines("tap " + variants + "#2", "wait 3");
				Assert.Equal("VAR_cannon_fire_1", run.ServerState().world.buildings.Single(b => b.id == 9).activeVariantId);
				Assert.Equal("VAR_cannon_fire_1", Building(e => e.GetId() == 9).Variation.id);
			}
		}

		static int Amount(PlayerStateTO state, ResourceTypeTO type)
		{
			return state.profile.resources.Single(r => r.resourceType == type).amount;
		}

		[Fact]
		public void ClearAnObstacleAndRefillATrap()
		{
			using (PlayerRun run = new PlayerRun())
			{
				Assert.True(run.ReachHome());
				PlayerStateTO before = run.ServerState();
				// The tree is cleared for its price and a builder's 10 s, then gone with its reward.
				run.Lines("tap " + PlayerRun.World + "/OBS_tree_1");
				run.Lines(Action(run, "restartIcon"), "wait 3");
				Assert.True(run.ServerState().world.buildings.Single(b => b.id == 14).buildingDestroyTime > 0);
				Assert.Equal(Amount(before, ResourceTypeTO.Solid) - 100, Amount(run.ServerState(), ResourceTypeTO.Solid));
				run.Lines("wait 11");
				Assert.Null(Building(e => e.GetId() == 14));
				Assert.DoesNotContain(run.ServerState().world.buildings, b => b.id == 14);
				Assert.Equal(Amount(before, ResourceTypeTO.Premium) + 1, Amount(run.ServerState(), ResourceTypeTO.Premium));

				// The trap that went off is refilled for its recharge price.
				run.Lines("tap " + PlayerRun.World + "/DEF_bombs_1");
				run.Lines(Action(run, "restartIcon"), "wait 3");
				Assert.Equal(1, run.ServerState().world.buildings.Single(b => b.id == 13).trapChargesRemaining);
				Assert.Equal(Amount(before, ResourceTypeTO.Solid) - 150, Amount(run.ServerState(), ResourceTypeTO.Solid));
				Assert.False(Building(e => e.GetId() == 13).NeedsTrapRefill());
			}
		}

		[Fact]
		public void CollectConvertAndBuyResources()
		{
			using (PlayerRun run = new PlayerRun())
			{
				Assert.True(run.ReachHome());
				string world = "tap " + PlayerRun.World + "/", diamonds = "tap " + Ui + "DiamondConfirm(Clone)/OkButton";
				UserProfile profile = GameManager.instance.profile;

				// A mine's stock collected by tapping its icon: the server's balance grows as the game's.
				int solid = Amount(run.ServerState(), ResourceTypeTO.Solid), liquid = Amount(run.ServerState(), ResourceTypeTO.Liquid);
				run.Lines("tap " + WorldUi<ResourceCollectUI>(run), "wait 3");
				Assert.True(profile.GetResource(ResourceTypes.Solid) + profile.GetResource(ResourceTypes.Liquid) > solid + liquid);
				Assert.Equal(profile.GetResource(ResourceTypes.Solid), Amount(run.ServerState(), ResourceTypeTO.Solid));
				Assert.Equal(profile.GetResource(ResourceTypes.Liquid), Amount(run.ServerState(), ResourceTypeTO.Liquid));

				// Gather-all from a mine being upgraded collects the other mines.
				run.Lines(world + "BLD_liquidmine_1");
				run.Lines(Action(run, "upgradebuilding"), "tap " + Ui + "UpgradeEntityPanel(Clone)/UpgradeButton", "wait 4", world + "BLD_liquidmine_1");
				solid = profile.GetResource(ResourceTypes.Solid);
				run.Lines(Action(run, "Icon_Add"), "wait 3");
				Assert.True(profile.GetResource(ResourceTypes.Solid) > solid);
				Assert.Equal(profile.GetResource(ResourceTypes.Solid), Amount(run.ServerState(), ResourceTypeTO.Solid));

				// The converter turns 200 solid into 150 liquid; skipped for premium and claimed.
				PlayerStateTO before = run.ServerState();
				run.Lines(world + "BLD_converter_1");
				run.Lines(Action(run, "Icon_Essence"), "wait 3");
				Assert.True(run.ServerState().world.buildings.Single(b => b.id == 18).conversionFinishTime > 0);
				run.Lines(world + "BLD_castle_1", world + "BLD_converter_1");
				run.Lines(Action(run, "skip"), diamonds, "wait 3");
				PlayerStateTO after = run.ServerState();
				Assert.Equal(0, after.world.buildings.Single(b => b.id == 18).conversionFinishTime);
				Assert.Equal(Amount(before, ResourceTypeTO.Solid) - 200, Amount(after, ResourceTypeTO.Solid));
				Assert.Equal(Amount(before, ResourceTypeTO.Liquid) + 150, Amount(after, ResourceTypeTO.Liquid));
				Assert.True(Amount(after, ResourceTypeTO.Premium) < Amount(before, ResourceTypeTO.Premium));

				// Solid bought for premium from the shop, at the game's price.
				run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/ShopButton", "tap " + Shop + "ShopCategories(Clone)/catPrem/Button", "wait 1");
				Assert.Contains("Name  \"Fill your Solid storage\"", run.Lines("screen"));
				ShopItemResource fill = Object.FindObjectsOfType<ShopItemResource>().Where(i => i.buyResource == ResourceTypes.Solid).OrderBy(i => i.name).First();
				run.Lines("tap " + PathOf(fill.transform), "tap " + Ui + "BuyResourceDialog(Clone)/BuyButton", "wait 3");
				int bought = Amount(run.ServerState(), ResourceTypeTO.Solid) - Amount(after, ResourceTypeTO.Solid);
				Assert.True(bought > 0);
				Assert.Equal(Amount(after, ResourceTypeTO.Premium) - BuyResourceAlgorithm.GetCostToBuyResource(ResourceTypes.Solid, bought), Amount(run.ServerState(), ResourceTypeTO.Premium));
			}
		}
	}
}
