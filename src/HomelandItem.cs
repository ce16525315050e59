/*
 * One selectable homeland in the skins list. SetHomeland stores the template and select callback,
 * sets the image, and picks one of three button states: current selection, locked, or selectable.
 * The lock state comes from the requirement checker. Refresh replays SetHomeland with the stored
 * values.
 */
using System;
using com.torvinex.panda.proto;
using UnityEngine;

public class HomelandItem : MonoBehaviour
{
	public UIImageWithPathSymbol Image;
	public UILabel LockedText;
	public SimpleButtonSymbol Button;

	private Cost GetCostForUnlockToken(RequirementResult requirement)
	{
		Cost cost = null;

		if (requirement != null)
		{
			var noToken = requirement.reason as NoUnlockTokenReason;

			if (noToken != null)
			{
				Int32 amount = noToken.Template.purchasePrice;
				ResourceTypes type = ResourceTypesUtil.ResourceFromString(noToken.Template.purchaseResource);

				cost = new Cost(amount, type);
			}
		}

		return cost;
	}

	public void Refresh()
	{
		SetHomeland(template, onSelect); // will re-request requirement result from RequirementChecker
	}

	public void SetHomeland(com.torvinex.panda.proto.HomelandTemplate template, Action<com.torvinex.panda.proto.HomelandTemplate> onSelect)
	{
		this.template = template;
		this.onSelect = onSelect;

		if (Image != null)
		{
			Image.SetPath(template.image);
		}

		RequirementResult requirement = RequirementChecker.CanSwitchToHomeland(GameManager.instance.profile, template);

		// The current selection is checked before requirements, so the active homeland shows as
		// selected even if its requirements now fail.
		if (IsCurrentSelection())
		{
			if(Button)
			{
				Button.SetText(Lang.GetString("HomelandSelected"), false);
			}
			UIUtils.SetActiveIfExists(Button, true);
			UIUtils.SetActiveIfExists(LockedText, false);
		}
		else if (!requirement.success)
		{
			if (Button)
			{
				UIUtils.SetActiveIfExists(Button, true);
				UIUtils.SetActiveIfExists(LockedText, false);
				// A locked homeland whose missing token can be bought keeps an enabled button
				// labelled for purchase. Other locked homelands get a disabled button.
				if (IsHomelandTokenPurchasable(requirement))
				{
					Button.SetEnabled(true);
					Button.SetText(Lang.GetString("HomelandPurchase"), false);
				}
				else
				{
					Button.SetEnabled(false);
					Button.SetText(Lang.GetString("HomelandLocked"), false);
				}
			}
			
			if(LockedText)
			{
				UIUtils.SetActiveIfExists(LockedText, true);
				// The template's own unlock text wins over the generic requirement reason whenever
				// it is set.
				LockedText.text = string.IsNullOrEmpty(template.unlockDesc) ? requirement.reason.GetReasonString() : Lang.GetString(template.unlockDesc);
			}
		}
		else
		{
			if(Button)
			{
				Button.SetText(Lang.GetString("HomelandSelect"), false);
			}
			UIUtils.SetActiveIfExists(Button, true);
			UIUtils.SetActiveIfExists(LockedText, false);
		}

		// When a template has no image, the button text is replaced by the template id wrapped in
		// asterisks, whatever state was chosen above.
		if(Button && string.IsNullOrEmpty(template.image))
		{
			Button.SetText("*"+template.id+"*", false);
		}
	}

	private bool IsHomelandTokenPurchasable(RequirementResult requirement)
	{
		bool purchasable = false;

		if (requirement != null)
		{
			var noToken = requirement.reason as NoUnlockTokenReason;

			purchasable = noToken != null && noToken.IsTokenPurchasable();
		}

		return purchasable;
	}
	
	public bool IsCurrentSelection()
	{
		string id = GameManager.instance.profile.Homeland;
		// An empty profile homeland counts as the template with id default.
		return id == template.id || string.IsNullOrEmpty(id) && template.id == "default";
	}

	public bool IsElegible()
	{
		return RequirementChecker.CanSwitchToHomeland(GameManager.instance.profile, template).success;
	}

	public void OnSelectClicked()
	{
		if(onSelect != null)
		{
			onSelect(template);
		}
	}
	
	private Action<com.torvinex.panda.proto.HomelandTemplate> onSelect;
	private com.torvinex.panda.proto.HomelandTemplate template;
}
