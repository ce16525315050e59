// The home village's jobs run as a player runs them: input lines from the home HUD, the result checked in the
// game's model and in the server stand-in's state.
using System.Linq;
using com.torvinex.panda.proto;
using Game.Tests.Start;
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

		// The shop's item for a building template, as the player finds it in the list.
		static string ShopItem(string templateId)
		{
			ShopItemBuilding item = Object.FindObjectsOfType<ShopItemBuilding>().First(i => i.GetBuildingTemplate().id == templateId);
			return Shop + "ShopPanelItems(Clone)/Grid/" + item.name;
		}

		// The path of a tracking UI (under the HUD's TileWorldUI) of a component type, as `screen` prints it (Name#k).
		static string WorldUi<T>() where T : Component
		{
			string path = null;
			for (Transform t = Object.FindObjectOfType<T>().transform; t != null; t = t.parent)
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

		[Fact]
		public void BuyAndPlaceABuildingFromTheShop()
		{
			using (PlayerRun run = new PlayerRun())
			{
				Assert.True(run.ReachHome());
				int solid = Solid(run.ServerState());
				run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/ShopButton", "tap " + Shop + "ShopCategories(Clone)/catResource/Button");
				string placing = run.Lines("tap " + ShopItem("BLD_liquidmine_1"), "screen");
				Assert.Contains("ConstructBuildingOverlayUI(Clone)", placing);
				string placed = run.Lines("tap " + WorldUi<ConstructBuildingUI>() + "/Confirm", "wait 3", "screen");

				TileEntity mine = GameManager.instance.activeWorld.tilemap.getAllEntitiesByOwnerType(OwnerType.Owner_Defence).Single(e => e.template.id == "BLD_liquidmine_1" && e.GetId() >= 17);
				Assert.Contains("\n    BLD_liquidmine_1#2  @(", placed);
				BuildingTO held = run.ServerState().world.buildings.Single(b => b.id == mine.GetId());
				Assert.Equal(mine.GetTilePos().x, held.x);
				Assert.Equal(solid - 150, Solid(run.ServerState()));
				Assert.Equal(solid - 150, GameManager.instance.profile.GetResource(ResourceTypes.Solid));
			}
		}
	}
}
