/*
 * Fills a grid with one row per unclaimed reward that has neither expired nor broken, in key
 * order. Every row gets the same close callback. The no-content view is toggled from the number of
 * rows that were given a background index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HistoryContestRewardHUD : MonoBehaviour
{
	public UIGrid rewardTable;

	public void PopulateTable(Action closeCallback)
	{
		GameObject rewardItemPrefab = ResourcesCache.Load("UI/Symbols/HistoryRewardItem") as GameObject;

		int totalPopulated = 0;

		var unclaimedRewards = GameManager.instance.profile.unclaimedRewards;

		// The profile's rewards are copied into a list so they can be sorted by key without
		// changing the profile's own collection.
		List<KeyValuePair<string, BaseRewardNotificationItem>> sortedRewards = new List<KeyValuePair<string, BaseRewardNotificationItem>>();
		foreach (var reward in unclaimedRewards)
		{
			sortedRewards.Add(reward);
		}

		sortedRewards.Sort((KeyValuePair<string, BaseRewardNotificationItem> a, KeyValuePair<string, BaseRewardNotificationItem> b) => {
			return a.Key.CompareTo(b.Key);
		});

		foreach (var sorted in sortedRewards)
		{
			if (sorted.Value.IsNotExpired() && sorted.Value.IsNotBroken())
			{
				HistoryContestRewardItem rewardItem = NGUITools.AddChild(rewardTable.gameObject, rewardItemPrefab).GetComponent<HistoryContestRewardItem>();
				rewardItem.SetReward(sorted.Value);
				rewardItem.SetCloseCallback(closeCallback);
				if(rewardItem && rewardItem.gameObject)
				{
					CellBackgroundAlternater alternater = rewardItem.gameObject.GetComponent<CellBackgroundAlternater>();
					if(alternater != null)
					{
						// Alternating backgrounds are indexed only over rows that carry an
						// alternater, so indexes stay consecutive (0, 1, 2) even when some rewards
						// are skipped.
						alternater.SetListIndex(totalPopulated);
						totalPopulated++;
					}
				}
			}
		}

		// Only rows counted above decide whether content is shown, so a table whose rows all lack
		// an alternater reports no content.
		GetComponent<NoContentSwitcher>().SetHasContent(totalPopulated > 0);

		rewardTable.sorted = true;
		rewardTable.Reposition();
	}
}
