/*
 * Replaces the standard dialog with the carpenter panel and passes it all three callbacks.
 * Returning true marks the dialog as shown.
 */
using System;

internal class NoFreeCarpenterReason : RequirementFailedReason
{
	public NoFreeCarpenterReason()
	{
	}

	public override string GetLangPrefix()
	{
		return "NoCarpenter";
	}

	public override bool ShowCustomDialog(Action breakCallback, Action successCallback, Action cancelCallback)
	{
		CarpenterPanel.AddToRootUI(breakCallback, successCallback, cancelCallback);
		return true;
	}
}
