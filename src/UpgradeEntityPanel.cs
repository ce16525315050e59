/*
 * Fills the upgrade dialog for an entity by comparing its current, next and top levels. Setup sets
 * the labels and image for the next level, then fills the stat bars. After that,
 * AddCustomProgressBar can claim any bar left hidden. Each bar shows the current value with the
 * next level's value as a secondary mark, both measured against the top level's value.
 */
using com.torvinex.panda.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UpgradeEntityPanel : GameUiPanel
{
	public UILabel itemNameLabel;

	public UILabel itemDescLabel;

	public UILabel timeLabel;

	public SimpleLabelSymbol levelSymbol;

	public UIImageWithPathSymbol Image;

	public GameObject UpgradingIcon;

	public CurrencyButtonSymbol upgradeButton;

	public GameObject upgradingWillUnlockGO;

	public List<ProgressBarSymbol> progressBars;

	private string entityType;

	public DialogPaneSymbol headerPane;

	private void Awake()
	{
		UIUtils.SetActiveIfExists(upgradingWillUnlockGO, false);
	}

	private void Start()
	{
	}

	public void OnFullyShown()
	{
		GameManager.instance.navigation.SetContext(StateContext.UPGRADE_ENTITY, entityType);
	}

	private static string GetUpgradeDescription(EntityTemplate currentLevel, EntityTemplate nextlevel)
	{
		string description = currentLevel.GetLocalDesc();
		// Troops at the next level use their upgrade description; everything else keeps the
		// current level's description.
		if (nextlevel != null && nextlevel is TroopTemplate)
		{
			description = (nextlevel as TroopTemplate).GetLocalUpgradeDesc();
		}
		return description;
	}

	public void Setup(EntityTemplate currentLevel, EntityTemplate nextlevel, EntityTemplate topLevel, int buildSeconds)
	{
		entityType = currentLevel.type;
		if (itemNameLabel != null)
		{
			itemNameLabel.text = currentLevel.GetLocalName();
		}
		if (itemDescLabel != null)
		{
			itemDescLabel.text = GetUpgradeDescription(currentLevel, nextlevel);
		}
		if (levelSymbol != null)
		{
			levelSymbol.SetText(nextlevel.level.ToString(), false);
		}
		if (timeLabel != null)
		{
			// The localized string receives the friendly build time under the "time" placeholder.
			string key = "TimeToUpgrade:";
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			dictionary.Add("time", DateUtils.CreateFriendlyTimeSpanString(buildSeconds));
			timeLabel.text = Lang.GetString(key, dictionary, (string)null, true);
		}
		if (Image != null)
		{
			Image.SetTemplate(nextlevel, true);
		}
		UpdateProgressBars(currentLevel, nextlevel, topLevel);
	}

	private void UpdateProgressBars(EntityTemplate current, EntityTemplate next, EntityTemplate max)
	{
		List<EntityInfoItem> currentInfo = InfoDisplayUtil.GenerateInfo(current);
		List<EntityInfoItem> nextInfo = InfoDisplayUtil.GenerateInfo(next);
		List<EntityInfoItem> maxInfo = InfoDisplayUtil.GenerateInfo(max);
		// Stats are matched between the current and top levels. Only those present in both, and
		// also found in the next level, take a bar, in diff order.
		List<EntityInfoPair> diffs = InfoDisplayUtil.GetDiffs(currentInfo, maxInfo, false);
		int barIndex = 0;
		int count = progressBars.Count;
		foreach (EntityInfoPair item in diffs)
		{
			// Stats beyond the number of bars are dropped.
			if (barIndex >= count)
			{
				break;
			}
			if (item.BothExists())
			{
				EntityInfoItem entityInfoItem = InfoDisplayUtil.Find(nextInfo, item.Lower.Name);
				if (entityInfoItem != null)
				{
					UpdateStat(progressBars[barIndex], item.Lower.Value, entityInfoItem.Value, item.Higher.Value, item.Lower.GetLocalName(null), item.Lower.Icon);
					barIndex++;
				}
			}
		}
		// Unused bars are hidden, and AddCustomProgressBar later looks for these hidden bars.
		for (; barIndex < progressBars.Count; barIndex++)
		{
			((Component)(object)progressBars[barIndex]).gameObject.SetActive(false);
		}
	}

	public void AddCustomProgressBar(float current, float next, float max, string name, int unlockLevel = 0, string icon = "Panda Atlas V00.Icon_UpgradeAvailable")
	{
		for (int i = 0; i < progressBars.Count; i++)
		{
			ProgressBarSymbol progressBarSymbol = progressBars[i];
			// The first hidden bar is reused; if every bar is active, the custom stat is not
			// shown.
			if (!((Component)(object)progressBarSymbol).gameObject.activeSelf)
			{
				UpdateStat(progressBarSymbol, current, next, max, name, icon);
				// A positive unlockLevel marks the bar as locked until that level.
				if (unlockLevel > 0)
				{
					progressBarSymbol.ShowLocked(unlockLevel);
				}
				((Component)(object)progressBarSymbol).gameObject.SetActive(true);
				break;
			}
		}
	}

	public static void UpdateStat(ProgressBarSymbol progressBarSym, float current, float next, float max, string name, string icon)
	{
		ProgressBarViewComp progressBar = progressBarSym.progressBar;
		// Caps and number labels are turned off, and the text label shows the localised difference
		// between the current and next values instead.
		progressBar.ShowCap = false;
		progressBar.ShowNumberLabels = false;
		progressBar.SetName(name);
		progressBar.SetValue(current, max, false);
		progressBar.SetSecondaryValue(next, max, false);
		if (progressBarSym.Image != null)
		{
			progressBarSym.Image.SetPath(icon);
		}
		progressBarSym.current.text = EntityInfoItem.GetLocalisedValueDiffString(current, next);
	}
}
