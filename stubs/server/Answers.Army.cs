// Stands in for the game's server: the army's audit changes (training troops and spells, the production
// queues, troop upgrades and variants, bonus camps, heroes) applied to the player's state it holds, with the
// game's rules (queue sizes, skip costs, hero upgrade costs and times from the game config). A change the
// state can't take puts back the resources and troops the change reported and fails the request, which the
// client answers by reloading its state.
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.panda.proto;

namespace Server
{
	public partial class Answers
	{
		/// <summary>Seconds the client's clock may be ahead of this one when it says a wait is over.</summary>
		private const long ArmyClockSlackMs = 5000;

		partial void ApplyArmy(Player p, BaseAuditChange change)
		{
			ApplyArmyChange(p, change);
			KeepTroopUpgrades(p);
			if (ArmyTypes.Contains(change.type))
			{
				Console.WriteLine("  " + p.profile.clide + " " + change.type + ": " + ArmySummary(p));
			}
		}

		private static readonly AuditChangeType[] ArmyTypes =
		{
			AuditChangeType.START_TRAINING_TROOP, AuditChangeType.UNQUEUE_NEXT_PRODUCTION_ITEM, AuditChangeType.FINISH_TRAINING_TROOP,
			AuditChangeType.REMOVE_ITEM_FROM_PRODUCTION_QUEUE, AuditChangeType.PAY_TO_SKIP_PRODUCTION_QUEUE, AuditChangeType.PAY_TO_SKIP_SHARED_PRODUCTION_QUEUE,
			AuditChangeType.TOP_UP_TROOPS, AuditChangeType.SKIP_CAMP_COOLDOWN, AuditChangeType.START_UPGRADING_TROOP, AuditChangeType.FINISH_UPGRADE_TROOP,
			AuditChangeType.SWITCH_TROOP_VARIANT, AuditChangeType.SELECT_HERO, AuditChangeType.SET_HERO_DEFENCE_ENABLED, AuditChangeType.START_UPGRADING_HERO,
			AuditChangeType.SKIP_UPGRADING_HERO, AuditChangeType.FINISH_UPGRADING_HERO, AuditChangeType.SKIP_HERO_RECHARGE
		};

		/// <summary>One line of the army a player holds: troops, the queues that hold something, heroes, premium.</summary>
		private string ArmySummary(Player p)
		{
			IEnumerable<string> troops = p.state.troops.Where(t => t.count > 0 || t.level > 1 || t.activeVariantId != null)
				.Select(t => t.type + " x" + t.count + " L" + t.level + (t.activeVariantId != null ? " " + t.activeVariantId : ""));
			IEnumerable<string> queues = p.state.world.buildings.Where(b => b.productionQueue != null && (!string.IsNullOrEmpty(b.productionQueue.id) || b.productionQueue.queuedItems.Count > 0))
				.Select(b => b.refID + ":" + (b.productionQueue.id ?? "-") + (b.productionQueue.queuedItems.Count > 0 ? "+" + string.Join("+", b.productionQueue.queuedItems.Select(i => i.id)) : ""));
			IEnumerable<string> heroes = p.state.heroes.Select(h => h.type + " L" + h.level + (h.upgradeFinishTime != 0 ? " upgrading" : "") + (h.rechargeFinishTime > Now() ? " recharging" : ""));
			IEnumerable<string> altars = p.state.world.buildings.Where(b => !string.IsNullOrEmpty(b.heroType)).Select(b => b.refID + ":" + b.heroType + (b.heroDefenceEnabled ? " defending" : ""));
			ResourceTO premium = p.profile.resources.Find(r => r.resourceType == ResourceTypeTO.PREMIUM);
			return "troops [" + string.Join(", ", troops) + "] queues [" + string.Join(", ", queues) + "] heroes [" + string.Join(", ", heroes.Concat(altars)) + "] premium " + (premium == null ? 0 : premium.amount);
		}

