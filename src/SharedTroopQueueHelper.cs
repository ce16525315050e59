/*
 * Spreads shared troop training across all camps and prices the premium skip. Queue and DeQueue
 * pick a camp for one troop by comparing queue times. GetProductionStatus combines owned, queued
 * and in-progress counts into a progress fraction. For skipping, GetBalancedSkipAmountMap walks
 * the camps' current and queued items round by round until free army space is used up, then packs
 * them into steps no larger than one queue's capacity. Each step is priced and paid separately,
 * and every camp involved is then updated so finished units are processed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class SharedTroopQueueHelper
{
	/// <summary>
	/// Collects the items that fit the free army space. All holds every accepted item grouped by
	/// camp. Steps splits the same items into groups, each holding at most MaxQueueCap space.
	/// </summary>
	private class BalancedSkipMapResult
	{
		public int SpaceLeft;

		public int MaxQueueCap;

		public SharedTroopQueueHelper.DojoProdsGroup All = new SharedTroopQueueHelper.DojoProdsGroup();

		public List<SharedTroopQueueHelper.DojoProdsGroup> Steps = new List<SharedTroopQueueHelper.DojoProdsGroup>();

		public BalancedSkipMapResult(int spaceLeft, int maxQueueCap)
		{
			SpaceLeft = spaceLeft;
			MaxQueueCap = maxQueueCap;
			Steps.Add(new SharedTroopQueueHelper.DojoProdsGroup());
		}

		/// <summary>
		/// An item that does not fit the remaining SpaceLeft is dropped, and the remaining space
		/// does not change. An accepted item is subtracted from SpaceLeft and recorded in both All
		/// and one step.
		/// </summary>
		public void Add(TroopProductionComponent dojo, TroopTemplate template, int timeLeft = -1)
		{
			if (template.spaceUsed <= SpaceLeft)
			{
				SpaceLeft -= template.spaceUsed;
				All.Add(dojo, template, timeLeft);
				SharedTroopQueueHelper.DojoProdsGroup orCreateStep = GetOrCreateStep(template.spaceUsed);
				orCreateStep.Add(dojo, template, timeLeft);
			}
		}

		/// <summary>
		/// Packs steps in order. With MaxQueueCap 20 and items of size 5, 10 and 8, the first step
		/// takes 5 + 10 = 15. The 8 would make it 23, so it starts a second step. An item larger
		/// than the cap still gets a step of its own.
		/// </summary>
		private SharedTroopQueueHelper.DojoProdsGroup GetOrCreateStep(int spaceNeeded)
		{
			SharedTroopQueueHelper.DojoProdsGroup lastStep = this.Steps[this.Steps.Count - 1];
			if (lastStep.SpaceUsed + spaceNeeded <= this.MaxQueueCap)
			{
				return lastStep;
			}
			SharedTroopQueueHelper.DojoProdsGroup newStep = new SharedTroopQueueHelper.DojoProdsGroup();
			this.Steps.Add(newStep);
			return newStep;
		}

		/// <summary>
		/// Each step is skipped as its own paid command. Afterwards, Update(0) runs on every camp
		/// involved so the skipped time takes effect.
		/// </summary>
		public void Skip(UserProfile profile)
		{
			foreach (SharedTroopQueueHelper.DojoProdsGroup current in this.Steps)
			{
				current.Skip(profile);
			}
			foreach (TroopProductionComponent dojo in this.All.Prods.Keys)
			{
				dojo.Update(0f);
			}
		}
	}

	/// <summary>
	/// One batch of skippable items, kept per camp, with the total space they use.
	/// </summary>
	private class DojoProdsGroup
	{
		public int SpaceUsed;

		public Dictionary<TroopProductionComponent, SharedTroopQueueHelper.DojoProd> Prods = new Dictionary<TroopProductionComponent, SharedTroopQueueHelper.DojoProd>();

		public SharedTroopQueueHelper.DojoProd GetProd(TroopProductionComponent dojo)
		{
			if (!this.Prods.ContainsKey(dojo))
			{
				this.Prods[dojo] = new SharedTroopQueueHelper.DojoProd();
			}
			return this.Prods[dojo];
		}

		public void Add(TroopProductionComponent dojo, TroopTemplate template, int timeLeft = -1)
		{
			this.SpaceUsed += template.spaceUsed;
			SharedTroopQueueHelper.DojoProd prod = this.GetProd(dojo);
			prod.Add(template, timeLeft);
		}

		/// <summary>
		/// Adds up training time only for camps that have a current item and can finish it. This is
		/// the time that is priced for the step.
		/// </summary>
		public int GetCombinedTime()
		{
			int combinedTime = 0;
			foreach (KeyValuePair<TroopProductionComponent, SharedTroopQueueHelper.DojoProd> current in this.Prods)
			{
				TroopProductionComponent key = current.Key;
				if (key.currentProduction != null && key.CanFinishCurrentItem())
				{
					combinedTime += current.Value.TotalTime;
				}
			}
			return combinedTime;
		}

		/// <summary>
		/// Builds one skip entry per camp that can finish and has time above zero. It sends them as
		/// one command priced on the combined time, then applies the same skip locally to each
		/// camp. An empty batch sends nothing.
		/// </summary>
		public void Skip(UserProfile profile)
		{
			List<PayToSkipProduction> list = new List<PayToSkipProduction>();
			int combinedTime = 0;
			foreach (KeyValuePair<TroopProductionComponent, SharedTroopQueueHelper.DojoProd> current in this.Prods)
			{
				TroopProductionComponent key = current.Key;
				if (key.CanFinishCurrentItem())
				{
					int totalTime = current.Value.TotalTime;
					if (totalTime > 0)
					{
						combinedTime += totalTime;
						PayToSkipProduction item = new PayToSkipProduction
						{
							productionBuildingId = key.parent.GetId(),
							timeToSkip = totalTime
						};
						list.Add(item);
					}
				}
			}
			if (list.Count == 0)
			{
				return;
			}
			new PayToSkipSharedProductionQueueCommand(list, TimeCostAlgorithm.GetCostForTime(combinedTime)).execute();
			foreach (KeyValuePair<TroopProductionComponent, SharedTroopQueueHelper.DojoProd> current in this.Prods)
			{
				TroopProductionComponent key = current.Key;
				if (key.CanFinishCurrentItem())
				{
					int totalTime = current.Value.TotalTime;
					if (totalTime > 0)
					{
						key.Skip(totalTime);
					}
				}
			}
		}
	}

	/// <summary>
	/// Per-camp totals for a group. When timeLeft is -1, meaning the item is still queued, it is
	/// counted at the template's full training time.
	/// </summary>
	private class DojoProd
	{
		public int SpaceUsed;

		public int Count;

		public int TotalTime;

		public void Add(TroopTemplate template, int timeLeft = -1)
		{
			this.Count++;
			this.TotalTime += ((timeLeft >= 0) ? timeLeft : template.trainingTimeSec);
			this.SpaceUsed += template.spaceUsed;
		}
	}

	/// <summary>
	/// Picks the camp of the troop's dojo type that can take this troop and has the shortest total
	/// queue time. On a tie, an idle camp wins over a busy one. The return value is true only if
	/// the success callback of TryOperation ran and queued the troop before this method returned.
	/// </summary>
	public static bool Queue(UserProfile profile, TroopTemplate troop, bool skipSound = false)
	{
		string templateId = troop.type;
		List<TroopProductionComponent> list = profile.FindAllDojosNotUnderConstruction(true);
		TroopProductionComponent troopProductionComponent = null;
		int shortestQueueTime = int.MaxValue;
		for (int i = 0; i < list.Count; i++)
		{
			TroopProductionComponent candidate = list[i];
			if (candidate.parent.template.type == troop.dojoType && candidate.CanQueue(templateId))
			{
				int totalQueueTimeSeconds = candidate.GetTotalQueueTimeSeconds();
				if (troopProductionComponent == null)
				{
					troopProductionComponent = candidate;
					shortestQueueTime = totalQueueTimeSeconds;
				}
				else if (totalQueueTimeSeconds < shortestQueueTime || (totalQueueTimeSeconds == shortestQueueTime && troopProductionComponent.currentProduction != null && candidate.currentProduction == null))
				{
					troopProductionComponent = candidate;
					shortestQueueTime = totalQueueTimeSeconds;
				}
			}
		}
		bool queued = false;
		if (troopProductionComponent != null)
		{
			RequirementNotMetDialog.TryOperation(() => RequirementChecker.CanQueueTroopProduction(profile, troop), null, null, delegate
			{
				troopProductionComponent.QueueProductionFromId(troop.type);
				if (!skipSound)
				{
					SoundEngine.PostEvent("training_start");
				}
				queued = true;
			}, null);
		}
		return queued;
	}

	/// <summary>
	/// Removes the troop from the matching camp with the longest total queue time. A camp matches
	/// when the troop is in its queue or is its current item. Nothing happens if no camp holds the
	/// troop.
	/// </summary>
	public static void DeQueue(UserProfile profile, TroopTemplate troop)
	{
		string templateId = troop.type;
		List<TroopProductionComponent> list = profile.FindAllDojosNotUnderConstruction(true);
		TroopProductionComponent troopProductionComponent = null;
		int longestQueueTime = int.MaxValue;
		for (int i = 0; i < list.Count; i++)
		{
			TroopProductionComponent candidate = list[i];
			bool holdsTroop = false;
			for (int j = 0; j < candidate.prodQueue.Count; j++)
			{
				ProductionItemTO productionItemTO = candidate.prodQueue[j];
				if (productionItemTO.id == templateId)
				{
					holdsTroop = true;
					break;
				}
			}
			holdsTroop |= (candidate.currentProduction != null && candidate.currentProduction.GetId() == templateId);
			if (holdsTroop)
			{
				if (troopProductionComponent == null)
				{
					troopProductionComponent = candidate;
					longestQueueTime = candidate.GetTotalQueueTimeSeconds();
				}
				else
				{
					int totalQueueTimeSeconds = candidate.GetTotalQueueTimeSeconds();
					if (totalQueueTimeSeconds > longestQueueTime)
					{
						troopProductionComponent = candidate;
						longestQueueTime = totalQueueTimeSeconds;
					}
				}
			}
		}
		if (troopProductionComponent != null)
		{
			troopProductionComponent.RemoveItemFromQueue(templateId);
		}
	}

	/// <summary>
	/// A current item whose camp cannot finish it is counted as queued, not in production. The
	/// reported queued value includes the units in production. For example, 2 owned, 1 queued and 1
	/// in production with 15 of 60 seconds left gives total 4, a base of 0.5, plus 1 × 0.25 × 0.75,
	/// for 0.6875. Time is summed over all camps, so with several camps the done share is combined.
	/// </summary>
	public static SharedProductionStatus GetProductionStatus(UserProfile profile, TroopTemplate troop)
	{
		SharedProductionStatus sharedProductionStatus = new SharedProductionStatus();
		int ownedCount;
		int totalCount;
		sharedProductionStatus.owned = (ownedCount = profile.GetOwnedTroopCount(troop));
		int owned = ownedCount;
		string type = troop.type;
		int queued = 0;
		int inProduction = 0;
		int productionTime = 0;
		int timeRemaining = 0;
		List<TroopProductionComponent> list = profile.FindAllDojosNotUnderConstruction(true);
		for (int i = 0; i < list.Count; i++)
		{
			TroopProductionComponent troopProductionComponent = list[i];
			for (int j = troopProductionComponent.prodQueue.Count - 1; j >= 0; j--)
			{
				if (troopProductionComponent.prodQueue[j].id == type)
				{
					queued++;
				}
			}
			ProductionItem currentProduction = troopProductionComponent.currentProduction;
			if (currentProduction != null && currentProduction.GetId() == type)
			{
				if (troopProductionComponent.CanFinishCurrentItem())
				{
					inProduction++;
					productionTime += currentProduction.ProductionTimeSeconds;
					timeRemaining += currentProduction.GetSecondsRemaining();
				}
				else
				{
					queued++;
				}
			}
		}
		sharedProductionStatus.productions = inProduction;
		sharedProductionStatus.queued = queued + inProduction;
		sharedProductionStatus.total = (totalCount = owned + queued + inProduction);
		int total = totalCount;
		float percent = 0f;
		if (total > 0)
		{
			percent = (float)owned / (float)total;
			if (productionTime > 0)
			{
				float unitShare = 1f / (float)total;
				float doneShare = 1f - (float)timeRemaining / (float)productionTime;
				percent += (float)inProduction * unitShare * doneShare;
			}
		}
		sharedProductionStatus.percent = percent;
		return sharedProductionStatus;
	}

	/// <summary>
	/// Camps train in parallel, so the result is the largest remaining time of any single camp,
	/// current item plus queue. Camps that cannot finish their current item are left out.
	/// </summary>
	public static int GetMaxTimeRemaining(UserProfile profile, bool includeSpells)
	{
		int maxTime = 0;
		List<TroopProductionComponent> list = profile.FindAllDojosNotUnderConstruction(includeSpells);
		foreach (TroopProductionComponent current in list)
		{
			if (current.CanFinishCurrentItem())
			{
				int val = current.GetSecondsRemainingForQueuedItems() + current.GetCurrentProductionSecondsRemaining();
				maxTime = Math.Max(maxTime, val);
			}
		}
		return maxTime;
	}

	/// <summary>
	/// Searches FindAllDojos rather than the not-under-construction list, so a scroll building
	/// still under construction can be returned.
	/// </summary>
	public static TroopProductionComponent FindSpellBuilding(UserProfile profile)
	{
		List<TroopProductionComponent> list = profile.FindAllDojos(true);
		return list.Find((TroopProductionComponent d) => d.parent.template.type == "scroll");
	}

	/// <summary>
	/// Uses the step-based price, where each step's combined time is priced separately. Otherwise
	/// the price is worked out per camp from the All group. The spell building's own skip cost is
	/// added when includeSpells is true.
	/// </summary>
	public static int GetTotalPremiumSkipCost(UserProfile profile, bool includeSpells)
	{
		int cost = 0;
		SharedTroopQueueHelper.BalancedSkipMapResult balancedSkipAmountMap = SharedTroopQueueHelper.GetBalancedSkipAmountMap(profile);
		if (SharedTroopQueueHelper.IsSharedSkipAuditChangeEnabled())
		{
			foreach (SharedTroopQueueHelper.DojoProdsGroup current in balancedSkipAmountMap.Steps)
			{
				cost += TimeCostAlgorithm.GetCostForTime(current.GetCombinedTime());
			}
		}
		else
		{
			foreach (KeyValuePair<TroopProductionComponent, SharedTroopQueueHelper.DojoProd> current in balancedSkipAmountMap.All.Prods)
			{
				TroopProductionComponent key = current.Key;
				if (key.currentProduction != null && key.CanFinishCurrentItem())
				{
					cost += TimeCostAlgorithm.GetCostForTime(current.Value.TotalTime);
				}
			}
		}
		if (includeSpells)
		{
			TroopProductionComponent troopProductionComponent = SharedTroopQueueHelper.FindSpellBuilding(profile);
			if (troopProductionComponent != null)
			{
				cost += troopProductionComponent.GetCostToSkip();
			}
		}
		return cost;
	}

	/// <summary>
	/// Takes the same branch as GetTotalPremiumSkipCost so that the amount paid follows the same
	/// grouping as the price shown.
	/// </summary>
	public static void PayToSkipAll(UserProfile profile, bool includeSpells)
	{
		if (SharedTroopQueueHelper.IsSharedSkipAuditChangeEnabled())
		{
			SharedTroopQueueHelper.BalancedSkipMapResult balancedSkipAmountMap = SharedTroopQueueHelper.GetBalancedSkipAmountMap(profile);
			balancedSkipAmountMap.Skip(profile);
		}
		else
		{
			Dictionary<TroopProductionComponent, SharedTroopQueueHelper.DojoProd> prods = SharedTroopQueueHelper.GetBalancedSkipAmountMap(profile).All.Prods;
			foreach (KeyValuePair<TroopProductionComponent, SharedTroopQueueHelper.DojoProd> current in prods)
			{
				TroopProductionComponent key = current.Key;
				if (key.currentProduction != null && key.CanFinishCurrentItem())
				{
					key.PayToSkip(current.Value.TotalTime);
				}
			}
			foreach (TroopProductionComponent dojo in prods.Keys)
			{
				dojo.Update(0f);
			}
		}
		if (includeSpells)
		{
			TroopProductionComponent troopProductionComponent = SharedTroopQueueHelper.FindSpellBuilding(profile);
			if (troopProductionComponent != null && troopProductionComponent.currentProduction != null && troopProductionComponent.CanFinishCurrentItem())
			{
				troopProductionComponent.PayToSkip(0);
			}
		}
	}

	/// <summary>
	/// Camps are ordered by queue capacity, largest first, and ties are broken by tile position as
	/// x × 100 + y. Round 0 takes each busy camp's current item with its real remaining seconds.
	/// Round k takes queue entry k − 1 at full training time. Taking items round-robin shares the
	/// free space across camps. The loop stops after the first round that uses no space. Idle camps
	/// contribute nothing, even when they have queued items.
	/// </summary>
	private static SharedTroopQueueHelper.BalancedSkipMapResult GetBalancedSkipAmountMap(UserProfile profile)
	{
		GameConfig gameConfig = GameManager.instance.gameConfig;
		List<TroopProductionComponent> list = profile.FindAllDojosNotUnderConstruction(false);
		SharedTroopQueueHelper.BalancedSkipMapResult result;
		if (list.Count == 0)
		{
			result = new SharedTroopQueueHelper.BalancedSkipMapResult(0, 0);
		}
		else
		{
			list.Sort(delegate(TroopProductionComponent d1, TroopProductionComponent d2)
			{
				int n = d2.MaxQueueCapacity().CompareTo(d1.MaxQueueCapacity());
				bool sameCapacity = n == 0;
				if (sameCapacity)
				{
					n = d1.parent.GetTilePos().x * 100 + d1.parent.GetTilePos().y - (d2.parent.GetTilePos().x * 100 + d2.parent.GetTilePos().y);
				}
				return n;
			});
			// Starts with the profile's free troop space, and uses the largest camp's queue
			// capacity as the size limit for each step.
			SharedTroopQueueHelper.BalancedSkipMapResult balancedSkipMapResult = new SharedTroopQueueHelper.BalancedSkipMapResult(profile.GetTroopSpaceAvailable(), list[0].MaxQueueCapacity());
			int count = list.Count;
			int round = 0;
			bool placedNothing;
			do
			{
				int spaceLeft = balancedSkipMapResult.SpaceLeft;
				for (int i = 0; i < count; i++)
				{
					TroopProductionComponent troopProductionComponent = list[i];
					bool idle = troopProductionComponent.currentProduction == null;
					if (!idle)
					{
						string troopId = null;
						int timeLeft = -1;
						bool firstRound = round == 0;
						if (firstRound)
						{
							troopId = troopProductionComponent.currentProduction.GetId();
							timeLeft = troopProductionComponent.currentProduction.GetSecondsRemaining();
						}
						else
						{
							bool inQueue = round <= troopProductionComponent.prodQueue.Count;
							if (inQueue)
							{
								troopId = troopProductionComponent.prodQueue[round - 1].id;
							}
						}
						bool hasTroop = !string.IsNullOrEmpty(troopId);
						if (hasTroop)
						{
							int troopTypeUpgradeLevel = profile.GetTroopTypeUpgradeLevel(troopId);
							TroopTemplate template = gameConfig.FindTroopByTypeAndLevel(troopId, troopTypeUpgradeLevel);
							balancedSkipMapResult.Add(troopProductionComponent, template, timeLeft);
						}
					}
				}
				round++;
				placedNothing = (spaceLeft == balancedSkipMapResult.SpaceLeft);
			}
			while (!placedNothing);
			result = balancedSkipMapResult;
		}
		return result;
	}

	private static bool IsSharedSkipAuditChangeEnabled()
	{
		return true;
	}
}
