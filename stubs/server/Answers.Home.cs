// Stands in for the game's server: the home village's audit changes (buildings bought, placed, moved, sold,
// destroyed, upgraded, skipped, boosted, switched to a variant; obstacles removed, traps refilled; resources
// collected, converted and bought). CheckHome runs before Apply changes anything and refuses (an ERROR answer,
// which the client takes as an audit error) a change the player's state can't take, checking it with the
// game's own templates and *Algorithm classes; ApplyHome keeps what Apply does not.
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.panda.proto;

namespace Server
{
	public partial class Answers
	{
		/// <summary>How far the client's clock may be ahead of the server's, in milliseconds.</summary>
		private const long Slack = 5000;

		private GameConfig rules;

		private GameConfig Rules
		{
			get { return rules ?? (rules = new GameConfig(config)); }
		}

		private static void Refuse(string why)
		{
			throw new InvalidOperationException("refused: " + why);
		}

		private BuildingTemplate TemplateOf(BuildingTO b)
		{
			BuildingTemplate t = b == null ? null : Rules.getBuildingTemplate(b.refID, false);
			if (t == null)
			{
				Refuse("no building template " + (b == null ? "-" : b.refID));
			}
			return t;
		}

		private static BuildingTO Building(Player p, int id)
		{
			BuildingTO b = p.state.world.buildings.Find(x => x.id == id);
			if (b == null)
			{
				Refuse("no building " + id);
			}
			return b;
		}

		private static int Balance(Player p, ResourceTypes type)
		{
			ResourceTO r = p.profile.resources.Find(x => ResourceTypesUtil.FromTransferObject(x.resourceType) == type);
			return r == null ? 0 : r.amount;
		}

		private static int After(BaseAuditChange change, ResourceTypes type, int otherwise)
		{
			ResourceTO r = change.resourcesAfter.Find(x => ResourceTypesUtil.FromTransferObject(x.resourceType) == type);
			return r == null ? otherwise : r.amount;
		}

		/// <summary>The player pays the cost from what the server holds, and the client's balance after it says the same.</summary>
		private static void Pays(Player p, BaseAuditChange change, Cost cost)
		{
			if (cost == null || cost.amount <= 0)
			{
				return;
			}
			int before = Balance(p, cost.resource);
			if (before < cost.amount)
			{
				Refuse("can't afford " + cost.amount + " " + cost.resource + " (holds " + before + ")");
			}
			if (After(change, cost.resource, before - cost.amount) != before - cost.amount)
			{
				Refuse("balance after paying " + cost.amount + " " + cost.resource + " is not " + (before - cost.amount));
			}
		}

		/// <summary>The player gains at most the amount (storage may take less).</summary>
		private static void Gains(Player p, BaseAuditChange change, Cost gain)
		{
			int before = Balance(p, gain.resource);
			int after = After(change, gain.resource, before);
			if (after > before + gain.amount)
			{
				Refuse("balance after gaining " + gain.amount + " " + gain.resource + " is " + after);
			}
		}

		private int CastleLevel(Player p)
		{
			foreach (BuildingTO b in p.state.world.buildings)
			{
				BuildingTemplate t = Rules.getBuildingTemplate(b.refID, false);
				if (t != null && t.type == "castle")
				{
					return t.level;
				}
			}
			return 1;
		}

		/// <summary>Builders (carpenter slots) free: the slots of the carpenters minus the buildings being built, upgraded or cleared.</summary>
		private int FreeBuilders(Player p)
		{
			int slots = 0;
			int used = 0;
			foreach (BuildingTO b in p.state.world.buildings)
			{
				BuildingTemplate t = Rules.getBuildingTemplate(b.refID, false);
				slots += t == null ? 0 : t.carpenterSlots;
				if (b.isBeingBuilt || b.buildFinishTime > 0 || (t != null && t.category == "Obstacle" && b.buildingDestroyTime > 0))
				{
					used++;
				}
			}
			return slots - used;
		}

