// The store's jobs as a player runs them from the home village with the input lines: the shop with in-game
// currency, the premium store and starter pack (billing unpaid), the gacha building, collections and video
// gacha (no video), viral offers and the offer wall (no content).
using System.Linq;
using com.torvinex.panda.proto;
using UnityEngine;
using Xunit;

namespace Game.Tests.Start
{
	public class StoreJobTests
	{
		const string Ui = "UIRootInst/Camera/";
		const string Shop = Ui + "ShopPanel(Clone)/";
		const string Items = Shop + "Content/ShopPanelItems(Clone)/Grid/";

		/// <summary>
		/// Starts a run and asserts it reached the home village, then waits 2 seconds before the
		/// first tap. With port and data left null the run is a fresh one. The starter pack test
		/// passes the first run's server port and data folder, so the same device and player start
		/// again.
		/// </summary>
		static PlayerRun Home(int? port = null, string data = null)
		{
			PlayerRun run = new PlayerRun(port: port, data: data);
			Assert.True(run.ReachHome());
			run.Lines("wait 2");
			return run;
		}

		/// <summary>
		/// Single throws unless the server's state lists the given resource type exactly once, so
		/// each read also checks that the type has one entry.
		/// </summary>
		static int Held(PlayerStateTO state, ResourceTypeTO type)
		{
			return state.profile.resources.Single(r => r.resourceType == type).amount;
		}

		/// <summary>
		/// Builds the tap line for a shop category button from its key. For example,
		/// Category("catShield") gives "tap
		/// UIRootInst/Camera/ShopPanel(Clone)/Content/ShopCategories(Clone)/catShield/Button".
		/// </summary>
		static string Category(string key)
		{
			return "tap " + Shop + "Content/ShopCategories(Clone)/" + key + "/Button";
		}

		[Fact]
		public void ShieldIsBoughtWithPremiumAndATokenAboveThePremiumLeftGoesToTheCantAffordPath()
		{
			using (PlayerRun run = Home())
			{
				// The HUD's shop button, then the shield category, then the Buy on grid item 0000
				// opens a two-button confirmation, and nothing is spent yet.
				string confirm = run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/ShopButton", Category("catShield"), "tap " + Items + "0000/Buy", "screen");
				Assert.Contains("Message  \"Buy Shield: 1 day for 10 Premium?\"", confirm);
				// The HUD refreshes its shield label every second of its loop's frame times: frames as long as the start's.
				run.Input.FrameMilliseconds = 16;
				string home = run.Lines("tap " + Ui + "BasicDialogTwoBtn(Clone)/OkButton", "wait 8", "screen");
				// Frames go back to 1 ms after the 8-second wait, so only that wait ran with
				// start-length frames.
				run.Input.FrameMilliseconds = 1;
				Assert.Contains("Amount  \"Shield: 23h 59m\"", home);
				// The player starts with 100 Premium and the shield costs 10, so 100 - 10 = 90,
				// both on the client and on the server.
				Assert.Equal(90, GameManager.instance.profile.GetResource(ResourceTypes.Premium));
				PlayerStateTO state = run.ServerState();
				Assert.Equal(90, Held(state, ResourceTypeTO.Premium));
				Assert.Contains(state.profile.shieldBuyTimes, s => s.shieldId == "shield_1");
				// The expiry must lie more than 23 hours past the game's clock, which is 23 *
				// 3600000 = 82,800,000 ms. That fits a one-day shield bought just now.
				Assert.True(state.profile.shieldExpiry > ServerTime.GetInstance().GetCurrentTimeLong() + 23 * 3600000L);

				run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/ShopButton", Category("catArmy"));
				// The token's grid item is found by its component, and its GameObject name becomes
				// part of the tap path.
				string token = Object.FindObjectOfType<ShopItemToken>().name;
				string cantAfford = run.Lines("tap " + Items + token + "/Buy", "screen");
				// The token costs 100 and 90 Premium is left, so 100 - 90 = 10 more is needed.
				// This is the text the can't-afford dialog shows.
				Assert.Contains("Reason  \"Not enough Premium: it costs 100 Premium, you have 90 Premium, 10 Premium more needed.\"", cantAfford);
				// OK on the can't-afford dialog leads on to the premium store, with its title and
				// its pack names.
				string store = run.Lines("tap " + Ui + "ReqNotMetDialog(Clone)/OkButton", "screen");
				Assert.Contains("Title  \"Premium\"", store);
				Assert.Contains("Name  \"500 premium\"", store);
				// The refused buy changed nothing: the token is not owned, and the server still
				// holds 90 Premium.
				Assert.False(GameManager.instance.profile.HasRewardToken("token_archer"));
				Assert.Equal(90, Held(run.ServerState(), ResourceTypeTO.Premium));
			}
		}