		private void ApplyArmyChange(Player p, BaseAuditChange change)
		{
			if (change.startTrainingTroop != null)
			{
				StartTrainingTroopAuditChange c = change.startTrainingTroop;
				ProductionQueueTO queue = QueueOf(p, change, c.productionBuildingId);
				TroopTemplateTo troop = Troop(c.troopType, 1);
				if (troop == null || QueuedSize(queue) + SizeOf(troop) > BuildingOf(p, c.productionBuildingId).queueLength)
				{
					Refuse(p, change, "no room in the queue of building " + c.productionBuildingId + " for " + c.troopType);
				}
				queue.queuedItems.Add(new ProductionItemTO { id = c.troopType, queuedTime = c.startTime });
			}
			if (change.startUpgradingTroop != null)
			{
				StartUpgradingTroopAuditChange c = change.startUpgradingTroop;
				ProductionQueueTO queue = QueueOf(p, change, c.productionBuildingId);
				if (queue.queuedItems.Count + (string.IsNullOrEmpty(queue.id) ? 0 : 1) >= BuildingOf(p, c.productionBuildingId).queueLength)
				{
					Refuse(p, change, "the smith " + c.productionBuildingId + " is busy");
				}
				queue.queuedItems.Add(new ProductionItemTO { id = c.targetRefType, queuedTime = c.startTime != 0 ? c.startTime : Now() });
			}
			if (change.unqueueNextProductionItem != null)
			{
				UnqueueNextProductionItem c = change.unqueueNextProductionItem;
				ProductionQueueTO queue = QueueOf(p, change, c.productionBuildingId);
				ProductionItemTO next = queue.queuedItems.Where(i => i.id == c.troopType).OrderBy(i => i.queuedTime).FirstOrDefault();
				if (next == null)
				{
					Refuse(p, change, "nothing of " + c.troopType + " queued at " + c.productionBuildingId);
				}
				queue.queuedItems.Remove(next);
				queue.id = c.troopType;
				queue.endTime = c.endTime;
				queue.productionBlocked = false;
			}
			if (change.finishTrainingTroop != null)
			{
				Finish(p, change, change.finishTrainingTroop.productionBuildingId, change.finishTrainingTroop.troopType);
			}
			if (change.finishUpgradeTroop != null)
			{
				FinishUpgradingTroopAuditChange c = change.finishUpgradeTroop;
				Finish(p, change, c.productionBuildingId, c.targetRefType);
				if (c.upgradeType == UpgradeType.VARIATION_UPGRADE)
				{
					// As OwnedTroop.LevelUpVariationByType: the owner's variant of that type goes a level up (or is had at level 1).
					EntityVariationTemplate first = Variation(c.targetRefType, 1);
					TroopTO owner = first == null || first.ownerTypes.Count == 0 ? null : TroopOf(p, first.ownerTypes[0]);
					string current = owner == null ? null : owner.variantIds.Find(id => config.troopVariations.Exists(v => v.id == id && v.type == c.targetRefType));
					EntityVariationTemplate next = current == null ? first : Variation(c.targetRefType, config.troopVariations.Find(v => v.id == current).level + 1);
					if (owner == null || next == null)
					{
						Refuse(p, change, "no variant " + c.targetRefType + " to upgrade");
					}
					owner.variantIds.Remove(current);
					owner.variantIds.Add(next.id);
				}
				else
				{
					TroopOf(p, c.targetRefType).level = c.newLevel;
				}
			}
			if (change.RemoveItemFromProductionQueue != null)
			{
				RemoveItemFromProductionQueueAuditChange c = change.RemoveItemFromProductionQueue;
				ProductionQueueTO queue = QueueOf(p, change, c.productionBuildingId);
				ProductionItemTO item = queue.queuedItems.Find(i => i.id == c.troopType);
				if (item != null)
				{
					queue.queuedItems.Remove(item);
				}
				else if (queue.id == c.troopType)
				{
					queue.id = null;
					queue.endTime = 0;
				}
				else
				{
					Refuse(p, change, c.troopType + " is not in the queue of " + c.productionBuildingId);
				}
			}
			if (change.payToSkipProductionQueue != null)
			{
				PayToSkipProductionQueueAuditChange c = change.payToSkipProductionQueue;
				// The client prices the time before adding the extra second it skips for its tick.
				CheckPremium(p, change, c.premiumSpend, TimeCostAlgorithm.GetCostForTime(c.timeToSkip - 1, config.globalSettings));
				SkipQueue(p, change, c.productionBuildingId, c.timeToSkip, 0);
			}
			if (change.payToSkipSharedProductionQueue != null)
			{
				PayToSkipSharedProductionQueueAuditChange c = change.payToSkipSharedProductionQueue;
				// One price for the buildings' times together; each running item skips an extra second for the tick.
				CheckPremium(p, change, c.premiumSpend, TimeCostAlgorithm.GetCostForTime(c.productionBuildings.Sum(b => b.timeToSkip), config.globalSettings));
				foreach (PayToSkipProduction skip in c.productionBuildings)
				{
					SkipQueue(p, change, skip.productionBuildingId, skip.timeToSkip, 1);
				}
			}
			if (change.switchTroopVariant != null)
			{
				SwitchTroopVariantAuditChange c = change.switchTroopVariant;
				TroopTO owned = p.state.troops.Find(t => t.type == c.troopType);
				if (owned == null || (!string.IsNullOrEmpty(c.variantId) && !owned.variantIds.Contains(c.variantId)))
				{
					Refuse(p, change, "variant " + c.variantId + " of " + c.troopType + " is not unlocked");
				}
				owned.activeVariantId = c.variantId;
			}
			if (change.topUpTroops != null)
			{
				// As TopUpTroopsAlgorithm prices it: the troops' training prices added up per resource, bought with premium.
				Dictionary<ResourceTypes, int> totals = new Dictionary<ResourceTypes, int>();
				foreach (TroopTO bought in change.topUpTroops.troops)
				{
					TroopTemplateTo troop = Troop(bought.type, bought.level);
					if (troop == null)
					{
						Refuse(p, change, "no troop " + bought.type + " at level " + bought.level);
					}
					ResourceTypes resource = ResourceTypesUtil.ResourceFromString(troop.entityTo.purchaseResource);
					int total;
					totals.TryGetValue(resource, out total);
					totals[resource] = total + troop.entityTo.purchasePrice * bought.count;
				}
				CheckPremium(p, change, change.topUpTroops.premiumSpent, totals.Sum(t => BuyResourceAlgorithm.GetCostToBuyResource(t.Key, t.Value, config.globalSettings)));
				foreach (TroopTO bought in change.topUpTroops.troops)
				{
					TroopOf(p, bought.type).count += bought.count;
				}
			}
			if (change.skipCampCooldown != null)
			{
				BuildingTO camp = p.state.world.buildings.Find(b => b.id == change.skipCampCooldown.buildingId);
				if (camp == null)
				{
					Refuse(p, change, "no camp " + change.skipCampCooldown.buildingId);
				}
				long left = Math.Max(0, camp.cooldownFinishTime - Now());
				CheckPremium(p, change, change.skipCampCooldown.costToSkip == null ? 0 : change.skipCampCooldown.costToSkip.amount, SkipCostFor(left, config.globalSettings.campCooldownSkipCostFactor));
				camp.cooldownFinishTime = Now();
			}
			if (change.completeNode != null)
			{
				foreach (SpentCampTO spent in change.completeNode.spentCamps)
				{
					BuildingTO camp = p.state.world.buildings.Find(b => b.id == spent.buildingId);
					BuildingTemplateTo template = camp == null ? null : config.buildings.Find(t => t.entityTo.id == camp.refID);
					if (template != null)
					{
						camp.cooldownFinishTime = Now() + template.cooldownDurationSeconds * 1000L;
					}
				}
			}
			BattleResultTO battle = change.saveBattle == null ? null : change.saveBattle.battleResult;
			List<HeroDamageTO> heroDamage = change.completeNode != null ? change.completeNode.heroDamageTaken : battle != null && battle.attackerClide == p.profile.clide ? battle.attackerHeroDamage : null;
			if (heroDamage != null)
			{
				// The attacker's heroes (a player's battle or a campaign node's) recharge as HeroRechargeAlgorithm times it from the health they came back with.
				foreach (HeroDamageTO damage in heroDamage)
				{
					HeroTemplate template = config.heroes.Find(h => h.id == damage.heroId);
					TroopTemplateTo troop = template == null ? null : config.troops.Find(t => t.entityTo.id == template.troopTemplateId);
					int seconds = troop == null ? 0 : HeroRechargeAlgorithm.GetNumberOfSecondsToRecharge(template, damage.healthRemaining, troop.entityTo.HP);
					if (seconds > 0)
					{
						HeroOf(p, template.heroType).rechargeFinishTime = Now() + seconds * 1000L;
					}
				}
			}
			if (change.selectHero != null)
			{
				SelectHeroAuditChange c = change.selectHero;
				BuildingTO building = p.state.world.buildings.Find(b => b.id == c.buildingId);
				HeroTemplate hero = config.heroes.Find(h => h.id == c.heroId);
				if (building == null || hero == null)
				{
					Refuse(p, change, "no hero building " + c.buildingId + " or hero " + c.heroId);
				}
				building.heroType = hero.heroType;
				HeroOf(p, hero.heroType);
			}
			if (change.setHeroDefenceEnabled != null)
			{
				BuildingTO building = p.state.world.buildings.Find(b => b.id == change.setHeroDefenceEnabled.buildingId);
				if (building == null)
				{
					Refuse(p, change, "no hero building " + change.setHeroDefenceEnabled.buildingId);
				}
				building.heroDefenceEnabled = change.setHeroDefenceEnabled.enabled;
			}
			if (change.startUpgradingHero != null)
			{
				HeroTO hero = HeroOf(p, change.startUpgradingHero.heroType);
				HeroTemplate next = config.heroes.Find(h => h.heroType == hero.type && h.heroLevel == hero.level + 1);
				ResourceTO cost = change.startUpgradingHero.costToUpgrade;
				if (next == null || hero.upgradeFinishTime != 0 || cost == null || cost.amount != next.upgradePrice)
				{
					Refuse(p, change, "hero " + hero.type + " can't start its upgrade to level " + (hero.level + 1));
				}
				hero.upgradeFinishTime = Now() + next.upgradeTime * 1000L;
			}
			if (change.skipUpgradingHero != null)
			{
				HeroTO hero = HeroOf(p, change.skipUpgradingHero.heroType);
				if (hero.upgradeFinishTime == 0)
				{
					Refuse(p, change, "hero " + hero.type + " is not upgrading");
				}
				ResourceTO cost = change.skipUpgradingHero.costToSkip;
				CheckPremium(p, change, cost == null ? 0 : cost.amount, SkipCostFor(hero.upgradeFinishTime - Now(), 1f));
				hero.upgradeFinishTime = Math.Min(hero.upgradeFinishTime, Now());
			}
			if (change.finishUpgradingHero != null)
			{
				HeroTO hero = HeroOf(p, change.finishUpgradingHero.heroType);
				if (hero.upgradeFinishTime == 0 || hero.upgradeFinishTime > Now() + ArmyClockSlackMs)
				{
					Refuse(p, change, "hero " + hero.type + " has not finished upgrading");
				}
				hero.level++;
				hero.upgradeFinishTime = 0;
				hero.rechargeFinishTime = 0;
			}
			if (change.skipHeroRecharge != null)
			{
				HeroTemplate template = config.heroes.Find(h => h.id == change.skipHeroRecharge.heroId);
				HeroTO hero = template == null ? null : HeroOf(p, template.heroType);
				if (hero == null)
				{
					Refuse(p, change, "no hero " + change.skipHeroRecharge.heroId);
				}
				ResourceTO cost = change.skipHeroRecharge.costToSkip;
				CheckPremium(p, change, cost == null ? 0 : cost.amount, SkipCostFor(hero.rechargeFinishTime - Now(), 1f));
				hero.rechargeFinishTime = 0;
			}
		}

