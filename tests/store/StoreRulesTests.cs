// The store's rules: what the server stand-in takes and refuses of shop buys, claims and gacha draws (priced
// and drawn from the game config's templates), and the starter pack's offer window the client keeps.
using System;
using System.Linq;
using com.torvinex.network.proto;
using com.torvinex.panda.proto;
using Server;
using Xunit;

namespace Game.Tests.Store
{
	/// <summary>
	/// The tests talk straight to the server's Answers with protocol requests. xUnit builds a new
	/// instance for each test, so each test gets its own Answers and logs in a fresh device.
	/// </summary>
	public class StoreRulesTests
	{
		readonly Answers server = new Answers();
		readonly GameConfigTo config = GameData.Config();
		/// <summary>
		/// Holds the current player's authentication ticket. Giving it a new login's ticket
		/// switches every later request to that player.
		/// </summary>
		string ticket;

		public StoreRulesTests()
		{
			// The GameManager is destroyed before the test so no earlier game state is carried in.
			// Then a login with a random device id creates a new player.
			GameManager.DestroyForTestsOnly();
			Logger.Init(new System.Collections.Generic.List<com.torvinex.logging.Loggable> { new UnityLogger() });
			ticket = Ask(new BaseReq { reqAllInOneLogin = new ReqAllInOneLogin { deviceId = Guid.NewGuid().ToString("N") } }).respAllInOneLogin.authenticationTicket;
		}

		BaseResp Ask(BaseReq req)
		{
			// Ask stamps the ticket on both the request and the message header, and returns the
			// server's answer directly.
			req.authenticationTicket = ticket;
			return server.Answer(new ClientServerMessageHeader { service = "gameservice", authentication = ticket }, req);
		}

		PlayerStateTO State()
		{
			// A profile sync returns the server's current player state. Held reads one resource
			// type from it.
			return Ask(new BaseReq { reqSyncProfile = new ReqSyncProfile() }).respSyncProfile.playerState;
		}

		int Held(ResourceTypeTO type)
		{
			return State().profile.resources.Single(r => r.resourceType == type).amount;
		}

		// An audit change made on the amounts the server holds (as the client's commands record them).
		ReqRepStatus Audit(Action<BaseAuditChange> fill)
		{
			// The "before" amounts are copied from the server's own state, so they match what it
			// holds. The fill action adds the one change, and it may add "after" amounts too.
			BaseAuditChange change = new BaseAuditChange();
			change.resourcesBefore.AddRange(State().profile.resources.Select(r => new ResourceTO { resourceType = r.resourceType, amount = r.amount }));
			fill(change);
			return Ask(new BaseReq { reqAuditChange = new ReqAuditChange { auditChanges = { change } } }).status;
		}

