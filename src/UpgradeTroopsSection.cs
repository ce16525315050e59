/*
 * Hub section for the smith. With no smith it shows a locked view whose button opens the shop.
 * Otherwise it shows the current upgrade's name, level, portrait, time left and progress. SetSmith
 * chooses the view, and Update then refreshes it every frame: the static fields are rewritten only
 * when the production template changes, while the time and bar update on each call. Both buttons
 * end by running the close callback set by the host.
 */
using System;
using UnityEngine;

public class UpgradeTroopsSection : MonoBehaviour
{
	public GameObject lockedPanel, unlockedPanel;

	public UILabel headerLabel;
	public SimpleButtonSymbol lockedButton;
	public UILabel lockedLabel;

	public UILabel label;
	public SimpleButtonSymbol button;
	public UILabel level;
	public ScaleToFitUISprite portrait;
	public UILabel inProgressLabel;
	public PlainProgressBarSymbol progress;
	public UILabel timeLabel;
	public GameObject levelBackground;

	public Action close;

	private TroopUpgradeComponent smith;
	/// <summary>
	/// Template shown last, compared by reference so unchanged fields are not redrawn.
	/// </summary>
	private TroopTemplate lastTemplate = null;

	void Awake()
	{
		progress.progressBar.ShowNumberLabels = false;
		progress.progressBar.SetSecondaryValue(0, 1);
	}

	void Update()
	{
		if (smith != null)
		{
			UpdateSmithDetails(false);
		}
	}

	public void ButtonClicked()
	{
		PostClick();
	}

	public void LockedButtonClicked()
	{
		var shopPanel = ShopPanel.CreateAndAddToUI(ShopLocation.CreateForCategorySelect());
		PostClick();
	}

	public void PostClick()
	{
		if (close != null)
		{
			close();
		}
	}

	public void SetSmith(TroopUpgradeComponent newSmith)
	{
		smith = newSmith;

		lockedPanel.SetActive(smith == null);
		unlockedPanel.SetActive(smith != null);

		headerLabel.text = Lang.GetString("THUpgradeHeader");

		if (smith != null)
		{
			UpdateSmithDetails(true);
		}
		else
		{
			UpdateLockedDetails();
		}

	}

	void UpdateLockedDetails()
	{
		lockedLabel.text = Lang.GetString("THUpgradeLockedText");
		lockedButton.SetText(Lang.GetString("THUpgradeLockedButton"));
	}

	void UpdateSmithDetails(bool forceUpdate = false)
	{
		TroopTemplate newTemplate = smith.GetTemplateForCurrentProduction();

		if (newTemplate != lastTemplate || forceUpdate)
		{
			lastTemplate = newTemplate;
			if (newTemplate != null)
			{
				label.text = newTemplate.GetLocalName();
				// The shown level is one above the template's; for example, level 2 displays 3.
				level.text = "" + (newTemplate.level + 1);
				levelBackground.SetActive(true);
				portrait.gameObject.SetActive(true);
				portrait.ChangeSpriteUsingPath(newTemplate.uiImageSmall);
				inProgressLabel.text = Lang.GetString("THUpgradeInProgress");
				progress.gameObject.SetActive(true);
			}
			else
			{
				label.text = Lang.GetString("THUpgradeNotInProgress");
				level.text = "";
				levelBackground.SetActive(false);
				portrait.gameObject.SetActive(false);
				inProgressLabel.text = "";
				progress.gameObject.SetActive(false);
			}

			button.SetText(Lang.GetString("THUpgradeButton"));
		}

		if (newTemplate != null)
		{
			int seconds = smith.GetSecondsRemaining();
			timeLabel.text = DateUtils.CreateFriendlyTimeSpanString(seconds);
			
			// The bar shows elapsed time over total: with upgradeTimeSec 600 and 120 seconds left,
			// it is 480 of 600.
			progress.progressBar.SetValue(newTemplate.upgradeTimeSec - seconds, newTemplate.upgradeTimeSec);
		}
		else
		{
			timeLabel.text = "";
		}
	}
}