		[Fact]
		public void PremiumAndStarterPackPurchasesFailUnpaidAndThePackPopsUpAndExpiresOnSchedule()
		{
			using (PlayerRun run = Home())
			{
				// The plus on the HUD's diamond bar opens the premium store. Buying its first item
				// fails because billing is unpaid, and the server keeps its 100 Premium.
				string failed = run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/TopRight/DiamondBar/Plus", "tap " + Items + "0000/Buy", "wait 1", "screen");
				Assert.Contains("Message  \"The purchase failed. Nothing was charged.\"", failed);
				Assert.Equal(100, Held(run.ServerState(), ResourceTypeTO.Premium));
				// The pack is offered to a player holding a token: bought now, seen on the next start.
				run.Lines("tap " + Ui + "BasicDialog(Clone)/OkButton", "tap " + Shop + "Dialog/Close", "tap " + PlayerRun.Hud + "/NormalContainer/Buttons/ShopButton", Category("catArmy"));
				// The token is bought and confirmed. The 4-second wait lets the change reach the
				// server before its state is read.
				run.Lines("tap " + Items + Object.FindObjectOfType<ShopItemToken>().name + "/Buy", "tap " + Ui + "BasicDialogTwoBtn(Clone)/OkButton", "wait 4");
				Assert.Contains("token_archer", run.ServerState().profileData.rewardTokenIds);
				// The owned token's Buy is disabled: a tap does nothing.
				run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/ShopButton", Category("catArmy"));
				string owned = run.Lines("tap " + Items + Object.FindObjectOfType<ShopItemToken>().name + "/Buy", "screen");
				// Carriage returns are removed first, so this two-line expectation matches the
				// screen text whatever its line endings are.
				Assert.Contains("Desc  \"Unlocks the archer\"\n              Buy  [button]  [disabled]", owned.Replace("\r", ""));
				Assert.DoesNotContain("BasicDialogTwoBtn", owned);
				Assert.DoesNotContain("ReqNotMetDialog", owned);

				// The same device starts again (its data folder), so the same player.
				using (PlayerRun again = Home(run.Server.Port, UnityEngine.StandIn.Engine.PersistentDataPath))
				{
					// The second start opens on the starter pack offer. A countdown of 00h 02m 5Xs
					// means just under three minutes are left in its window.
					string offer = again.Lines("screen");
					Assert.Contains("Title  \"Starter pack\"", offer);
					Assert.Matches("Countdown  \"00h 02m 5\\ds\"", offer);
					Assert.Contains("Label  \"Special offer\"", offer);
					string unpaid = again.Lines("tap " + Ui + "StarterPackPanel(Clone)/Buy", "wait 1", "screen");
					Assert.Contains("Message  \"The purchase failed. Nothing was charged.\"", unpaid);
					// The first run spent 100 Premium of its 100 on the token, so the same player
					// now holds 0 on the client.
					Assert.Equal(0, GameManager.instance.profile.GetResource(ResourceTypes.Premium));
					// The first run's handle reads the server that both runs share (the same
					// port). The failed buy bought nothing, and no pop-up time has been recorded
					// yet.
					StarterPackDetailsTO pack = run.ServerState().profileData.starterPacks.Single();
					Assert.Equal(0, pack.purchasedQuantity);
					Assert.Equal(0, pack.lastPopUpTime);

					// Two minutes on (the test moves the game's clock): the pack pops up once more, a minute before it ends.
					again.Lines("tap " + Ui + "BasicDialog(Clone)/OkButton", "tap " + Ui + "StarterPackPanel(Clone)/Cancel");
					// The finally block resets the clock offset even when an assertion fails, so
					// the shifted ServerTime does not carry into later tests.
					try
					{
						// The clock moves 125,000 ms, which is 2m05s. From 2m5Xs left this leaves
						// under a minute, which the 00h 00m [0-5]Xs countdown matches, and the
						// pack pops up again.
						ServerTime.GetInstance().AddDebug(125000);
						string popped = again.Lines("wait 4", "screen");
						Assert.Matches("Countdown  \"00h 00m [0-5]\\ds\"", popped);
						// Showing the pop-up is recorded on the server as a non-zero
						// lastPopUpTime.
						Assert.NotEqual(0, run.ServerState().profileData.starterPacks.Single().lastPopUpTime);
						// Another 60,000 ms takes the clock past the end of the window, so after
						// Cancel the special offer label is gone.
						ServerTime.GetInstance().AddDebug(60000);
						string expired = again.Lines("tap " + Ui + "StarterPackPanel(Clone)/Cancel", "wait 2", "screen");
						Assert.DoesNotContain("Special offer", expired);
					}
					finally
					{
						ServerTime.GetInstance().ResetDebug();
					}
				}
			}
		}

