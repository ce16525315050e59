// Stands in for the game's server: the store's answers (shop buys with in-game currency, gacha claims,
// collections, viral offers, starter packs), computed from the game config's templates and the player's
// state it holds. Receipts are refused (Answers.cs); no purchase is ever paid. A change the state can't
// take throws, so the audit answer goes back with an error status, as the client expects a refusal.
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.panda.proto;

namespace Server
{
	public partial class Answers
	{
		/// <summary>Rewards the server gave that reach the client with its next audit answer, by player.</summary>
		private readonly Dictionary<Player, List<NotificationTO>> storeNotes = new Dictionary<Player, List<NotificationTO>>();
		/// <summary>Resource rewards sent and not yet taken (ProcessQueuedNotification), by sequenced timestamp.</summary>
		private readonly Dictionary<string, ResourceTO> storeRewards = new Dictionary<string, ResourceTO>();
		private readonly Random prizeDraw = new Random();

		partial void Store()
		{
		}

		partial void ApplyStore(Player p, BaseAuditChange change)
		{
			ProfileTO profile = p.profile;
			ProfileDataTO data = p.state.profileData = p.state.profileData ?? new ProfileDataTO();
			if (change.buyShield != null)
			{
				ShieldTemplate shield = StoreTemplate(config.shields.Find(s => s.id == change.buyShield.shieldId), change.buyShield.shieldId);
				ShieldPurchaseTO bought = profile.shieldBuyTimes.Find(s => s.shieldId == shield.id);
				if (bought != null && bought.purchaseTime + shield.cooldownMinutes * 60000L > Now())
				{
					throw new InvalidOperationException("shield " + shield.id + " is cooling down");
				}
				if (profile.shieldExpiry - Now() >= shield.shieldMinutes * 60000L)
				{
					throw new InvalidOperationException("a longer shield is up");
				}
				StoreSpend(profile, change, new Cost(shield.amount, ShieldCurrency(shield)));
				profile.shieldExpiry = Now() + shield.shieldMinutes * 60000L;
				profile.shieldBuyTimes.RemoveAll(s => s.shieldId == shield.id);
				profile.shieldBuyTimes.Add(new ShieldPurchaseTO { shieldId = shield.id, purchaseTime = Now() });
				StoreLog(p, "shield " + shield.id + " bought, up for " + shield.shieldMinutes + " min");
			}
			if (change.buyRewardToken != null)
			{
				RewardTokenTemplate token = StoreTemplate(config.rewardTokens.Find(t => t.id == change.buyRewardToken.RewardTokenId), change.buyRewardToken.RewardTokenId);
				if (data.rewardTokenIds.Contains(token.id))
				{
					throw new InvalidOperationException("token " + token.id + " is owned");
				}
				StoreSpend(profile, change, new Cost(token.purchasePrice, ResourceTypesUtil.ResourceFromString(token.purchaseResource)));
				data.rewardTokenIds.Add(token.id);
				StoreLog(p, "token " + token.id + " bought");
			}
			if (change.claimViral != null)
			{
				ViralTemplate viral = StoreTemplate(config.virals.Find(v => v.id == change.claimViral.viralId), change.claimViral.viralId);
				// As ViralsGameService.CanUserClaimViral: only an "always" offer is claimed twice.
				if (viral.repeatability != ViralsGameService.VIRAL_REPEATABILITY_ALWAYS && profile.claimedViralIds.Contains(viral.id))
				{
					throw new InvalidOperationException("viral " + viral.id + " is claimed");
				}
				profile.claimedViralIds.Add(viral.id);
				StoreLog(p, "viral " + viral.id + " claimed");
				if (!string.IsNullOrEmpty(viral.rewardResource) && viral.rewardAmount > 0)
				{
					StoreSpend(profile, change, new Cost(-viral.rewardAmount, ResourceTypesUtil.ResourceFromString(viral.rewardResource)));
				}
			}
			if (change.unlockStarterPack != null)
			{
				InAppPurchaseTemplate pack = StoreStarterPack(change.unlockStarterPack.starterPackId);
				StarterPackDetailsTO details = data.starterPacks.Find(d => d.inAppPurchaseId == pack.id);
				if (details == null)
				{
					details = new StarterPackDetailsTO { inAppPurchaseId = pack.id };
					data.starterPacks.Add(details);
				}
				// As UserProfile.DoUnlockStarterPack: open for the pack's minutes from now, its pop-up not yet shown.
				details.lastSessionStartTime = Now();
				details.unlockedTime = details.lastSessionStartTime + pack.starterPackAvailableMinutes * 60000L;
				details.lastPopUpTime = 0;
				StoreLog(p, "starter pack " + pack.id + " unlocked for " + pack.starterPackAvailableMinutes + " min");
			}
			if (change.setPackLastPopUpTime != null)
			{
				InAppPurchaseTemplate pack = StoreStarterPack(change.setPackLastPopUpTime.starterPackId);
				StarterPackDetailsTO details = data.starterPacks.Find(d => d.inAppPurchaseId == pack.id);
				if (details == null)
				{
					throw new InvalidOperationException("pack " + pack.id + " was never unlocked");
				}
				details.lastPopUpTime = Now();
				StoreLog(p, "starter pack " + pack.id + " popped up before its end");
			}
			if (change.claimCollectionReward != null)
			{
				ClaimCollection(p, change.claimCollectionReward);
			}
			ResourceTO reward;
			if (change.processQueuedNotification != null && storeRewards.TryGetValue(change.processQueuedNotification.sequencedTimestamp ?? "", out reward))
			{
				storeRewards.Remove(change.processQueuedNotification.sequencedTimestamp);
				StoreSpend(profile, change, new Cost(-reward.amount, ResourceTypesUtil.FromTransferObject(reward.resourceType)));
				StoreLog(p, "reward taken: " + reward.amount + " " + reward.resourceType);
			}
		}

