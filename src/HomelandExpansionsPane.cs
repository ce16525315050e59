/*
 * Shows the current canvas size and offers the next one. The next size is the config entry whose
 * level is exactly one above the current level. Upgrading runs the requirement check, then sends
 * the upgrade command and reloads the home world.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class HomelandExpansionsPane : MonoBehaviour
{
	[SerializeField] private CurrencyButtonSymbol upgradeButton;
	[SerializeField] private UILabel nameText;
	[SerializeField] private GameObject hasUpgrade;
	[SerializeField] private GameObject reachedMax;

	private UserProfile profile;

	private void Start()
	{
		profile = GameManager.instance.profile;
		List<CanvasSizeTemplate> canvasSizeList = GameManager.instance.gameConfig.canvasSizes;
		CanvasSizeTemplate currentCanvasSize = CanvasSizeUtils.GetCanvasSize(profile.canvasSizeId);
		// Example: a current size at level 2 looks for a level 3 entry. With none, the pane shows
		// the max-reached state and disables the button.
		int nextCanvasLevel = currentCanvasSize.level + 1;
		CanvasSizeTemplate nextCanvasSize = canvasSizeList.Find(c => c.level == nextCanvasLevel);

		if (nameText)
		{
			nameText.text = Lang.GetString(currentCanvasSize.name, currentCanvasSize.name);
		}

		UIUtils.SetActiveIfExists(hasUpgrade, nextCanvasSize != null);
		UIUtils.SetActiveIfExists(reachedMax, nextCanvasSize == null);
		
		if (nextCanvasSize != null)
		{
			upgradeButton.OnClick += () => Upgrade(nextCanvasSize);
			Cost cost = CanvasSizeUtils.GetCost(nextCanvasSize);
			upgradeButton.SetCost(cost);			
		}
		else
		{
			upgradeButton.SetDisabled();
			UIUtils.SetActiveIfExists(upgradeButton._CostLabel, false);
		}
	}

	private void Upgrade(CanvasSizeTemplate canvasSize)
	{
		RequirementCheck checkMethod = () => RequirementChecker.CanUpgradeToCanvasSize(GameManager.instance.profile, canvasSize);
		RequirementNotMetDialog.TryOperation(checkMethod, null, null, () =>
		{
			// The button is disabled before the command runs, so a second click during the world
			// reload cannot start another upgrade.
			upgradeButton.Enabled = false;
			new UpgradeCanvasSizeCommand(canvasSize).execute();
			GameManager.instance.profile.world.justUpgradedCanvasSize = true;
			GameManager.instance.GotoHomeWorld(TransitionType.Auto);
		});
	}
}
