using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs an operation once its requirement is met. While it is not, the failed reason explains why in
/// this dialog (prefab from RequirementFailedReason.GetPrefabName) and offers its buttons, e.g. buying the
/// missing resource; a button that resolves the reason tries the operation again.
/// </summary>
public class RequirementNotMetDialog : GameUiPanel
{
	public UILabel ReasonLabel;

	/// <summary>
	/// The reason's buttons by index; a button the reason does not want is hidden.
	/// </summary>
	public List<SimpleButtonSymbol> Buttons = new List<SimpleButtonSymbol>();

	public SimpleButtonSymbol CancelButton;

	public ItemPortraitSymbol Portrait;

	/// <summary>
	/// Images by button index, filled from RequirementFailedReason.GetImagePath.
	/// </summary>
	public List<UIImageWithPathSymbol> Images = new List<UIImageWithPathSymbol>();

	private RequirementFailedReason reason;
	private RequirementCheck check;
	private Action onBreak;
	private Action onRefresh;
	private Action onSuccess;
	private Action onCancel;

	/// <summary>
	/// Runs onSuccess at once when check passes. Otherwise the failed reason is shown: in its own custom
	/// dialog, or in this one when it has a popup. onBreak runs when the player is sent elsewhere to
	/// resolve it (the caller closes), onRefresh when it was resolved here (the caller redraws), and
	/// onCancel when the dialog is dismissed.
	/// </summary>
	public static void TryOperation(RequirementCheck check, Action onBreak, Action onRefresh, Action onSuccess, Action onCancel = null)
	{
		RequirementResult result = check();
		if (result.success)
		{
			if (onSuccess != null)
			{
				onSuccess();
			}
			return;
		}

		RequirementFailedReason reason = result.reason;
		Action retry = () => TryOperation(check, onBreak, onRefresh, onSuccess, onCancel);
		if (reason.ShowCustomDialog(onBreak, retry, onCancel))
		{
			return;
		}

		// A reason without a popup is already shown on the caller's button, which is disabled.
		if (!reason.HasPopup())
		{
			return;
		}

		RequirementNotMetDialog dialog = RootUI.AddPanelToTopOfRoot(reason.GetPrefabName()) as RequirementNotMetDialog;
		dialog.reason = reason;
		dialog.check = check;
		dialog.onBreak = onBreak;
		dialog.onRefresh = onRefresh;
		dialog.onSuccess = onSuccess;
		dialog.onCancel = onCancel;
		dialog.Populate();
	}

	private void Populate()
	{
		if (ReasonLabel != null)
		{
			ReasonLabel.text = reason.GetReasonString();
		}

		for (int i = 0; i < Buttons.Count; i++)
		{
			SimpleButtonSymbol button = Buttons[i];
			if (button == null)
			{
				continue;
			}

			bool shown = reason.ShouldHaveOkButton(i);
			button.gameObject.SetActive(shown);
			if (!shown)
			{
				continue;
			}

			CurrencyButtonSymbol currencyButton = button as CurrencyButtonSymbol;
			if (currencyButton != null)
			{
				Cost cost = reason.GetButtonCost(i);
				currencyButton.SetCost(cost.amount > 0 ? cost : null);
			}
			if (reason.OverwritesButtonText())
			{
				button.SetText(reason.GetButtonString(i));
			}

			int index = i;
			button.ClearOnClick();
			button.OnClick += () => OnButtonClicked(index);
		}

		if (CancelButton != null)
		{
			CancelButton.gameObject.SetActive(reason.ShouldHaveCancelButton());
		}

		for (int i = 0; i < Images.Count; i++)
		{
			if (Images[i] != null)
			{
				Images[i].SetPath(reason.GetImagePath(i));
			}
		}

		if (Portrait != null)
		{
			EntityTemplate template = reason.GetPortraitTemplate();
			Portrait.gameObject.SetActive(template != null);
			if (template != null)
			{
				Portrait.SetTemplate(template);
			}
		}
	}

	/// <summary>
	/// Reasons that change while shown (e.g. a countdown) are redrawn, and closed once they no longer
	/// hold.
	/// </summary>
	void Update()
	{
		if (reason != null && reason.ShouldUpdateDialog())
		{
			if (reason.ShouldHideDialog())
			{
				Close();
				TryOperation(check, onBreak, onRefresh, onSuccess, onCancel);
			}
			else if (ReasonLabel != null)
			{
				ReasonLabel.text = reason.GetReasonString();
			}
		}
	}

	public void OnButtonClicked(int index)
	{
		bool shouldBreak;
		bool shouldSucceed;
		// Close forgets the reason; the action is the clicked reason's.
		RequirementFailedReason clicked = reason;
		clicked.OnButtonClicked(index, out shouldBreak, out shouldSucceed);
		Close();

		if (shouldBreak)
		{
			if (onBreak != null)
			{
				onBreak();
			}
			clicked.DoAction(index);
		}
		else if (shouldSucceed)
		{
			if (onRefresh != null)
			{
				onRefresh();
			}
			TryOperation(check, onBreak, onRefresh, onSuccess, onCancel);
		}
	}

	public void OnCancelClicked()
	{
		Close();
		if (onCancel != null)
		{
			onCancel();
		}
	}

	public void AndroidBackClicked()
	{
		OnCancelClicked();
	}

	private void Close()
	{
		reason = null;
		if (this)
		{
			Destroy(gameObject);
		}
	}
}