		/// <summary>Whether a building keeps others off its tiles, as the game's tile map reads its entity type (types at
		/// or below DefensiveBuilding, walls among them): decorations and obstacles don't.</summary>
		private static bool StandsInTheWay(BuildingTemplate t)
		{
			return t.category != BuildingTemplate.Category_DECOR && t.category != BuildingTemplate.Category_OBSTACLE
				&& t.category != BuildingTemplate.Category_FAKE_DECOR && !t.HasTag(EntityTemplateTags.ignoredByAttackers);
		}

		/// <summary>The changes of the ReqAuditChange being answered: a swap (WorldEditor.GetReplaceable) or an edit-mode save
		/// sends its moves as one request, so a building stands where the whole request leaves it.</summary>
		private List<BaseAuditChange> request = new List<BaseAuditChange>();

		private MoveBuildingsAuditChange LastMove(int id)
		{
			BaseAuditChange change = request.LastOrDefault(c => c.moveBuilding != null && c.moveBuilding.buildingId == id);
			return change == null ? null : change.moveBuilding;
		}

		/// <summary>The game's placement rule: inside the canvas without its edge tiles, and on no building that stands in the
		/// way in the layout the request leaves.</summary>
		private void Fits(Player p, BuildingTemplate t, int x, int y, int movingId)
		{
			CanvasSizeTemplate canvas = config.canvasSizes.Find(c => c.id == p.profile.canvasSize) ?? config.canvasSizes.FirstOrDefault();
			if (canvas != null && !(x > 0 && y > 0 && x + t.tileWidth < canvas.width && y + t.tileHeight < canvas.height))
			{
				Refuse(t.id + " at " + x + "," + y + " is outside the canvas");
			}
			foreach (BuildingTO b in p.state.world.buildings)
			{
				BuildingTemplate o = b.id == movingId ? null : Rules.getBuildingTemplate(b.refID, false);
				MoveBuildingsAuditChange m = LastMove(b.id);
				int bx = m == null ? b.x : m.targetX, by = m == null ? b.y : m.targetY;
				if (o != null && StandsInTheWay(o) && x < bx + o.tileWidth && bx < x + t.tileWidth && y < by + o.tileHeight && by < y + t.tileHeight)
				{
					Refuse(t.id + " at " + x + "," + y + " overlaps building " + b.id);
				}
			}
		}

		private void FinishesBy(long finishTime, int seconds)
		{
			if (finishTime > Now() + seconds * 1000L + Slack || finishTime < Now() + seconds * 1000L - Slack)
			{
				Refuse("finish time " + finishTime + " is not " + seconds + " s from now");
			}
		}

		private int SkipCost(long finishTime)
		{
			return TimeCostAlgorithm.GetCostForTime((int)Math.Max(0, (finishTime - Now()) / 1000), config.globalSettings);
		}