		[Fact]
		public void GachaBuildingGivesItsPrizeAFullCollectionItsBuildingAndTheVideoGachaFindsNoVideo()
		{
			using (PlayerRun run = Home())
			{
				// Tapping the gacha building draws a prize. The server's claimed list must then
				// hold exactly one id, which Single checks.
				string won = run.Lines("tap " + PlayerRun.World + "/BLD_gacha_1", "wait 2", "screen");
				string prizeId = run.ServerState().profileData.claimedGachaRewardIds.Single();
				GachaRewardTemplate prize = GameManager.instance.gameConfig.gachaRewards.Single(r => r.id == prizeId);
				ResourceTypes type = ResourceTypesUtil.ResourceFromString(prize.rewardObject);
				Assert.Contains("Prize  \"You have won " + prize.rewardQuantity + " " + ResourceTypesUtil.GetLocalizedResourceName(type) + "!\"", won);
				Assert.Contains("Title  \"Congratulations!\"", won);
				// These are the starting amounts the test expects: 100 for Premium and 1000 for
				// the other resource types.
				int before = type == ResourceTypes.Premium ? 100 : 1000;
				// Continue takes the prize. The 6-second wait lets the payout reach both the
				// client and the server.
				run.Lines("tap " + Ui + "GachaWonPanel(Clone)/Continue", "wait 6");
				Assert.Equal(before + prize.rewardQuantity, GameManager.instance.profile.GetResource(type));
				Assert.Equal(before + prize.rewardQuantity, Held(run.ServerState(), ResourcesUtilTo(type)));
				// A second tap on the building selects it, and its cost-symbol action button opens
				// the info panel, not another draw.
				string info = run.Lines("tap " + PlayerRun.World + "/BLD_gacha_1", "tap " + PlayerRun.Hud + "/ActionButtons/HUDButtonCostSymb(Clone)", "screen");
				Assert.Contains("Details  \"Tap the shrine for one of 3 prizes\"", info);

				string collections = run.Lines("tap " + Ui + "BuildingInfoGacha(Clone)/Continue", "tap " + PlayerRun.Hud + "/NormalContainer/Buttons/MenuButton",
					"tap " + PlayerRun.Hud + "/MenuBottomSlide/CollectionsButton", "screen");
				// "(6/6)" shows a full collection. Claim places its reward building, the statue,
				// in the world.
				Assert.Contains("Label  \"(6/6) Relics\"", collections);
				string placed = run.Lines("tap " + Ui + "CollectionsPanel(Clone)/Claim", "wait 4", "screen");
				Assert.Matches(@"\n    BLD_statue_1  @\(\d+,\d+\)", placed);
				PlayerStateTO state = run.ServerState();
				// After the claim the server holds no collectables and has the statue among its
				// buildings.
				Assert.Empty(state.profile.collectableItemIDs);
				Assert.Contains(state.world.buildings, b => b.refID == "BLD_statue_1");

				// Premium is read before the video gacha, so the amount can be compared after
				// Watch.
				int premium = GameManager.instance.profile.GetResource(ResourceTypes.Premium);
				string advert = run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/AdvertButton", "screen");
				Assert.Contains("Bottom  \"2 Premium\"", advert);
				// With no video, Watch closes the panel with no prize panel shown, and Premium
				// stays the same on both sides.
				string after = run.Lines("tap " + Ui + "VideoGachaAdvertPanel(Clone)/Watch", "wait 3", "screen");
				Assert.DoesNotContain("VideoGachaAdvertPanel", after);
				Assert.DoesNotContain("WonPanel", after);
				Assert.Equal(premium, GameManager.instance.profile.GetResource(ResourceTypes.Premium));
				Assert.Equal(premium, Held(run.ServerState(), ResourceTypeTO.Premium));
			}
		}

