/*
 * Replaces the standard dialog with an alliance prompt. When that prompt closes, the first entity
 * of the stored type is highlighted and the break callback runs. The level argument is accepted
 * but not stored.
 */
using System;
using UnityEngine;

internal class CantJoinAllianceReason : RequirementFailedReason
{
	private UserProfile profile;

	private string type;

	private Action breakCallback;

	public CantJoinAllianceReason(UserProfile profile, string type, int level)
	{
		this.profile = profile;
		this.type = type;
	}

	public override string GetLangPrefix()
	{
		return "CantJoinAlliance";
	}

	public override bool ShowCustomDialog(Action breakCallback, Action successCallback, Action cancelCallback)
	{
		// This combines the callback rather than assigning it, so after two calls a close runs
		// both callbacks.
		this.breakCallback = (Action)Delegate.Combine(this.breakCallback, breakCallback);
		GameObject gameObject = RootUI.AddPanelToTopOfRoot("UI/prompts/Alliances1", null).gameObject;
		BasicPrompt component = gameObject.GetComponent<BasicPrompt>();
		if (component != null)
		{
			component.doesntNeedTemplate = true;
			component.onClose += OnDialogClose;
		}
		// Returns true whether or not a BasicPrompt component was found.
		return true;
	}

	private void OnDialogClose()
	{
		TileEntity tileEntity = profile.FindEntityOfType(type);
		if (tileEntity != null)
		{
			RequirementsHelper.HighlightEntity(tileEntity);
		}
		if (breakCallback != null)
		{
			breakCallback();
		}
	}
}