		partial void CheckHome(Player p, BaseAuditChange change)
		{
			if (change.buyBuilding != null)
			{
				BuildingTO b = change.buyBuilding.building;
				BuildingTemplate t = TemplateOf(b);
				int count = p.state.world.buildings.Count(x => { BuildingTemplate o = Rules.getBuildingTemplate(x.refID, false); return o != null && o.type == t.type; });
				if (count >= Rules.GetCapOfTemplateTypeByComamndCenterLevel(t.type, CastleLevel(p)))
				{
					Refuse("no more " + t.type + " at town hall level " + CastleLevel(p));
				}
				if (t.purchaseCost.resource != ResourceTypes.Premium && t.doesntNeedCarpenter != 1 && FreeBuilders(p) <= 0)
				{
					Refuse("all builders are busy");
				}
				if (p.state.world.buildings.Any(x => x.id == b.id))
				{
					Refuse("building id " + b.id + " is taken");
				}
				Fits(p, t, b.x, b.y, -1);
				Pays(p, change, t.purchaseCost);
				if (b.buildFinishTime > 0)
				{
					FinishesBy(b.buildFinishTime, t.buildSec);
				}
				if (t.HasExpiryTime())
				{
					FinishesBy(b.buildingDestroyTime, (int)(t.expireTimeMilliseconds / 1000));
				}
			}
			if (change.moveBuilding != null)
			{
				BuildingTO b = Building(p, change.moveBuilding.buildingId);
				MoveBuildingsAuditChange m = LastMove(b.id) ?? change.moveBuilding;
				Fits(p, TemplateOf(b), m.targetX, m.targetY, b.id);
			}
			if (change.upgradeBuilding != null)
			{
				UpgradeBuildingAuditChange u = change.upgradeBuilding;
				BuildingTO b = Building(p, u.buildingId);
				BuildingTemplate t = TemplateOf(b);
				if (b.isBeingBuilt || b.buildFinishTime > 0)
				{
					Refuse("building " + b.id + " is already being built");
				}
				if (u.upgradeType == UpgradeType.Variant)
				{
					EntityVariationTemplateWrapper v = Rules.GetBuildingVariation(u.targetRefId);
					if (v == null)
					{
						Refuse("no variant " + u.targetRefId);
					}
					Pays(p, change, GameConfigHelper.GetCostForVariation(v));
					FinishesBy(u.finishTime, v.upgradeTimeSec);
				}
				else
				{
					BuildingTemplate next = u.upgradeType == UpgradeType.SwitchMode ? Rules.FindModeSwitchTemplate(t) : Rules.FindNextLevelTemplate(t);
					if (next == null || next.id != u.targetRefId)
					{
						Refuse(t.id + " has no upgrade to " + u.targetRefId);
					}
					if (next.buyLevelReq > CastleLevel(p))
					{
						Refuse(next.id + " needs town hall level " + next.buyLevelReq);
					}
					if (u.upgradeType != UpgradeType.SwitchMode && next.purchaseCost.resource != ResourceTypes.Premium && next.doesntNeedCarpenter != 1 && FreeBuilders(p) <= 0)
					{
						Refuse("all builders are busy");
					}
					Pays(p, change, u.upgradeType == UpgradeType.SwitchMode ? next.modeSwitchCost : next.purchaseCost);
					FinishesBy(u.finishTime, u.upgradeType == UpgradeType.SwitchMode ? next.timeToModeSwitchTo : next.buildSec);
				}
			}
			if (change.finishUpgradeBuilding != null)
			{
				BuildingTO b = Building(p, change.finishUpgradeBuilding.buildingAfter.id);
				if (b.buildFinishTime > Now() + Slack)
				{
					Refuse("building " + b.id + " is not finished before " + b.buildFinishTime);
				}
				Finished(b, change.finishUpgradeBuilding.buildingAfter);
			}
			if (change.payToSkipBuilding != null)
			{
				BuildingTO b = Building(p, change.payToSkipBuilding.buildingAfterPay.id);
				if (b.buildFinishTime <= 0)
				{
					Refuse("building " + b.id + " is not being built");
				}
				int cost = SkipCost(b.buildFinishTime);
				if (change.payToSkipBuilding.premiumSpend < cost)
				{
					Refuse("skipping building " + b.id + " costs " + cost + ", not " + change.payToSkipBuilding.premiumSpend);
				}
				Pays(p, change, new Cost(change.payToSkipBuilding.premiumSpend, ResourceTypes.Premium));
				Finished(b, change.payToSkipBuilding.buildingAfterPay);
			}
			if (change.sellBuilding != null)
			{
				BuildingTemplate t = TemplateOf(Building(p, change.sellBuilding.buildingID));
				if (!t.CanBeSold())
				{
					Refuse(t.id + " can't be sold");
				}
				Gains(p, change, t.sellCost);
			}
			if (change.destroyBuilding != null && change.destroyBuilding.buildingToDestroy != null)
			{
				BuildingTO b = Building(p, change.destroyBuilding.buildingToDestroy.id);
				if (b.buildingDestroyTime <= 0 || b.buildingDestroyTime > Now() + Slack)
				{
					Refuse("building " + b.id + " has no destroy time that has come");
				}
			}
			if (change.startRemovingObstacle != null)
			{
				BuildingTO b = Building(p, change.startRemovingObstacle.buildingId);
				BuildingTemplate t = TemplateOf(b);
				if (t.category != "Obstacle" || b.buildingDestroyTime > 0)
				{
					Refuse("building " + b.id + " is no obstacle left to clear");
				}
				if (t.purchaseCost.resource != ResourceTypes.Premium && t.doesntNeedCarpenter != 1 && FreeBuilders(p) <= 0)
				{
					Refuse("all builders are busy");
				}
				Pays(p, change, t.purchaseCost);
				FinishesBy(change.startRemovingObstacle.buildingDestroyTime, t.buildSec);
			}
			if (change.removeObstacle != null)
			{
				BuildingTO b = Building(p, change.removeObstacle.buildingId);
				if (b.buildingDestroyTime <= 0 || b.buildingDestroyTime > Now() + Slack)
				{
					Refuse("obstacle " + b.id + " is not cleared yet");
				}
				if (b.removalReward != null)
				{
					Gains(p, change, new Cost(b.removalReward.amount, ResourceTypesUtil.FromTransferObject(b.removalReward.resourceType)));
				}
			}
			if (change.refillTrap != null)
			{
				BuildingTO b = Building(p, change.refillTrap.trapId);
				BuildingTemplate t = TemplateOf(b);
				if (t.trapRecharges <= 0 || b.trapChargesRemaining >= t.trapRecharges)
				{
					Refuse("trap " + b.id + " needs no refill");
				}
				// The game's price: the recharge price for the share of charges missing, rounded down.
				int price = (int)Math.Floor(t.refillTrapCost.amount * ((float)(t.trapRecharges - b.trapChargesRemaining) / t.trapRecharges));
				Pays(p, change, new Cost(price, t.refillTrapCost.resource));
			}
			if (change.resourceCollect != null)
			{
				ResourceCollectAuditChange r = change.resourceCollect;
				BuildingTO b = Building(p, r.mineBuildingId);
				BuildingTemplate t = TemplateOf(b);
				ResourceTypes type = ResourceTypesUtil.ResourceFromString(t.productionResource);
				BuildingResourceTO held = b.resources.Find(x => ResourceTypesUtil.FromTransferObject(x.resource.resourceType) == type);
				DateTime last = DateUtils.UnixTimeStampToDateTime(held == null ? 0 : held.gatherTime);
				DateTime now = DateUtils.UnixTimeStampToDateTime(Now() + Slack);
				BuildingBoostTemplate boost = Rules.GetBuildingBoostTemplate(t.bto.boostEffect, false) ?? new BuildingBoostTemplate { resourceProductionPerSec = 1, resourceStorage = 1 };
				int can = GatherAlgorithm.GetAmountCanBeGathered(last, now, t.resourceProductionPerSec, t.resourceStorage, null, type, DateUtils.UnixTimeStampToDateTime(b.boostFinishTime), t.resourceProductionPerSec * boost.resourceProductionPerSec, (int)Math.Floor(t.resourceStorage * boost.resourceStorage));
				if (r.resourceCollected.amount > can || r.resourceDistributed.amount > r.resourceCollected.amount || r.lastGatherTimeAfter > Now() + Slack)
				{
					Refuse("mine " + b.id + " holds " + can + ", not " + r.resourceCollected.amount);
				}
				Gains(p, change, new Cost(r.resourceDistributed.amount, type));
			}
			if (change.buyResource != null)
			{
				ResourceTypes type = ResourceTypesUtil.FromTransferObject(change.buyResource.resourceType);
				Pays(p, change, new Cost(BuyResourceAlgorithm.GetCostToBuyResource(type, change.buyResource.amountToBuy, config.globalSettings), ResourceTypes.Premium));
				Gains(p, change, new Cost(change.buyResource.amountToBuy, type));
			}
			if (change.boostBuilding != null)
			{
				BuildingTO b = Building(p, change.boostBuilding.buildingId);
				BuildingTemplate t = TemplateOf(b);
				if (t.BoostTimeSecs <= 0 || b.boostFinishTime > Now())
				{
					Refuse("building " + b.id + " can't be boosted now");
				}
				Pays(p, change, t.BoostCost);
			}
			if (change.StartConversion != null)
			{
				BuildingTO b = Building(p, change.StartConversion.buildingId);
				ConversionTemplate c = ConversionOf(b);
				if (b.conversionFinishTime > 0)
				{
					Refuse("building " + b.id + " is already converting");
				}
				Pays(p, change, new Cost(c.inputResourceAmount, ResourceTypesUtil.ResourceFromString(c.inputResource)));
			}
			if (change.SkipConversion != null)
			{
				BuildingTO b = Building(p, change.SkipConversion.buildingId);
				ConversionOf(b);
				int cost = SkipCost(b.conversionFinishTime);
				if (b.conversionFinishTime <= 0 || change.SkipConversion.costToSkip.amount < cost)
				{
					Refuse("skipping the conversion of " + b.id + " costs " + cost);
				}
				Pays(p, change, new Cost(change.SkipConversion.costToSkip.amount, ResourceTypes.Premium));
			}
			if (change.ClaimConversion != null)
			{
				BuildingTO b = Building(p, change.ClaimConversion.buildingId);
				ConversionTemplate c = ConversionOf(b);
				if (b.conversionFinishTime <= 0 || b.conversionFinishTime > Now() + Slack)
				{
					Refuse("the conversion of " + b.id + " is not done");
				}
				Gains(p, change, new Cost(c.outputResourceAmount, ResourceTypesUtil.ResourceFromString(c.outputResource)));
			}
			if (change.switchBuildingVariant != null)
			{
				BuildingTO b = Building(p, change.switchBuildingVariant.buildingId);
				string v = change.switchBuildingVariant.variantId;
				if (!string.IsNullOrEmpty(v) && !b.variantIds.Contains(v))
				{
					Refuse("building " + b.id + " does not own variant " + v);
				}
			}
		}