		/// <summary>
		/// Maps the client's resource enum to the transfer enum that Held reads from the server
		/// state.
		/// </summary>
		static ResourceTypeTO ResourcesUtilTo(ResourceTypes type)
		{
			return ResourceTypesUtil.ToTransferObject(type);
		}

		[Fact]
		public void ViralOfferIsClaimedOnceAndTheOfferWallsHaveNoContent()
		{
			using (PlayerRun run = Home())
			{
				// A shop link to the virals without an id opens their category, not the category list.
				ShopPanel.CreateAndAddToUI(ShopLocation.CreateForViral());
				Assert.Contains("Name  \"Visit our page\"", run.Lines("wait 1", "screen"));
				run.Lines("tap " + Shop + "Dialog/Close");
				string virals = run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/ShopButton", Category("catViral"), "screen");
				Assert.Contains("Name  \"Visit our page\"", virals);
				Assert.Contains("Name  \"Offer wall\"", virals);
				// The offer wall's SDK never connects: nothing opens, nothing is claimed.
				string claim = run.Lines("tap " + Items + "0001/Claim", "tap " + Items + "0000/Claim", "wait 2", "screen");
				// Tapping 0001 (the offer wall) opens nothing. Tapping 0000 (the viral) shows the
				// thanks dialog.
				Assert.Contains("Message  \"Thanks! Your reward is ready.\"", claim);
				string claimed = run.Lines("tap " + Ui + "BasicDialog(Clone)/OkButton", "wait 4", "tap " + Items + "0000/Claim", "screen");
				// 105 is 100 Premium plus the viral's 5. A second Claim on 0000 opens no dialog,
				// and the server lists that viral once.
				Assert.Contains("Number  \"105\"", claimed);
				Assert.DoesNotContain("BasicDialog", claimed);
				PlayerStateTO state = run.ServerState();
				Assert.Equal(105, Held(state, ResourceTypeTO.Premium));
				Assert.Equal(new[] { "viral_url" }, state.profile.claimedViralIds);

				// Back returns to the category list, then the premium category. The offer wall's
				// Buy finds no video, and Premium stays at 105.
				run.Lines("tap " + Shop + "Dialog/Back", Category("catPrem"));
				string wall = run.Lines("tap " + Items + Object.FindObjectOfType<ShopItemTapJoy>().name + "/Buy", "wait 1", "screen");
				Assert.Contains("Message  \"No videos available right now.\"", wall);
				Assert.Equal(105, GameManager.instance.profile.GetResource(ResourceTypes.Premium));
			}
		}
	}
}
