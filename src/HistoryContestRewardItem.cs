/*
 * Shows one reward row with name, description, image, expiry countdown and a collect button.
 * SetReward fills the fields once and decides whether the countdown runs. Update then refreshes
 * the countdown every frame until the expiry passes, at which point the close callback fires.
 * Claiming checks for room and for overflow before the reward is claimed and the callback is
 * invoked.
 */
using System;
using UnityEngine;

public class HistoryContestRewardItem : MonoBehaviour 
{
	public UIImageWithPathSymbol Image;

	public UILabel NameLabel;
	public UILabel DescriptionLabel;
	public UILabel ExpiryLabel;
	public SimpleButtonSymbol CollectButton;

	/// <summary>
	/// Set only when SetReward sees positive time left; a reward already at or past expiry never
	/// starts the countdown.
	/// </summary>
	private bool hasExpiry;
	private BaseRewardNotificationItem reward;
	private Action closeCallback;

	private void Update()
	{
		if(hasExpiry)
		{
			UpdateExpiry();
		}
	}

	private void UpdateExpiry()
	{
		TimeSpan expireTime = GetExpireTime();

		if (expireTime < TimeSpan.Zero)
		{
			// Fires on every frame after expiry until something destroys this row or its parent.
			if(closeCallback != null) closeCallback();
		}
		else if (ExpiryLabel != null)
		{
			ExpiryLabel.text = Lang.GetString("rewardExpiryTime", new System.Collections.Generic.Dictionary<string, string>() {
				{"time", DateUtils.CreateFriendlyTimeSpanString(expireTime)}
			});
		}
	}

	private void UpdateRewardFields()
	{
		UIUtils.SetLabel(NameLabel, reward.GetRewardName());
		UIUtils.SetLabel(DescriptionLabel, reward.GetRewardDesc());

		// With no description, the name is moved down 30 units to fill the gap. The shift is
		// relative, so each call moves it again.
		if (string.IsNullOrEmpty(reward.GetRewardDesc()) && NameLabel != null)
		{
			var localPosition = NameLabel.transform.localPosition;
			localPosition.y -= 30;
			NameLabel.transform.localPosition = localPosition;
		}

		if (Image != null) {
			reward.PopulateImage(Image);
		}

		CollectButton.gameObject.SetActive(!reward.Claimed);
	}

	private TimeSpan GetExpireTime()
	{
		// Rewards without an expiry, or no reward at all, yield zero. SetReward then hides the
		// expiry label, and UpdateExpiry treats zero as not yet expired.
		return reward != null && reward.Expires ? reward.ExpiryTime - ServerTime.GetInstance().GetCurrentTime() : TimeSpan.Zero;
	}

	public void SetReward(BaseRewardNotificationItem reward)
	{
		this.reward = reward;

		UpdateRewardFields();

		TimeSpan timeLeft = GetExpireTime();

		if (timeLeft > TimeSpan.Zero)
		{
			hasExpiry = true;
		}
		else if (ExpiryLabel != null)
		{
			ExpiryLabel.gameObject.SetActive(false);
		}
	}

	public void SetCloseCallback(Action cb)
	{
		this.closeCallback = cb;
	}

	public void OnClaimClicked()
	{
		// A false result means there is no space, and only the dialog at the end is shown.
		if (reward.GenerateBuildingReward())
		{
			Action confirm = () =>
			{
				reward.StartClaim();

				if (closeCallback != null)
				{
					closeCallback();
				}
			};

			var warning = reward.GetOverflowWarning();
			// When part of the reward would overflow, the player sees the claimable amount against
			// the full reward amount. The claim runs only if they press OK; cancel leaves the
			// reward unclaimed.
			if (warning != null)
			{
				string popupMessage = Lang.GetString("RewardResourceOverflowWarning", new System.Collections.Generic.Dictionary<string, string>(2)
				{
					{ "claimableAmount", ResourceTypesUtil.GetLocalizedResourceAmount(warning.type, warning.space) },
					{ "rewardAmount", ResourceTypesUtil.GetLocalizedResourceAmount(warning.type, warning.rewardAmount) },
				});

				BasicDialog.Show(popupMessage, Lang.GetString("RewardResourceOverflowWarningConfirm"), Lang.GetString("RewardResourceOverflowWarningCancel"), (clickedOk) => {

					if (clickedOk)
					{
						confirm();
					}

				});
			}
			else
			{
				confirm();
			}
		}
		else
		{
			BasicDialog.Show(Lang.GetString("NoSpaceForClaimedReward"));
		}
	}
}