		[Fact]
		public void ShopBuysPayTheTemplatePriceOnceAndClaimsPayTheirRewardOnce()
		{
			ShieldTemplate shield = config.shields[0];
			int premium = Held(ResourceTypeTO.Premium);
			Assert.Equal(ReqRepStatus.OK, Audit(c => c.buyShield = new BuyShieldAuditChange { shieldId = shield.id }));
			// The shield's price is its template amount, and it is charged exactly once.
			Assert.Equal(premium - shield.amount, Held(ResourceTypeTO.Premium));
			long shieldLeft = State().profile.shieldExpiry - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			// Expiry is checked against the wall clock with 5 s of slack. For a 60-minute shield
			// it must be between 3,595,000 and 3,600,000 ms away.
			Assert.InRange(shieldLeft, shield.shieldMinutes * 60000L - 5000, shield.shieldMinutes * 60000L);
			// Bought again at once: still cooling down (and a longer shield is up), nothing spent though the client charged it.
			Assert.Equal(ReqRepStatus.ERROR, Audit(c =>
			{
				c.buyShield = new BuyShieldAuditChange { shieldId = shield.id };
				// The "after" amounts claim two prices were spent. The server refuses the buy and
				// keeps its balance at one price spent.
				c.resourcesAfter.Add(new ResourceTO { resourceType = ResourceTypeTO.Premium, amount = premium - 2 * shield.amount });
			}));
			Assert.Equal(premium - shield.amount, Held(ResourceTypeTO.Premium));

			// The token costs more than is left: refused; a second player who can pay owns it after, and only once.
			RewardTokenTemplate token = config.rewardTokens[0];
			Assert.Equal(ReqRepStatus.ERROR, Audit(c => c.buyRewardToken = new BuyRewardTokenAuditChange { RewardTokenId = token.id }));
			// profileData may be null for a player who owns nothing, so an empty list stands in
			// for the check.
			Assert.DoesNotContain(token.id, State().profileData?.rewardTokenIds ?? new System.Collections.Generic.List<string>());
			// The new login is a second player, who holds 100 Premium and so can pay the token's
			// price.
			ticket = Ask(new BaseReq { reqAllInOneLogin = new ReqAllInOneLogin { deviceId = Guid.NewGuid().ToString("N") } }).respAllInOneLogin.authenticationTicket;
			Assert.Equal(ReqRepStatus.OK, Audit(c => c.buyRewardToken = new BuyRewardTokenAuditChange { RewardTokenId = token.id }));
			Assert.Equal(100 - token.purchasePrice, Held(ResourceTypeTO.Premium));
			Assert.Contains(token.id, State().profileData.rewardTokenIds);
			// Buying a token the player already owns is refused.
			Assert.Equal(ReqRepStatus.ERROR, Audit(c => c.buyRewardToken = new BuyRewardTokenAuditChange { RewardTokenId = token.id }));

			// A "once" viral pays its reward once; an "always" one is claimed again.
			ViralTemplate once = config.virals.Single(v => v.repeatability == "once");
			ViralTemplate always = config.virals.Single(v => v.repeatability == "always");
			premium = Held(ResourceTypeTO.Premium);
			Assert.Equal(ReqRepStatus.OK, Audit(c => c.claimViral = new ClaimViralAuditChange { viralId = once.id }));
			Assert.Equal(premium + once.rewardAmount, Held(ResourceTypeTO.Premium));
			Assert.Equal(ReqRepStatus.ERROR, Audit(c => c.claimViral = new ClaimViralAuditChange { viralId = once.id }));
			Assert.Equal(ReqRepStatus.OK, Audit(c => c.claimViral = new ClaimViralAuditChange { viralId = always.id }));
			Assert.Equal(ReqRepStatus.OK, Audit(c => c.claimViral = new ClaimViralAuditChange { viralId = always.id }));
			// The once viral paid its reward a single time. The two accepted "always" claims left
			// Premium unchanged.
			Assert.Equal(premium + once.rewardAmount, Held(ResourceTypeTO.Premium));
			// A receipt is never taken.
			Assert.Equal(ValidationResultType.Rejected, Ask(new BaseReq { reqValidateReceipt = new ReqValidateReceipt() }).respValidateReceipt.result);
		}

		[Fact]
		public void GachaGivesOneOfItsPrizesOncePerRechargeAndAFullCollectionItsBuildingOnce()
		{
			GachaTemplate gacha = config.gachas[0];
			BaseResp claim = Ask(new BaseReq { reqClaimGacha = new ReqClaimGacha { gachaId = gacha.id } });
			// The answer names a reward template, and that template must belong to the gacha that
			// was drawn.
			GachaRewardTemplate prize = config.gachaRewards.Single(r => r.id == claim.respClaimGacha.gachaRewardTemplateId);
			Assert.Equal(gacha.id, prize.gachaId);
			Assert.Contains(prize.id, State().profileData.claimedGachaRewardIds);
			// A second draw before the gacha recharges is refused, and so is an unknown gacha id.
			Assert.Equal(ReqRepStatus.ERROR, Ask(new BaseReq { reqClaimGacha = new ReqClaimGacha { gachaId = gacha.id } }).status);
			Assert.Equal(ReqRepStatus.ERROR, Ask(new BaseReq { reqClaimGacha = new ReqClaimGacha { gachaId = "no-such-gacha" } }).status);

			// The currency prize comes with the next audit answer, and is paid when the client takes it (once).
			BaseResp next = Ask(new BaseReq { reqAuditChange = new ReqAuditChange() });
			NotificationTO note = next.notifications.notifications.Single();
			Assert.Equal(NotificationType.ResourceReward, note.notificationType);
			Assert.Equal(prize.rewardQuantity, note.resourceRewardNotification.resource.amount);
			ResourceTypeTO type = note.resourceRewardNotification.resource.resourceType;
			int held = Held(type);
			// The same notification is processed twice and both times are accepted, but the next
			// line shows the reward was paid only once.
			Assert.Equal(ReqRepStatus.OK, Audit(c => c.processQueuedNotification = new ProcessQueuedNotificationAuditChange { sequencedTimestamp = note.sequencedTimestamp }));
			Assert.Equal(ReqRepStatus.OK, Audit(c => c.processQueuedNotification = new ProcessQueuedNotificationAuditChange { sequencedTimestamp = note.sequencedTimestamp }));
			Assert.Equal(held + prize.rewardQuantity, Held(type));
			// Once processed, the resource reward no longer comes with later answers.
			Assert.DoesNotContain(Ask(new BaseReq { reqAuditChange = new ReqAuditChange() }).notifications.notifications, n => n.notificationType == NotificationType.ResourceReward);

			CollectableGroup group = config.collectableGroups[0];
			// The statue takes the world's next item id and the group's first reward as its refID.
			// The castle with the same id is a wrong building and is refused.
			BuildingTO statue = new BuildingTO { id = State().world.nextItemId, refID = group.rewards[0].reward, x = 2, y = 2 };
			BuildingTO other = new BuildingTO { id = statue.id, refID = "BLD_castle_1", x = 2, y = 2 };
			Assert.Equal(ReqRepStatus.ERROR, Audit(c => c.claimCollectionReward = new ClaimCollectionRewardAuditChange { collectionId = group.id, buildingAdded = other }));
			Assert.Equal(ReqRepStatus.OK, Audit(c => c.claimCollectionReward = new ClaimCollectionRewardAuditChange { collectionId = group.id, buildingAdded = statue }));
			Assert.Empty(State().profile.collectableItemIDs);
			Assert.Contains(State().world.buildings, b => b.id == statue.id && b.refID == statue.refID);
			// Placing the statue moves the world's next item id on by one.
			Assert.Equal(statue.id + 1, State().world.nextItemId);
			// Claiming the same collection again is refused.
			Assert.Equal(ReqRepStatus.ERROR, Audit(c => c.claimCollectionReward = new ClaimCollectionRewardAuditChange { collectionId = group.id, buildingAdded = statue }));

			// A watched video draws from the video gacha's group, as many times as its videos in the period (3), no more.
			for (int i = 0; i < config.videoGacha.amountOfVideos; i++)
				Assert.Equal("video_gacha_premium", Ask(new BaseReq { reqClaimVideoAdReward = new ReqClaimVideoAdReward() }).respClaimGacha.gachaRewardTemplateId);
			// One draw beyond the period's videos is refused.
			Assert.Equal(ReqRepStatus.ERROR, Ask(new BaseReq { reqClaimVideoAdReward = new ReqClaimVideoAdReward() }).status);
		}