		/// <summary>What a home change did, for the server's log.</summary>
		private static string HomeChange(Player p, BaseAuditChange c)
		{
			Func<int, string> at = id => { BuildingTO b = p.state.world.buildings.Find(x => x.id == id); return b == null ? "#" + id + " (gone)" : b.refID + " #" + id + " at " + b.x + "," + b.y; };
			if (c.buyBuilding != null) return "bought " + at(c.buyBuilding.building.id) + (c.buyBuilding.building.buildingDestroyTime > 0 ? ", lasting until " + c.buyBuilding.building.buildingDestroyTime : "");
			if (c.moveBuilding != null) return "moved " + at(c.moveBuilding.buildingId);
			if (c.upgradeBuilding != null) return "upgrading " + at(c.upgradeBuilding.buildingId) + " to " + c.upgradeBuilding.targetRefId;
			if (c.finishUpgradeBuilding != null) return "finished " + at(c.finishUpgradeBuilding.buildingAfter.id);
			if (c.payToSkipBuilding != null) return "skipped for " + c.payToSkipBuilding.premiumSpend + " premium: " + at(c.payToSkipBuilding.buildingAfterPay.id);
			if (c.sellBuilding != null) return "sold " + at(c.sellBuilding.buildingID);
			if (c.destroyBuilding != null && c.destroyBuilding.buildingToDestroy != null) return "destroyed " + at(c.destroyBuilding.buildingToDestroy.id);
			if (c.startRemovingObstacle != null) return "clearing " + at(c.startRemovingObstacle.buildingId);
			if (c.removeObstacle != null) return "cleared " + at(c.removeObstacle.buildingId);
			if (c.refillTrap != null) return "refilled " + at(c.refillTrap.trapId);
			if (c.resourceCollect != null) return "collected " + c.resourceCollect.resourceDistributed.amount + " from " + at(c.resourceCollect.mineBuildingId);
			if (c.buyResource != null) return "bought " + c.buyResource.amountToBuy + " " + c.buyResource.resourceType;
			if (c.boostBuilding != null) return "boosted " + at(c.boostBuilding.buildingId);
			if (c.StartConversion != null) return "converting in " + at(c.StartConversion.buildingId);
			if (c.SkipConversion != null) return "conversion skipped in " + at(c.SkipConversion.buildingId);
			if (c.ClaimConversion != null) return "conversion claimed from " + at(c.ClaimConversion.buildingId);
			if (c.switchBuildingVariant != null) return "variant " + c.switchBuildingVariant.variantId + " on " + at(c.switchBuildingVariant.buildingId);
			return null;
		}