		/// <summary>
		/// A gacha claim (GachaClaimCommand): the gacha must be running and recharged (GachaComponent's
		/// times); the prize is drawn by the rewards' probability points, a won win-once prize left out.
		/// A currency prize reaches the player as a resource reward with the next audit answer.
		/// </summary>
		private RespClaimGacha ClaimGacha(Call c, string gachaId)
		{
			GachaTemplate gacha = config.gachas.Find(g => g.id == gachaId && Now() >= g.startTimeMs && Now() < g.endTimeMs);
			ProfileDataTO data = c.player.state.profileData = c.player.state.profileData ?? new ProfileDataTO();
			GachaClaimTimeTO claim = gacha == null ? null : data.gachaClaimTimes.Find(t => t.gachaTemplateId == gacha.id);
			if (gacha == null || (claim != null && claim.lastClaimedTime + gacha.rechargeTimeSeconds * 1000L > Now()))
			{
				c.resp.status = ReqRepStatus.ERROR;
				c.resp.errorMessage = gacha == null ? "no running gacha " + gachaId : "gacha " + gachaId + " is recharging";
				return null;
			}
			if (claim == null)
			{
				claim = new GachaClaimTimeTO { gachaTemplateId = gacha.id };
				data.gachaClaimTimes.Add(claim);
			}
			claim.lastClaimedTime = Now();
			return GivePrize(c, gacha.id);
		}

		/// <summary>
		/// A video watched (ClaimVideoAdRewardCommand): at most the video gacha's amount of videos in its period
		/// (VideoGachaCap), the prize drawn from its reward group as a gacha's.
		/// </summary>
		private RespClaimGacha ClaimVideoGacha(Call c)
		{
			VideoGachaTemplate video = config.videoGacha;
			ProfileDataTO data = c.player.state.profileData = c.player.state.profileData ?? new ProfileDataTO();
			data.videoGachaClaimTimes.RemoveAll(t => video != null && t + (long)(video.overPeriodOfHours * 3600000) < Now());
			if (video == null || data.videoGachaClaimTimes.Count >= video.amountOfVideos)
			{
				c.resp.status = ReqRepStatus.ERROR;
				c.resp.errorMessage = video == null ? "no video gacha" : "no more videos in " + video.overPeriodOfHours + " hours";
				return null;
			}
			data.videoGachaClaimTimes.Add(Now());
			return GivePrize(c, video.gachaRewardGroupId);
		}

		/// <summary>The prize of a gacha's reward group drawn by the rewards' probability points, a won win-once prize left out.</summary>
		private RespClaimGacha GivePrize(Call c, string gachaId)
		{
			ProfileDataTO data = c.player.state.profileData;
			List<GachaRewardTemplate> prizes = config.gachaRewards.FindAll(r => r.gachaId == gachaId && !(r.winOnce && data.claimedGachaRewardIds.Contains(r.id)));
			GachaRewardTemplate prize = DrawPrize(prizes, prizeDraw.Next(1, prizes.Sum(r => r.probabilityPoints) + 1));
			if (prize == null)
			{
				return new RespClaimGacha();
			}
			if (!data.claimedGachaRewardIds.Contains(prize.id))
			{
				data.claimedGachaRewardIds.Add(prize.id);
			}
			if (ContestRewardHelper.GetRewardType(prize.rewardType) == ContestRewardType.Currency)
			{
				ResourceTO resource = new ResourceTO { resourceType = ResourceTypesUtil.ToTransferObject(ResourceTypesUtil.ResourceFromString(prize.rewardObject)), amount = prize.rewardQuantity };
				string stamp = Now() + "-" + nextId++;
				storeRewards[stamp] = resource;
				StoreNote(c.player, new NotificationTO
				{
					notificationType = NotificationType.ResourceReward,
					timestamp = Now(),
					sequencedTimestamp = stamp,
					resourceRewardNotification = new ResourceRewardNotificationTO { resource = resource, autoConsume = true }
				});
			}
			StoreLog(c.player, "gacha " + gachaId + " gave " + prize.id);
			return new RespClaimGacha { gachaRewardTemplateId = prize.id };
		}