		/// <summary>Troop levels and variants each player has reached: kept when the troops the client reports leave out a type it has none of.</summary>
		private readonly Dictionary<string, Dictionary<string, TroopTO>> troopUpgrades = new Dictionary<string, Dictionary<string, TroopTO>>();

		private void KeepTroopUpgrades(Player p)
		{
			Dictionary<string, TroopTO> kept;
			if (!troopUpgrades.TryGetValue(p.profile.clide, out kept))
			{
				troopUpgrades[p.profile.clide] = kept = new Dictionary<string, TroopTO>();
			}
			foreach (TroopTO t in p.state.troops.Where(t => t.level > 1 || t.variantIds.Count > 0))
			{
				kept[t.type] = t;
			}
			foreach (TroopTO t in kept.Values.ToList().Where(k => !p.state.troops.Exists(t => t.type == k.type)))
			{
				TroopTO none = new TroopTO { type = t.type, count = 0, level = t.level, activeVariantId = t.activeVariantId };
				none.variantIds.AddRange(t.variantIds);
				p.state.troops.Add(none);
				kept[t.type] = none;
			}
		}

		/// <summary>The player's troops of a type (none of them yet: count 0 at level 1).</summary>
		private TroopTO TroopOf(Player p, string type)
		{
			TroopTO troop = p.state.troops.Find(t => t.type == type);
			if (troop == null)
			{
				troop = new TroopTO { type = type, count = 0, level = 1 };
				p.state.troops.Add(troop);
			}
			return troop;
		}

