/*
 * Drives one trainable-troop button in a shared training list. SetupForTroop stores the profile
 * and template, draws the portrait and cost, and does a first refresh. After that, a coroutine
 * started on enable re-reads the production status four times a second. Clicking queues one troop
 * and the remove button dequeues one. Pressing shows a lazily created popup, and releasing hides
 * it after half a second. The popup reference and the pending-hide coroutine are shared, so that
 * showing, hiding and opening the info panel can cancel one another.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SharedTroopTrainSymbol : MonoBehaviour
{
	public CurrencyLabelSymbol CostLabel;

	public Color ReadyTextColor = Color.white;

	public Color ProducingTextColor = new Color(1f, 0.5f, 0.5f);

	public UILabel countLabel;

	public UILabel CountDescLabel;

	public GameObject RemoveButton;

	public ScaleToFitUISprite PortraitSprite;

	public ScaleToFitUISprite PortraitSpriteFill;

	public ScaleToFitUISprite PortraitSpriteFill2;

	public GameObject PopupParent;

	private UIPanel panel;

	private SharedTroopTrainPopup popup;

	private UserProfile profile;

	private TroopTemplate template;

	private IEnumerator popupHideDelayedCoroutine;

	/// <summary>
	/// Every later refresh, click and popup call reads the profile and template set here, so this
	/// must run before they are useful.
	/// </summary>
	public void SetupForTroop(UserProfile profile, TroopTemplate template)
	{
		this.profile = profile;
		this.template = template;
		if ((bool)PortraitSprite)
		{
			PortraitSprite.ChangeSpriteUsingPath(template.uiImageSmall);
		}
		if ((bool)PortraitSpriteFill)
		{
			PortraitSpriteFill.ChangeSpriteUsingPath(template.uiImageSmall);
		}
		if ((bool)PortraitSpriteFill2)
		{
			PortraitSpriteFill2.ChangeSpriteUsingPath(template.uiImageSmall);
		}
		if ((bool)CostLabel)
		{
			CostLabel.SetCost(template.purchaseCost);
		}
		UpdateTroopTrainSymbol();
		UpdateProgress();
	}

	public void OnEnable()
	{
		StartCoroutine(Loop());
	}

	/// <summary>
	/// Polls every 0.25 s for as long as the component is enabled, refreshing the popup and the
	/// training progress; Unity stops the coroutine on disable and OnEnable starts a new one.
	/// </summary>
	public IEnumerator Loop()
	{
		while (true)
		{
			yield return new WaitForSeconds(0.25f);
			if ((bool)base.gameObject && base.gameObject.activeSelf)
			{
				UpdateTroopTrainSymbol();
				UpdateProgress();
			}
		}
	}

	private void UpdateTroopTrainSymbol()
	{
		// Only an existing, visible popup is checked. It is hidden once the enclosing panel's clip
		// range y drops below -50, and the panel lookup is cached after its first success.
		if (popup != null && popup.gameObject.activeSelf)
		{
			if (panel == null)
			{
				panel = UIPanel.Find(base.transform);
			}
			if ((bool)panel && panel.clipRange.y < -50f)
			{
				popup.gameObject.SetActive(false);
			}
		}
	}

	public void OnClick()
	{
		SharedTroopQueueHelper.Queue(profile, template, false);
		UpdateProgress();
	}

	public void OnPress(bool pressed)
	{
		if (pressed)
		{
			ShowPopup();
		}
		else
		{
			HidePopupDelayed();
		}
	}

	/// <summary>
	/// The popup is created and set up only on the first press. Each press also cancels any pending
	/// delayed hide, so pressing again within 0.5 s of a release keeps it open.
	/// </summary>
	private void ShowPopup()
	{
		if (!popup)
		{
			popup = SharedTroopTrainPopup.Create(base.gameObject);
			UpdatePopupPosition();
			UpdateProgress();
			popup.SetupForTroop(profile, template);
		}
		if (popupHideDelayedCoroutine != null)
		{
			StopCoroutine(popupHideDelayedCoroutine);
		}
		popup.gameObject.SetActive(true);
	}

	private void UpdatePopupPosition()
	{
		// Copies the symbol's world position, then shifts the popup 10 units along negative local
		// z from there.
		popup.transform.position = base.transform.position;
		Vector3 localPosition = popup.transform.localPosition;
		localPosition.z -= 10f;
		popup.transform.localPosition = localPosition;
	}

	/// <summary>
	/// The enumerator is kept so that ShowPopup and InfoClick can stop it. Restarting it on every
	/// release means only the latest release's timer can hide the popup.
	/// </summary>
	private void HidePopupDelayed()
	{
		if (popupHideDelayedCoroutine != null)
		{
			StopCoroutine(popupHideDelayedCoroutine);
		}
		popupHideDelayedCoroutine = PopupHideDelayed();
		StartCoroutine(popupHideDelayedCoroutine);
	}

	private IEnumerator PopupHideDelayed()
	{
		// Popup existence is checked before the wait, not after it.
		if (!popup)
		{
			yield break;
		}
		yield return new WaitForSeconds(0.5f);
		popup.gameObject.SetActive(false);
	}

	public void OnRemoveClicked()
	{
		// Shows the popup first so its count refreshes, then lets it fade; the refresh follows the dequeue.
		ShowPopup();
		HidePopupDelayed();
		SharedTroopQueueHelper.DeQueue(profile, template);
		UpdateProgress();
	}

	/// <summary>
	/// Example of the queued case: with owned 3, productions 2, total 10 and queued &gt; 0, the
	/// first fill is (3+2)/10 = 0.5, the second fill is percent, and the label reads "3/10" in
	/// ProducingTextColor. With nothing queued, the first fill is 1, the second fill is 1 only when
	/// total &gt; 0, and the label shows the localized total in ReadyTextColor.
	/// </summary>
	private void UpdateProgress()
	{
		SharedProductionStatus productionStatus = SharedTroopQueueHelper.GetProductionStatus(profile, template);
		if ((bool)PortraitSpriteFill)
		{
			if (productionStatus.queued > 0)
			{
				PortraitSpriteFill.GetSprite().fillAmount = (float)(productionStatus.owned + productionStatus.productions) / (float)productionStatus.total;
			}
			else
			{
				PortraitSpriteFill.GetSprite().fillAmount = 1f;
			}
		}
		if ((bool)PortraitSpriteFill2)
		{
			if (productionStatus.queued > 0)
			{
				PortraitSpriteFill2.GetSprite().fillAmount = productionStatus.percent;
			}
			else
			{
				PortraitSpriteFill2.GetSprite().fillAmount = ((productionStatus.total > 0) ? 1f : 0f);
			}
		}
		if (productionStatus.queued > 0)
		{
			CountDescLabel.gameObject.SetActive(false);
			countLabel.text = productionStatus.owned + "/" + productionStatus.total;
		}
		else
		{
			CountDescLabel.gameObject.SetActive(productionStatus.total > 0);
			SetCount(productionStatus.total);
		}
		// An open popup gets the same total so both displays agree.
		if ((bool)popup && popup.gameObject.activeSelf)
		{
			popup.UpdateCount(productionStatus.total);
		}
		countLabel.color = ((productionStatus.queued > 0) ? ProducingTextColor : ReadyTextColor);
		DisplayRemoveButton(productionStatus);
	}

	private void DisplayRemoveButton(SharedProductionStatus status)
	{
		if (RemoveButton != null)
		{
			bool hasQueued = status.queued > 0;
			// The active state is compared first, so this 0.25 s poll only toggles the button when
			// its visibility actually changes.
			if (RemoveButton.gameObject.activeSelf != hasQueued)
			{
				UIUtils.SetActiveIfExists(RemoveButton, hasQueued);
			}
		}
	}

	private void SetCount(int count, string donator = null)
	{
		if (!countLabel)
		{
			return;
		}
		Dictionary<string, string> tokens = new Dictionary<string, string>
		{
			{
				"count",
				string.Empty + count
			}
		};
		// The count is passed to the localized "TroopQuantity" string as the "count" token.
		countLabel.text = Lang.GetString("TroopQuantity", tokens);
	}

	public void InfoClick()
	{
		// Any pending delayed hide is cancelled and the popup closed before the info panel opens.
		if (popup != null)
		{
			if (popupHideDelayedCoroutine != null)
			{
				StopCoroutine(popupHideDelayedCoroutine);
			}
			popup.gameObject.SetActive(false);
		}
		TroopInfoPanel.Create(template, null, TroopInfoPanel.TroopInfoSmithBehavior.FindSmithOfRequiredType);
	}
}