		/// <summary>The prize whose running total of probability points first reaches the roll (1..total).</summary>
		private static GachaRewardTemplate DrawPrize(List<GachaRewardTemplate> prizes, int roll)
		{
			int sum = 0;
			foreach (GachaRewardTemplate prize in prizes)
			{
				sum += prize.probabilityPoints;
				if (sum >= roll)
				{
					return prize;
				}
			}
			return null;
		}

		/// <summary>
		/// A full collection's reward (ClaimCollectableGroupRewardCommand): every collectable of the group
		/// owned (GameConfigHelper.CanClaimRewardByProfile), they leave the profile and the group's reward
		/// building, placed by the client, joins the village.
		/// </summary>
		private void ClaimCollection(Player p, ClaimCollectionRewardAuditChange claim)
		{
			CollectableGroup group = StoreTemplate(config.collectableGroups.Find(g => g.id == claim.collectionId), claim.collectionId);
			List<string> owned = p.profile.collectableItemIDs;
			if (!group.collectables.TrueForAll(k => owned.Contains(k.id)))
			{
				throw new InvalidOperationException("collection " + group.id + " is not full");
			}
			BuildingTO building = claim.buildingAdded;
			if (building == null || !group.rewards.Exists(r => r.reward == building.refID))
			{
				throw new InvalidOperationException("collection " + group.id + " gives no " + (building == null ? "null" : building.refID));
			}
			owned.RemoveAll(id => group.collectables.Exists(k => k.id == id));
			Replace(p.state.world.buildings, building);
			p.state.world.nextItemId = Math.Max(p.state.world.nextItemId, building.id + 1);
			StoreLog(p, "collection " + group.id + " claimed: " + building.refID + " placed");
		}

		/// <summary>Takes the rewards waiting for the player, for the audit answer (null when none).</summary>
		private NotificationsTO TakeStoreNotes(Player p)
		{
			List<NotificationTO> notes;
			if (!storeNotes.TryGetValue(p, out notes) || notes.Count == 0)
			{
				return null;
			}
			storeNotes.Remove(p);
			NotificationsTO result = new NotificationsTO();
			result.notifications.AddRange(notes);
			return result;
		}

		private void StoreNote(Player p, NotificationTO note)
		{
			if (!storeNotes.ContainsKey(p))
			{
				storeNotes[p] = new List<NotificationTO>();
			}
			storeNotes[p].Add(note);
		}

		/// <summary>
		/// The held amount after paying cost (a negative cost is a gain), from the amount the change was
		/// made on; the client's own after-amount of that resource is replaced by it.
		/// </summary>
		private static void StoreSpend(ProfileTO profile, BaseAuditChange change, Cost cost)
		{
			ResourceTypeTO type = ResourceTypesUtil.ToTransferObject(cost.resource);
			// A change made without its before-amounts left the held ones as they were.
			ResourceTO before = (change.resourcesBefore.Count > 0 ? change.resourcesBefore : profile.resources).Find(r => r.resourceType == type);
			int held = before == null ? 0 : before.amount;
			if (held < cost.amount)
			{
				throw new InvalidOperationException("can't afford " + cost.amount + " " + cost.resource + " with " + held);
			}
			profile.resources.RemoveAll(r => r.resourceType == type);
			profile.resources.Add(new ResourceTO { resourceType = type, amount = held - cost.amount });
		}

		private static void StoreLog(Player p, string what)
		{
			Console.WriteLine(DateTime.UtcNow.ToString("HH:mm:ss") + " store " + p.profile.clide + ": " + what + " (premium " + p.profile.resources.Where(r => r.resourceType == ResourceTypeTO.Premium).Sum(r => r.amount) + ")");
		}

		/// <summary>As ShopItemShield prices it: liquid or solid by name, any other currency premium.</summary>
		private static ResourceTypes ShieldCurrency(ShieldTemplate shield)
		{
			string currency = (shield.currency ?? "").ToLower();
			return currency == "liquid" ? ResourceTypes.Liquid : currency == "solid" ? ResourceTypes.Solid : ResourceTypes.Premium;
		}

		/// <summary>An offer the game makes a bundle pack of (UserProfile.CreateBundlePacks), while packs are sold.</summary>
		private InAppPurchaseTemplate StoreStarterPack(string id)
		{
			InAppPurchaseTemplate pack = StoreTemplate(config.inAppPurchases.Find(i => i.id == id && i.starterPackAvailableQuantity > 0), id);
			if (config.globalSettings.canBuyStarterPack != Constants.TRUE)
			{
				throw new InvalidOperationException("starter packs are off");
			}
			return pack;
		}

		private static T StoreTemplate<T>(T template, string id) where T : class
		{
			if (template == null)
			{
				throw new InvalidOperationException("no " + typeof(T).Name + " " + id);
			}
			return template;
		}
	}
}