		private EntityVariationTemplate Variation(string type, int level)
		{
			return config.troopVariations.Find(v => v.type == type && v.level == level && v.hideInShop == 0);
		}

		/// <summary>The production queue of one of the player's buildings (made when it has none yet).</summary>
		private ProductionQueueTO QueueOf(Player p, BaseAuditChange change, int buildingId)
		{
			BuildingTO building = p.state.world.buildings.Find(b => b.id == buildingId);
			if (building == null || BuildingOf(p, buildingId) == null)
			{
				Refuse(p, change, "no production building " + buildingId);
			}
			return building.productionQueue ?? (building.productionQueue = new ProductionQueueTO());
		}

		private BuildingTemplateTo BuildingOf(Player p, int buildingId)
		{
			BuildingTO building = p.state.world.buildings.Find(b => b.id == buildingId);
			return building == null ? null : config.buildings.Find(t => t.entityTo.id == building.refID);
		}

		private TroopTemplateTo Troop(string type, int level)
		{
			return config.troops.Find(t => t.entityTo.type == type && t.entityTo.level == level);
		}

		/// <summary>As TroopProductionComponent counts a queue: the level 1 troop's camp space, a spell's spell space.</summary>
		private int SizeOf(TroopTemplateTo troop)
		{
			return troop == null ? 1 : troop.isSpell > 0 ? troop.spellSpacedUsed : troop.spaceUsed;
		}

