using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// View of a clan member's troop request: who asks, how much of its space is filled, and a button that
/// opens the donation panel (hidden on the player's own request and on a superseded one).
/// </summary>
public class RequestTroopFeedItemView : BaseFeedItemView
{
	private const string PanelPath = "UI/DonateTroopsPanel";

	public UILabel Label;
	public UILabel CountLabel;
	public GameObject DonateButton;

	private FeedTroopRequestItem Request
	{
		get { return FeedItem as FeedTroopRequestItem; }
	}

	public override void SetFeedItem(BaseFeedItem feedItem)
	{
		base.SetFeedItem(feedItem);
		if (Request != null)
		{
			Request.OnUpdated += UpdateDisplay;
			UpdateDisplay();
		}
		Update();
		UpdateSize();
	}

	void OnDestroy()
	{
		if (Request != null)
		{
			Request.OnUpdated -= UpdateDisplay;
		}
	}

	private void UpdateDisplay()
	{
		if (!this)
		{
			return;
		}
		Label.text = Lang.GetString("RequestTroopsFeed", new Dictionary<string, string> { { "username", Request.Requester } }, Request.Requester);
		CountLabel.text = Request.TotalDonationsSize + "/" + Request.cap;
		UIUtils.SetActiveIfExists(DonateButton, Request.RequesterClide != GameManager.instance.profile.clide && !Request.IsSuperceeded && !Request.IsFull);
	}

	public void OnDonateClicked()
	{
		GameObject go = RootUI.AddPanelToTopOfRoot(PanelPath).gameObject;
		DonateTroopsPanel panel = go.GetComponent<DonateTroopsPanel>();
		panel.SetRequestDonationFeed(Request);
	}
}