		private ConversionTemplate ConversionOf(BuildingTO b)
		{
			BuildingTemplate t = TemplateOf(b);
			ConversionTemplate c = string.IsNullOrEmpty(t.conversionId) ? null : config.conversions.Find(x => x.id == t.conversionId);
			if (c == null)
			{
				Refuse(t.id + " converts nothing");
			}
			return c;
		}

		/// <summary>A finished building is the one being built, or the template it was being upgraded to.</summary>
		private void Finished(BuildingTO before, BuildingTO after)
		{
			string expected = before.isBeingBuilt || string.IsNullOrEmpty(before.upgradeId) ? before.refID : before.upgradeId;
			if (before.upgradeType == UpgradeType.Variant)
			{
				expected = before.refID;
			}
			if (after.refID != expected || after.isBeingBuilt || after.buildFinishTime > 0)
			{
				Refuse("building " + before.id + " finishes as " + expected + ", not " + after.refID);
			}
		}

		partial void ApplyHome(Player p, BaseAuditChange change)
		{
			string done = HomeChange(p, change);
			if (done != null)
			{
				Console.WriteLine("  home " + p.profile.clide + ": " + done + "; " + string.Join(", ", p.profile.resources.Select(r => r.resourceType + " " + r.amount)));
			}
			if (change.startRemovingObstacle != null)
			{
				BuildingTO b = Building(p, change.startRemovingObstacle.buildingId);
				b.buildingDestroyTime = change.startRemovingObstacle.buildingDestroyTime;
				b.hasDestroyTimer = true;
			}
			if (change.refillTrap != null)
			{
				Building(p, change.refillTrap.trapId).trapChargesRemaining = TemplateOf(Building(p, change.refillTrap.trapId)).trapRecharges;
			}
			if (change.resourceCollect != null)
			{
				BuildingTO b = Building(p, change.resourceCollect.mineBuildingId);
				ResourceTypes type = ResourceTypesUtil.FromTransferObject(change.resourceCollect.resourceCollected.resourceType);
				BuildingResourceTO held = b.resources.Find(x => ResourceTypesUtil.FromTransferObject(x.resource.resourceType) == type);
				if (held == null)
				{
					held = new BuildingResourceTO { resource = new ResourceTO { resourceType = change.resourceCollect.resourceCollected.resourceType } };
					b.resources.Add(held);
				}
				held.gatherTime = change.resourceCollect.lastGatherTimeAfter;
			}
			if (change.boostBuilding != null)
			{
				BuildingTO b = Building(p, change.boostBuilding.buildingId);
				b.boostFinishTime = Now() + TemplateOf(b).BoostTimeSecs * 1000L;
			}
			if (change.StartConversion != null)
			{
				BuildingTO b = Building(p, change.StartConversion.buildingId);
				b.conversionFinishTime = Now() + ConversionOf(b).conversionDurationSeconds * 1000L;
			}
			if (change.SkipConversion != null)
			{
				Building(p, change.SkipConversion.buildingId).conversionFinishTime = Now();
			}
			if (change.ClaimConversion != null)
			{
				Building(p, change.ClaimConversion.buildingId).conversionFinishTime = 0;
			}
			if (change.switchBuildingVariant != null)
			{
				Building(p, change.switchBuildingVariant.buildingId).activeVariantId = change.switchBuildingVariant.variantId;
			}
		}
	}
}
