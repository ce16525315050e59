using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class SharedTroopQueueHelper
{
	/// <summary>
	/// Plans a skip: spends the player's free troop space over each building's current and queued
	/// items, one round of queue positions at a time, and groups them in steps no larger than the
	/// biggest building's queue capacity.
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

		public void Add(TroopProductionComponent dojo, TroopTemplate template, int timeLeft = -1)
		{
			// An item that does not fit the remaining space is dropped, but later, smaller items
			// may still fit.
			if (template.spaceUsed <= SpaceLeft)
			{
				SpaceLeft -= template.spaceUsed;
				All.Add(dojo, template, timeLeft);
				SharedTroopQueueHelper.DojoProdsGroup orCreateStep = GetOrCreateStep(template.spaceUsed);
				orCreateStep.Add(dojo, template, timeLeft);
			}
		}

		private SharedTroopQueueHelper.DojoProdsGroup GetOrCreateStep(int spaceNeeded)
		{
			// Steps are filled in order; an item that would push the last step over MaxQueueCap
			// starts a new step. E.g. with capacity 20 and a step holding 18, an item of size 5
			// opens a new step.
			SharedTroopQueueHelper.DojoProdsGroup dojoProdsGroup = this.Steps[this.Steps.Count - 1];
			if (dojoProdsGroup.SpaceUsed + spaceNeeded <= this.MaxQueueCap)
			{
				return dojoProdsGroup;
			}
			SharedTroopQueueHelper.DojoProdsGroup dojoProdsGroup2 = new SharedTroopQueueHelper.DojoProdsGroup();
			this.Steps.Add(dojoProdsGroup2);
			return dojoProdsGroup2;
		}

		public void Skip(UserProfile profile)
		{
			foreach (SharedTroopQueueHelper.DojoProdsGroup current in this.Steps)
			{
				current.Skip(profile);
			}
			foreach (TroopProductionComponent current2 in this.All.Prods.Keys)
			{
				// Update(0) makes each building act on the skipped time at once, so the state
				// refreshes before the next frame.
				current2.Update(0f);
			}
		}
	}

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

		public int GetCombinedTime()
		{
			int num = 0;
			foreach (KeyValuePair<TroopProductionComponent, SharedTroopQueueHelper.DojoProd> current in this.Prods)
			{
				TroopProductionComponent key = current.Key;
				// Only buildings that can finish their current item count toward the time to be
				// paid for.
				if (key.currentProduction != null && key.CanFinishCurrentItem())
				{
					num += current.Value.TotalTime;
				}
			}
			return num;
		}

		public void Skip(UserProfile profile)
		{
			List<PayToSkipProduction> list = new List<PayToSkipProduction>();
			int num = 0;
			foreach (KeyValuePair<TroopProductionComponent, SharedTroopQueueHelper.DojoProd> current in this.Prods)
			{
				TroopProductionComponent key = current.Key;
				if (key.CanFinishCurrentItem())
				{
					int totalTime = current.Value.TotalTime;
					if (totalTime > 0)
					{
						num += totalTime;
						PayToSkipProduction item = new PayToSkipProduction
						{
							productionBuildingId = key.parent.GetId(),
							timeToSkip = totalTime
						};
						list.Add(item);
					}
				}
			}
			// Nothing to skip, so no command is sent and nothing is charged.
			if (list.Count == 0)
			{
				return;
			}
			// The cost is taken from the combined time of the whole step, not each building's own
			// time.
			new PayToSkipSharedProductionQueueCommand(list, TimeCostAlgorithm.GetCostForTime(num)).execute();
			foreach (KeyValuePair<TroopProductionComponent, SharedTroopQueueHelper.DojoProd> current2 in this.Prods)
			{
				TroopProductionComponent key2 = current2.Key;
				if (key2.CanFinishCurrentItem())
				{
					int totalTime2 = current2.Value.TotalTime;
					if (totalTime2 > 0)
					{
						key2.Skip(totalTime2);
					}
				}
			}
		}
	}

	private class DojoProd
	{
		public int SpaceUsed;

		public int Count;

		public int TotalTime;

		public void Add(TroopTemplate template, int timeLeft = -1)
		{
			this.Count++;
			// A negative timeLeft means a queued item, which costs its full training time; the
			// item in production passes its remaining seconds.
			this.TotalTime += ((timeLeft >= 0) ? timeLeft : template.trainingTimeSec);
			this.SpaceUsed += template.spaceUsed;
		}
	}

	public static bool Queue(UserProfile profile, TroopTemplate troop, bool skipSound = false)
	{
		string templateId = troop.type;
		List<TroopProductionComponent> list = profile.FindAllDojosNotUnderConstruction(true);
		TroopProductionComponent troopProductionComponent = null;
		int num = int.MaxValue;
		for (int i = 0; i < list.Count; i++)
		{
			TroopProductionComponent troopProductionComponent2 = list[i];
			if (troopProductionComponent2.parent.template.type == troop.dojoType && troopProductionComponent2.CanQueue(templateId))
			{
				int totalQueueTimeSeconds = troopProductionComponent2.GetTotalQueueTimeSeconds();
				if (troopProductionComponent == null)
				{
					troopProductionComponent = troopProductionComponent2;
					num = totalQueueTimeSeconds;
				}
				else if (totalQueueTimeSeconds < num || (totalQueueTimeSeconds == num && troopProductionComponent.currentProduction != null && troopProductionComponent2.currentProduction == null))
				{
					troopProductionComponent = troopProductionComponent2;
					num = totalQueueTimeSeconds;
				}
			}
		}
		bool queued = false;
		if (troopProductionComponent != null)
		{
			// The queue is changed only if the requirement check passes, so false is returned when
			// no building fits or the check fails.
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

	public static void DeQueue(UserProfile profile, TroopTemplate troop)
	{
		string templateId = troop.type;
		List<TroopProductionComponent> list = profile.FindAllDojosNotUnderConstruction(true);
		TroopProductionComponent troopProductionComponent = null;
		int num = int.MaxValue;
		for (int i = 0; i < list.Count; i++)
		{
			TroopProductionComponent troopProductionComponent2 = list[i];
			bool flag = false;
			for (int j = 0; j < troopProductionComponent2.prodQueue.Count; j++)
			{
				ProductionItemTO productionItemTO = troopProductionComponent2.prodQueue[j];
				if (productionItemTO.id == templateId)
				{
					flag = true;
					break;
				}
			}
			flag |= (troopProductionComponent2.currentProduction != null && troopProductionComponent2.currentProduction.GetId() == templateId);
			if (flag)
			{
				if (troopProductionComponent == null)
				{
					troopProductionComponent = troopProductionComponent2;
					num = troopProductionComponent2.GetTotalQueueTimeSeconds();
				}
				else
				{
					int totalQueueTimeSeconds = troopProductionComponent2.GetTotalQueueTimeSeconds();
					// Removing from the most loaded building that holds this unit keeps the queues
					// balanced.
					if (totalQueueTimeSeconds > num)
					{
						troopProductionComponent = troopProductionComponent2;
						num = totalQueueTimeSeconds;
					}
				}
			}
		}
		if (troopProductionComponent != null)
		{
			troopProductionComponent.RemoveItemFromQueue(templateId);
		}
	}

	public static SharedProductionStatus GetProductionStatus(UserProfile profile, TroopTemplate troop)
	{
		SharedProductionStatus sharedProductionStatus = new SharedProductionStatus();
		int num;
		int num2;
		sharedProductionStatus.owned = (num = profile.GetOwnedTroopCount(troop));
		int num3 = num;
		string type = troop.type;
		int num4 = 0;
		int num5 = 0;
		int num6 = 0;
		int num7 = 0;
		List<TroopProductionComponent> list = profile.FindAllDojosNotUnderConstruction(true);
		for (int i = 0; i < list.Count; i++)
		{
			TroopProductionComponent troopProductionComponent = list[i];
			for (int j = troopProductionComponent.prodQueue.Count - 1; j >= 0; j--)
			{
				if (troopProductionComponent.prodQueue[j].id == type)
				{
					num4++;
				}
			}
			ProductionItem currentProduction = troopProductionComponent.currentProduction;
			if (currentProduction != null && currentProduction.GetId() == type)
			{
				// An item that cannot finish, e.g. for lack of space, counts as queued, not as in
				// production.
				if (troopProductionComponent.CanFinishCurrentItem())
				{
					num5++;
					num6 += currentProduction.ProductionTimeSeconds;
					num7 += currentProduction.GetSecondsRemaining();
				}
				else
				{
					num4++;
				}
			}
		}
		sharedProductionStatus.productions = num5;
		sharedProductionStatus.queued = num4 + num5;
		sharedProductionStatus.total = (num2 = num3 + num4 + num5);
		int num8 = num2;
		float num9 = 0f;
		if (num8 > 0)
		{
			num9 = (float)num3 / (float)num8;
			if (num6 > 0)
			{
				float num10 = 1f / (float)num8;
				float num11 = 1f - (float)num7 / (float)num6;
				// Each item in production adds its finished share of one unit. E.g. 1 owned, 1 in
				// production at 25% done, total 2: 0.5 + 1 × 0.5 × 0.25 = 0.625.
				num9 += (float)num5 * num10 * num11;
			}
		}
		sharedProductionStatus.percent = num9;
		return sharedProductionStatus;
	}

	public static int GetMaxTimeRemaining(UserProfile profile, bool includeSpells)
	{
		int num = 0;
		List<TroopProductionComponent> list = profile.FindAllDojosNotUnderConstruction(includeSpells);
		foreach (TroopProductionComponent current in list)
		{
			if (current.CanFinishCurrentItem())
			{
				// The longest wait of any one building is shown, since buildings train at the same
				// time.
				int val = current.GetSecondsRemainingForQueuedItems() + current.GetCurrentProductionSecondsRemaining();
				num = Math.Max(num, val);
			}
		}
		return num;
	}

	public static TroopProductionComponent FindSpellBuilding(UserProfile profile)
	{
		List<TroopProductionComponent> list = profile.FindAllDojos(true);
		return list.Find((TroopProductionComponent d) => d.parent.template.type == "scroll");
	}

	public static int GetTotalPremiumSkipCost(UserProfile profile, bool includeSpells)
	{
		int num = 0;
		SharedTroopQueueHelper.BalancedSkipMapResult balancedSkipAmountMap = SharedTroopQueueHelper.GetBalancedSkipAmountMap(profile);
		if (SharedTroopQueueHelper.IsSharedSkipAuditChangeEnabled())
		{
			foreach (SharedTroopQueueHelper.DojoProdsGroup current in balancedSkipAmountMap.Steps)
			{
				num += TimeCostAlgorithm.GetCostForTime(current.GetCombinedTime());
			}
		}
		else
		{
			foreach (KeyValuePair<TroopProductionComponent, SharedTroopQueueHelper.DojoProd> current2 in balancedSkipAmountMap.All.Prods)
			{
				TroopProductionComponent key = current2.Key;
				if (key.currentProduction != null && key.CanFinishCurrentItem())
				{
					num += TimeCostAlgorithm.GetCostForTime(current2.Value.TotalTime);
				}
			}
		}
		if (includeSpells)
		{
			TroopProductionComponent troopProductionComponent = SharedTroopQueueHelper.FindSpellBuilding(profile);
			if (troopProductionComponent != null)
			{
				num += troopProductionComponent.GetCostToSkip();
			}
		}
		return num;
	}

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
			foreach (TroopProductionComponent current2 in prods.Keys)
			{
				current2.Update(0f);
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
				// Buildings are sorted by queue capacity, largest first; ties go by tile position,
				// x*100+y, so the order is always the same.
				int n = d2.MaxQueueCapacity().CompareTo(d1.MaxQueueCapacity());
				bool flag = n == 0;
				if (flag)
				{
					n = d1.parent.GetTilePos().x * 100 + d1.parent.GetTilePos().y - (d2.parent.GetTilePos().x * 100 + d2.parent.GetTilePos().y);
				}
				return n;
			});
			// The biggest building's capacity sets the step size for all steps.
			SharedTroopQueueHelper.BalancedSkipMapResult balancedSkipMapResult = new SharedTroopQueueHelper.BalancedSkipMapResult(profile.GetTroopSpaceAvailable(), list[0].MaxQueueCapacity());
			int count = list.Count;
			int num = 0;
			bool flag2;
			do
			{
				int spaceLeft = balancedSkipMapResult.SpaceLeft;
				for (int i = 0; i < count; i++)
				{
					TroopProductionComponent troopProductionComponent = list[i];
					bool flag = troopProductionComponent.currentProduction == null;
					if (!flag)
					{
						string text = null;
						int timeLeft = -1;
						// Round 0 takes the items in production with their remaining time; round n
						// takes queue entry n-1 with its full time.
						bool flag3 = num == 0;
						if (flag3)
						{
							text = troopProductionComponent.currentProduction.GetId();
							timeLeft = troopProductionComponent.currentProduction.GetSecondsRemaining();
						}
						else
						{
							bool flag4 = num <= troopProductionComponent.prodQueue.Count;
							if (flag4)
							{
								text = troopProductionComponent.prodQueue[num - 1].id;
							}
						}
						bool flag5 = !string.IsNullOrEmpty(text);
						if (flag5)
						{
							int troopTypeUpgradeLevel = profile.GetTroopTypeUpgradeLevel(text);
							TroopTemplate template = gameConfig.FindTroopByTypeAndLevel(text, troopTypeUpgradeLevel);
							balancedSkipMapResult.Add(troopProductionComponent, template, timeLeft);
						}
					}
				}
				num++;
				// The loop stops after a round that places nothing: every queue is used up, or no
				// more items fit in the free space.
				flag2 = (spaceLeft == balancedSkipMapResult.SpaceLeft);
			}
			while (!flag2);
			result = balancedSkipMapResult;
		}
		return result;
	}

	private static bool IsSharedSkipAuditChangeEnabled()
	{
		return true;
	}
}