		private int QueuedSize(ProductionQueueTO queue)
		{
			int size = string.IsNullOrEmpty(queue.id) ? 0 : SizeOf(Troop(queue.id, 1));
			return size + queue.queuedItems.Sum(i => SizeOf(Troop(i.id, 1)));
		}

		private void Finish(Player p, BaseAuditChange change, int buildingId, string type)
		{
			ProductionQueueTO queue = QueueOf(p, change, buildingId);
			if (queue.id != type || queue.endTime > Now() + ArmyClockSlackMs)
			{
				Refuse(p, change, type + " is not finished at " + buildingId);
			}
			queue.id = null;
			queue.endTime = 0;
			queue.productionBlocked = false;
		}

		private void SkipQueue(Player p, BaseAuditChange change, int buildingId, int seconds, int extraForRunning)
		{
			ProductionQueueTO queue = QueueOf(p, change, buildingId);
			if (string.IsNullOrEmpty(queue.id))
			{
				Refuse(p, change, "nothing is in production at " + buildingId);
			}
			queue.endTime -= (seconds + extraForRunning) * 1000L;
			foreach (ProductionItemTO item in queue.queuedItems.Where(i => i.queuedTime > 0))
			{
				item.queuedTime -= seconds * 1000L;
			}
		}

		/// <summary>The premium a skip of the time left costs, as the camps and heroes price it.</summary>
		private int SkipCostFor(long msLeft, float factor)
		{
			int seconds = (int)Math.Max(0, msLeft / 1000);
			return (int)Math.Ceiling(TimeCostAlgorithm.GetCostForTime(seconds, config.globalSettings) * (factor == 0f ? 1f : factor));
		}

		/// <summary>The client prices a skip by the time its clock shows: what it paid may be a minute's price off what this side computes.</summary>
		private void CheckPremium(Player p, BaseAuditChange change, int paid, int expected)
		{
			if (Math.Abs(paid - expected) > Math.Max(1, config.globalSettings.timeSkipMin))
			{
				Refuse(p, change, "skip paid " + paid + " premium, the time left costs " + expected);
			}
		}

		private HeroTO HeroOf(Player p, string heroType)
		{
			HeroTO hero = p.state.heroes.Find(h => h.type == heroType);
			if (hero == null)
			{
				hero = new HeroTO { type = heroType, level = 1 };
				p.state.heroes.Add(hero);
			}
			return hero;
		}

		/// <summary>Puts back what the change reported before it and fails the request.</summary>
		private void Refuse(Player p, BaseAuditChange change, string why)
		{
			if (change.resourcesBefore.Count > 0)
			{
				p.profile.resources.Clear();
				p.profile.resources.AddRange(change.resourcesBefore);
			}
			if (change.troopsBefore.Count > 0)
			{
				p.state.troops.Clear();
				p.state.troops.AddRange(change.troopsBefore);
			}
			throw new InvalidOperationException(change.type + " refused: " + why);
		}
	}
}