		[Fact]
		public void StarterPackIsOfferedForItsMinutesAndPopsUpOnceBeforeItEnds()
		{
			// The starter pack is the one in-app purchase template with an available quantity
			// above 0.
			InAppPurchaseTemplate pack = config.inAppPurchases.Single(i => i.starterPackAvailableQuantity > 0);
			// Setting a pop-up time for a pack that is not unlocked is refused. Unlocking a
			// template with quantity 0 is refused too.
			Assert.Equal(ReqRepStatus.ERROR, Audit(c => c.setPackLastPopUpTime = new SetPackLastPopUpTimeAuditChange { starterPackId = pack.id }));
			Assert.Equal(ReqRepStatus.ERROR, Audit(c => c.unlockStarterPack = new UnlockStarterPackAuditChange { starterPackId = config.inAppPurchases.First(i => i.starterPackAvailableQuantity == 0).id }));
			Assert.Equal(ReqRepStatus.OK, Audit(c => c.unlockStarterPack = new UnlockStarterPackAuditChange { starterPackId = pack.id }));
			StarterPackDetailsTO details = State().profileData.starterPacks.Single();
			// The unlock time is the session start plus the pack's minutes. For 3 minutes that is
			// 180,000 ms after the session start.
			Assert.Equal(details.lastSessionStartTime + pack.starterPackAvailableMinutes * 60000L, details.unlockedTime);
			Assert.Equal(0, details.lastPopUpTime);

			// The client's window on those details: open for the pack's minutes, the pop-up that many minutes
			// before the end, and no second pop-up once one was shown.
			long now = ServerTime.GetInstance().GetCurrentTimeLong();
			// The client's bundle is given details set by hand, so its window is checked against
			// this test's own "now".
			BundlePack bundle = new BundlePack(pack);
			bundle.SetDetails(new StarterPackDetailsTO { inAppPurchaseId = pack.id, lastSessionStartTime = now, unlockedTime = now + pack.starterPackAvailableMinutes * 60000L });
			Assert.True(bundle.IsValid());
			Assert.Equal(now + pack.starterPackAvailableMinutes * 60000L, bundle.GetValidUntilLong());
			Assert.Equal(pack.expiryPopUpMinutes, bundle.GetExpiryPopUpInMins());
			Assert.True(bundle.CanPurchaseMore());
			bundle.Details.lastPopUpTime = now;
			// Once a pop-up time is recorded, the pop-up minutes fall to 0, so no second pop-up is
			// shown.
			Assert.Equal(0, bundle.GetExpiryPopUpInMins());
			// The session start is moved one millisecond more than the window into the past, which
			// puts the bundle just past its end.
			bundle.Details.lastSessionStartTime = now - pack.starterPackAvailableMinutes * 60000L - 1;
			Assert.False(bundle.IsValid());
			// When the purchased quantity reaches the available quantity, no more can be bought.
			bundle.Details.purchasedQuantity = pack.starterPackAvailableQuantity;
			Assert.False(bundle.CanPurchaseMore());
		}
	}
}
